/*
 * Typed collections over __TypedRuleSetObjectList give bulk access to the objects of a typed rule
 * set. Each collection can read one field of every element into a plain list, write one value into
 * that field of every element, sort by a field, or gather related objects into another typed
 * collection. Every collection keeps the TypedRuleSet it was built with and passes it to each
 * collection it creates, so moving from one list to another stays inside the same rule set. Bulk
 * writes open a TypedRuleSetBuffer before the first element changes and call Send after the last.
 * Reads follow the list's enumeration order and keep duplicates and nulls.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.TypedRuleSet;
namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// A list of WeekBasedIncomingEvent objects. It gives bulk access to their weekday flags, time,
	/// start and end dates and description, and to the IncomingEvent child node of each element.
	/// </summary>
	public class WeekBasedIncomingEvents : __TypedRuleSetObjectList<WeekBasedIncomingEvent>
	{
		/// <summary>
		/// The two internal constructors differ only in the container the items come from. Both
		/// pass the rule set and the items to the base list, so only code in this assembly can
		/// create instances.
		/// </summary>
		internal WeekBasedIncomingEvents(TypedRuleSet typedRuleSet, Norrizo.Tools.Common.UniqueLinkedList<WeekBasedIncomingEvent> enumerator) : base(typedRuleSet, enumerator) { }
		internal WeekBasedIncomingEvents(TypedRuleSet typedRuleSet, List<WeekBasedIncomingEvent> enumerator) : base(typedRuleSet, enumerator) { }
		/// <summary>
		/// Returns the Root of the owning rule set. It does not depend on the elements, so it also
		/// works on an empty list.
		/// </summary>
		public Root Root { get { return this.typedRuleSet.Root; } }
		/// <summary>
		/// Builds a new list on every call, with one Name per element in enumeration order. An
		/// empty collection gives an empty list, and later edits to that list do not touch the
		/// elements.
		/// </summary>
		public List<String> Names
		{
		get
		{
		  List<String> result = new List<String>();
		  foreach (WeekBasedIncomingEvent o in this) { result.Add(o.Name); }
		  return result;
		}}
		/// <summary>
		/// Sorts by Name with string.Compare, which uses the current culture and puts a null name
		/// before any non-null one. The result of the base Sort is cast back to this collection
		/// type.
		/// </summary>
		public WeekBasedIncomingEvents SortByName()
		{
		  return (WeekBasedIncomingEvents) this.Sort(delegate(WeekBasedIncomingEvent weekBasedIncomingEvent1, WeekBasedIncomingEvent weekBasedIncomingEvent2)
			  {
				  return string.Compare(weekBasedIncomingEvent1.Name,weekBasedIncomingEvent2.Name);
			  });
		}
		/// <summary>
		/// Holds one Monday flag per element in enumeration order. Mondays[i] and Names[i] describe
		/// the same element as long as the list does not change between the two reads.
		/// </summary>
		public List<Boolean> Mondays
		{
		get
		{
		  List<Boolean> result = new List<Boolean>();
		  foreach (WeekBasedIncomingEvent o in this) { result.Add(o.Monday); }
		  return result;
		}}
		/// <summary>
		/// Sets the same flag on every element inside one buffer. Send runs only after the loop
		/// finishes, so if a setter throws, the using block disposes the buffer without calling
		/// Send. On an empty list the buffer is opened and sent with nothing changed.
		/// </summary>
		public void SetMondayAcrossList(Boolean value)
		{
		  using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
		  {
			foreach (WeekBasedIncomingEvent weekBasedIncomingEvent in this) { weekBasedIncomingEvent.Monday = value; }
			typedRuleSetBuffer.Send();
		  }
		}
		public List<Boolean> Tuesdays
		{
		get
		{
		  List<Boolean> result = new List<Boolean>();
		  foreach (WeekBasedIncomingEvent o in this) { result.Add(o.Tuesday); }
		  return result;
		}}
		/// <summary>
		/// Uses the same buffered pattern as SetMondayAcrossList, here for the Tuesday flag. The
		/// other weekday setters below work the same way.
		/// </summary>
		public void SetTuesdayAcrossList(Boolean value)
		{
		  using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
		  {
			foreach (WeekBasedIncomingEvent weekBasedIncomingEvent in this) { weekBasedIncomingEvent.Tuesday = value; }
			typedRuleSetBuffer.Send();
		  }
		}
		public List<Boolean> Wednesdays
		{
		get
		{
		  List<Boolean> result = new List<Boolean>();
		  foreach (WeekBasedIncomingEvent o in this) { result.Add(o.Wednesday); }
		  return result;
		}}
		public void SetWednesdayAcrossList(Boolean value)
		{
		  using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
		  {
			foreach (WeekBasedIncomingEvent weekBasedIncomingEvent in this) { weekBasedIncomingEvent.Wednesday = value; }
			typedRuleSetBuffer.Send();
		  }
		}
		public List<Boolean> Thursdays
		{
		get
		{
		  List<Boolean> result = new List<Boolean>();
		  foreach (WeekBasedIncomingEvent o in this) { result.Add(o.Thursday); }
		  return result;
		}}
		public void SetThursdayAcrossList(Boolean value)
		{
		  using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
		  {
			foreach (WeekBasedIncomingEvent weekBasedIncomingEvent in this) { weekBasedIncomingEvent.Thursday = value; }
			typedRuleSetBuffer.Send();
		  }
		}
		public List<Boolean> Fridays
		{
		get
		{
		  List<Boolean> result = new List<Boolean>();
		  foreach (WeekBasedIncomingEvent o in this) { result.Add(o.Friday); }
		  return result;
		}}
		public void SetFridayAcrossList(Boolean value)
		{
		  using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
		  {
			foreach (WeekBasedIncomingEvent weekBasedIncomingEvent in this) { weekBasedIncomingEvent.Friday = value; }
			typedRuleSetBuffer.Send();
		  }
		}
		public List<Boolean> Saturdays
		{
		get
		{
		  List<Boolean> result = new List<Boolean>();
		  foreach (WeekBasedIncomingEvent o in this) { result.Add(o.Saturday); }
		  return result;
		}}
		public void SetSaturdayAcrossList(Boolean value)
		{
		  using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
		  {
			foreach (WeekBasedIncomingEvent weekBasedIncomingEvent in this) { weekBasedIncomingEvent.Saturday = value; }
			typedRuleSetBuffer.Send();
		  }
		}
		public List<Boolean> Sundays
		{
		get
		{
		  List<Boolean> result = new List<Boolean>();
		  foreach (WeekBasedIncomingEvent o in this) { result.Add(o.Sunday); }
		  return result;
		}}
		public void SetSundayAcrossList(Boolean value)
		{
		  using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
		  {
			foreach (WeekBasedIncomingEvent weekBasedIncomingEvent in this) { weekBasedIncomingEvent.Sunday = value; }
			typedRuleSetBuffer.Send();
		  }
		}
		/// <summary>
		/// DateTime is a value type, so this list never holds null and always has one entry per
		/// element.
		/// </summary>
		public List<DateTime> Times
		{
		get
		{
		  List<DateTime> result = new List<DateTime>();
		  foreach (WeekBasedIncomingEvent o in this) { result.Add(o.Time); }
		  return result;
		}}
		/// <summary>
		/// Every element gets the same DateTime, date part and Kind included, inside one buffer.
		/// </summary>
		public void SetTimeAcrossList(DateTime value)
		{
		  using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
		  {
			foreach (WeekBasedIncomingEvent weekBasedIncomingEvent in this) { weekBasedIncomingEvent.Time = value; }
			typedRuleSetBuffer.Send();
		  }
		}
		/// <summary>
		/// DateTime.CompareTo compares only ticks. Two times with equal ticks but a different Kind
		/// therefore count as equal and may come out in either order.
		/// </summary>
		public WeekBasedIncomingEvents SortByTime()
		{
		  return (WeekBasedIncomingEvents) this.Sort(delegate(WeekBasedIncomingEvent weekBasedIncomingEvent1, WeekBasedIncomingEvent weekBasedIncomingEvent2)
			  {
				  return weekBasedIncomingEvent1.Time.CompareTo(weekBasedIncomingEvent2.Time);
			  });
		}
		/// <summary>
		/// Keeps null for elements that have no StartsOn, so each position still lines up with its
		/// element.
		/// </summary>
		public List<DateTime?> StartsOns
		{
		get
		{
		  List<DateTime?> result = new List<DateTime?>();
		  foreach (WeekBasedIncomingEvent o in this) { result.Add(o.StartsOn); }
		  return result;
		}}
		/// <summary>
		/// Passing null clears StartsOn on every element in the list.
		/// </summary>
		public void SetStartsOnAcrossList(DateTime? value)
		{
		  using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
		  {
			foreach (WeekBasedIncomingEvent weekBasedIncomingEvent in this) { weekBasedIncomingEvent.StartsOn = value; }
			typedRuleSetBuffer.Send();
		  }
		}
		public WeekBasedIncomingEvents SortByStartsOn()
		{
		  return (WeekBasedIncomingEvents) this.Sort(delegate(WeekBasedIncomingEvent weekBasedIncomingEvent1, WeekBasedIncomingEvent weekBasedIncomingEvent2)
			  {
				  // The equality test runs first, so two nulls or two equal dates return 0. After
				  // that a null sorts before any date. Example: StartsOn values null, 3 Mar and 1
				  // Jan sort to null, 1 Jan, 3 Mar.
				  if (weekBasedIncomingEvent1.StartsOn == weekBasedIncomingEvent2.StartsOn)
					  return 0;
				  else if (weekBasedIncomingEvent1.StartsOn == null)
					  return -1;
				  else if (weekBasedIncomingEvent2.StartsOn == null)
					  return 1;
				  // Equal dates were already handled above, so here -1 always means strictly
				  // earlier.
				  return weekBasedIncomingEvent1.StartsOn.Value > weekBasedIncomingEvent2.StartsOn.Value ? 1 : -1;
			  });
		}
		public List<DateTime?> EndsOns
		{
		get
		{
		  List<DateTime?> result = new List<DateTime?>();
		  foreach (WeekBasedIncomingEvent o in this) { result.Add(o.EndsOn); }
		  return result;
		}}
		/// <summary>
		/// Passing null clears EndsOn on every element, inside one buffer.
		/// </summary>
		public void SetEndsOnAcrossList(DateTime? value)
		{
		  using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
		  {
			foreach (WeekBasedIncomingEvent weekBasedIncomingEvent in this) { weekBasedIncomingEvent.EndsOn = value; }
			typedRuleSetBuffer.Send();
		  }
		}
		public WeekBasedIncomingEvents SortByEndsOn()
		{
		  return (WeekBasedIncomingEvents) this.Sort(delegate(WeekBasedIncomingEvent weekBasedIncomingEvent1, WeekBasedIncomingEvent weekBasedIncomingEvent2)
			  {
				  // Uses the same ordering as SortByStartsOn: equal values (both null included)
				  // give 0, and null comes before any date.
				  if (weekBasedIncomingEvent1.EndsOn == weekBasedIncomingEvent2.EndsOn)
					  return 0;
				  else if (weekBasedIncomingEvent1.EndsOn == null)
					  return -1;
				  else if (weekBasedIncomingEvent2.EndsOn == null)
					  return 1;
				  return weekBasedIncomingEvent1.EndsOn.Value > weekBasedIncomingEvent2.EndsOn.Value ? 1 : -1;
			  });
		}
		public List<String> Descriptions
		{
		get
		{
		  List<String> result = new List<String>();
		  foreach (WeekBasedIncomingEvent o in this) { result.Add(o.Description); }
		  return result;
		}}
		public void SetDescriptionAcrossList(String value)
		{
		  using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
		  {
			foreach (WeekBasedIncomingEvent weekBasedIncomingEvent in this) { weekBasedIncomingEvent.Description = value; }
			typedRuleSetBuffer.Send();
		  }
		}
		/// <summary>
		/// Sorts with a culture-aware string.Compare, and null descriptions come first.
		/// </summary>
		public WeekBasedIncomingEvents SortByDescription()
		{
		  return (WeekBasedIncomingEvents) this.Sort(delegate(WeekBasedIncomingEvent weekBasedIncomingEvent1, WeekBasedIncomingEvent weekBasedIncomingEvent2)
			  {
				  return string.Compare(weekBasedIncomingEvent1.Description,weekBasedIncomingEvent2.Description);
			  });
		}
		/// <summary>
		/// Walks each element's node to find its child of the IncomingEvent structure type.
		/// Elements without that child add nothing, so the result can be shorter than this list and
		/// its positions need not line up with it.
		/// </summary>
		public IncomingEvents IncomingEvents { get
		{
		  Norrizo.Tools.Common.UniqueLinkedList<IncomingEvent> result = new Norrizo.Tools.Common.UniqueLinkedList<IncomingEvent>();
		  Norrizo.Ralvivia.WritableNodeSet.HeapNode res;
		  foreach (WeekBasedIncomingEvent o in this)
		  {
			res = o.Node.Child(this.typedRuleSet.Structure.IncomingEvent);
			// Each child node found is wrapped through IncomingEvent.New, bound to this list's
			// rule set.
			if (res != null) { result.Add(IncomingEvent.New(this.typedRuleSet,res)); }
		  }
		  return new IncomingEvents(this.typedRuleSet, result);
		}}
	}
}
namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// A list of WarningMessage objects. It gives bulk access to message fields, evaluation order,
	/// condition flags and the related incoming events and data processing locations.
	/// </summary>
	public class WarningMessages : __TypedRuleSetObjectList<WarningMessage>
	{
		internal WarningMessages(TypedRuleSet typedRuleSet, Norrizo.Tools.Common.UniqueLinkedList<WarningMessage> enumerator) : base(typedRuleSet, enumerator) { }
		internal WarningMessages(TypedRuleSet typedRuleSet, List<WarningMessage> enumerator) : base(typedRuleSet, enumerator) { }
		/// <summary>
		/// Adds each element's IncomingEvent reference exactly as returned, one per element, in
		/// this list's order.
		/// </summary>
		public IncomingEvents IncomingEvents { get
		{
		  Norrizo.Tools.Common.UniqueLinkedList<IncomingEvent> result = new Norrizo.Tools.Common.UniqueLinkedList<IncomingEvent>();
		  foreach (WarningMessage o in this) { result.Add(o.IncomingEvent); }
		  return new IncomingEvents(typedRuleSet, result);
		}}
		/// <summary>
		/// Holds the EvaluationOrder integers in enumeration order. This collection has no setter
		/// for them across the list.
		/// </summary>
		public List<int> EvaluationOrders
		{
		get
		{
		  List<int> result = new List<int>();
		  foreach (WarningMessage o in this) { result.Add(o.EvaluationOrder); }
		  return result;
		}}
		/// <summary>
		/// Sorts ascending by EvaluationOrder. Equal orders compare as 0, so their relative order
		/// depends on the base Sort.
		/// </summary>
		public WarningMessages SortByEvaluationOrder()
		{
		  return (WarningMessages) this.Sort(delegate(WarningMessage warningMessage1, WarningMessage warningMessage2)
			  {
				  return warningMessage1.EvaluationOrder.CompareTo(warningMessage2.EvaluationOrder);
			  });
		}
		public List<String> MessageTexts
		{
		get
		{
		  List<String> result = new List<String>();
		  foreach (WarningMessage o in this) { result.Add(o.MessageText); }
		  return result;
		}}
		/// <summary>
		/// Writes one MessageText to every message inside one buffer, with Send after the last
		/// assignment.
		/// </summary>
		public void SetMessageTextAcrossList(String value)
		{
		  using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
		  {
			foreach (WarningMessage warningMessage in this) { warningMessage.MessageText = value; }
			typedRuleSetBuffer.Send();
		  }
		}
		/// <summary>
		/// string.Compare puts a null MessageText before any text.
		/// </summary>
		public WarningMessages SortByMessageText()
		{
		  return (WarningMessages) this.Sort(delegate(WarningMessage warningMessage1, WarningMessage warningMessage2)
			  {
				  return string.Compare(warningMessage1.MessageText,warningMessage2.MessageText);
			  });
		}
		public List<String> MessageBoxTitles
		{
		get
		{
		  List<String> result = new List<String>();
		  foreach (WarningMessage o in this) { result.Add(o.MessageBoxTitle); }
		  return result;
		}}
		public void SetMessageBoxTitleAcrossList(String value)
		{
		  using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
		  {
			foreach (WarningMessage warningMessage in this) { warningMessage.MessageBoxTitle = value; }
			typedRuleSetBuffer.Send();
		  }
		}
		public WarningMessages SortByMessageBoxTitle()
		{
		  return (WarningMessages) this.Sort(delegate(WarningMessage warningMessage1, WarningMessage warningMessage2)
			  {
				  return string.Compare(warningMessage1.MessageBoxTitle,warningMessage2.MessageBoxTitle);
			  });
		}
		/// <summary>
		/// Holds one Addressees string per element, in enumeration order.
		/// </summary>
		public List<String> Addresseeses
		{
		get
		{
		  List<String> result = new List<String>();
		  foreach (WarningMessage o in this) { result.Add(o.Addressees); }
		  return result;
		}}
		/// <summary>
		/// Every element gets the same Addressees value, null included, inside one buffer.
		/// </summary>
		public void SetAddresseesAcrossList(String value)
		{
		  using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
		  {
			foreach (WarningMessage warningMessage in this) { warningMessage.Addressees = value; }
			typedRuleSetBuffer.Send();
		  }
		}
		public WarningMessages SortByAddressees()
		{
		  return (WarningMessages) this.Sort(delegate(WarningMessage warningMessage1, WarningMessage warningMessage2)
			  {
				  return string.Compare(warningMessage1.Addressees,warningMessage2.Addressees);
			  });
		}
		/// <summary>
		/// Holds one flag per element for OnlyTriggeredIfRelatedToAnUserIncomingEvent. This field
		/// has no sort method.
		/// </summary>
		public List<bool> OnlyTriggeredIfRelatedToAnUserIncomingEvents
		{
		get
		{
		  List<bool> result = new List<bool>();
		  foreach (WarningMessage o in this) { result.Add(o.OnlyTriggeredIfRelatedToAnUserIncomingEvent); }
		  return result;
		}}
		public void SetOnlyTriggeredIfRelatedToAnUserIncomingEventAcrossList(bool value)
		{
		  using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
		  {
			foreach (WarningMessage warningMessage in this) { warningMessage.OnlyTriggeredIfRelatedToAnUserIncomingEvent = value; }
			typedRuleSetBuffer.Send();
		  }
		}
		/// <summary>
		/// Returns the Condition strings as stored. Nothing here parses or checks them.
		/// </summary>
		public List<String> Conditions
		{
		get
		{
		  List<String> result = new List<String>();
		  foreach (WarningMessage o in this) { result.Add(o.Condition); }
		  return result;
		}}
		public void SetConditionAcrossList(String value)
		{
		  using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
		  {
			foreach (WarningMessage warningMessage in this) { warningMessage.Condition = value; }
			typedRuleSetBuffer.Send();
		  }
		}
		/// <summary>
		/// Orders the conditions as plain text with string.Compare, not by what they mean.
		/// </summary>
		public WarningMessages SortByCondition()
		{
		  return (WarningMessages) this.Sort(delegate(WarningMessage warningMessage1, WarningMessage warningMessage2)
			  {
				  return string.Compare(warningMessage1.Condition,warningMessage2.Condition);
			  });
		}
		/// <summary>
		/// Holds one BreaksIfConditionIsTrue flag per element, in enumeration order.
		/// </summary>
		public List<bool> BreaksIfConditionIsTrues
		{
		get
		{
		  List<bool> result = new List<bool>();
		  foreach (WarningMessage o in this) { result.Add(o.BreaksIfConditionIsTrue); }
		  return result;
		}}
		public void SetBreaksIfConditionIsTrueAcrossList(bool value)
		{
		  using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
		  {
			foreach (WarningMessage warningMessage in this) { warningMessage.BreaksIfConditionIsTrue = value; }
			typedRuleSetBuffer.Send();
		  }
		}
		public List<String> Descriptions
		{
		get
		{
		  List<String> result = new List<String>();
		  foreach (WarningMessage o in this) { result.Add(o.Description); }
		  return result;
		}}
		public void SetDescriptionAcrossList(String value)
		{
		  using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
		  {
			foreach (WarningMessage warningMessage in this) { warningMessage.Description = value; }
			typedRuleSetBuffer.Send();
		  }
		}
		public WarningMessages SortByDescription()
		{
		  return (WarningMessages) this.Sort(delegate(WarningMessage warningMessage1, WarningMessage warningMessage2)
			  {
				  return string.Compare(warningMessage1.Description,warningMessage2.Description);
			  });
		}
		/// <summary>
		/// Reads the DataProcessingLocation of each message and adds it in list order, one entry
		/// per message.
		/// </summary>
		public DataProcessingLocations DataProcessingLocations { get
		{
		  Norrizo.Tools.Common.UniqueLinkedList<DataProcessingLocation> result = new Norrizo.Tools.Common.UniqueLinkedList<DataProcessingLocation>();
		  DataProcessingLocation res;
		  foreach (WarningMessage o in this)
		  {
			res = o.DataProcessingLocation;
			result.Add(res);
		  }
		  return new DataProcessingLocations(this.typedRuleSet, result);
		}}
	}
}
namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// A list of TreeWayVertex objects. It gives bulk access to their path, read-only and tree-view
	/// settings, their kind and target vertex, and their builder child nodes.
	/// </summary>
	public class TreeWayVertices : __TypedRuleSetObjectList<TreeWayVertex>
	{
		internal TreeWayVertices(TypedRuleSet typedRuleSet, Norrizo.Tools.Common.UniqueLinkedList<TreeWayVertex> enumerator) : base(typedRuleSet, enumerator) { }
		internal TreeWayVertices(TypedRuleSet typedRuleSet, List<TreeWayVertex> enumerator) : base(typedRuleSet, enumerator) { }
		/// <summary>
		/// Adds each vertex's Kind reference in list order and wraps the result in a Kinds
		/// collection that shares this rule set.
		/// </summary>
		public Kinds Kinds { get
		{
		  Norrizo.Tools.Common.UniqueLinkedList<Kind> result = new Norrizo.Tools.Common.UniqueLinkedList<Kind>();
		  foreach (TreeWayVertex o in this) { result.Add(o.Kind); }
		  return new Kinds(typedRuleSet, result);
		}}
		public List<String> Paths
		{
		get
		{
		  List<String> result = new List<String>();
		  foreach (TreeWayVertex o in this) { result.Add(o.Path); }
		  return result;
		}}
		/// <summary>
		/// Sorts by Path with culture-aware string.Compare, and a null path sorts first.
		/// </summary>
		public TreeWayVertices SortByPath()
		{
		  return (TreeWayVertices) this.Sort(delegate(TreeWayVertex treeWayVertex1, TreeWayVertex treeWayVertex2)
			  {
				  return string.Compare(treeWayVertex1.Path,treeWayVertex2.Path);
			  });
		}
		/// <summary>
		/// Uses bool? entries: null means the vertex has no ViewsAreReadonly value, which is
		/// different from false.
		/// </summary>
		public List<bool?> ViewsAreReadonlies
		{
		get
		{
		  List<bool?> result = new List<bool?>();
		  foreach (TreeWayVertex o in this) { result.Add(o.ViewsAreReadonly); }
		  return result;
		}}
		/// <summary>
		/// Accepts null, which sets ViewsAreReadonly to null on every vertex instead of true or
		/// false.
		/// </summary>
		public void SetViewsAreReadonlyAcrossList(bool? value)
		{
		  using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
		  {
			foreach (TreeWayVertex treeWayVertex in this) { treeWayVertex.ViewsAreReadonly = value; }
			typedRuleSetBuffer.Send();
		  }
		}
		public List<bool> FavoriteWrappingWayVertexes
		{
		get
		{
		  List<bool> result = new List<bool>();
		  foreach (TreeWayVertex o in this) { result.Add(o.FavoriteWrappingWayVertex); }
		  return result;
		}}
		public void SetFavoriteWrappingWayVertexAcrossList(bool value)
		{
		  using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
		  {
			foreach (TreeWayVertex treeWayVertex in this) { treeWayVertex.FavoriteWrappingWayVertex = value; }
			typedRuleSetBuffer.Send();
		  }
		}
		/// <summary>
		/// Like ViewsAreReadonlies, this keeps null entries, so the list stays aligned with the
		/// vertices.
		/// </summary>
		public List<bool?> VertexIsReadonlies
		{
		get
		{
		  List<bool?> result = new List<bool?>();
		  foreach (TreeWayVertex o in this) { result.Add(o.VertexIsReadonly); }
		  return result;
		}}
		/// <summary>
		/// Passing null clears VertexIsReadonly on all vertices inside one buffer.
		/// </summary>
		public void SetVertexIsReadonlyAcrossList(bool? value)
		{
		  using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
		  {
			foreach (TreeWayVertex treeWayVertex in this) { treeWayVertex.VertexIsReadonly = value; }
			typedRuleSetBuffer.Send();
		  }
		}
		public List<bool> UseLabelInTreeViews
		{
		get
		{
		  List<bool> result = new List<bool>();
		  foreach (TreeWayVertex o in this) { result.Add(o.UseLabelInTreeView); }
		  return result;
		}}
		/// <summary>
		/// Writes the same UseLabelInTreeView flag to every vertex, and Send follows the loop.
		/// </summary>
		public void SetUseLabelInTreeViewAcrossList(bool value)
		{
		  using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
		  {
			foreach (TreeWayVertex treeWayVertex in this) { treeWayVertex.UseLabelInTreeView = value; }
			typedRuleSetBuffer.Send();
		  }
		}
		public List<bool> UseIconInTreeViews
		{
		get
		{
		  List<bool> result = new List<bool>();
		  foreach (TreeWayVertex o in this) { result.Add(o.UseIconInTreeView); }
		  return result;
		}}
		/// <summary>
		/// Uses the same buffered pattern for UseIconInTreeView.
		/// </summary>
		public void SetUseIconInTreeViewAcrossList(bool value)
		{
		  using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
		  {
			foreach (TreeWayVertex treeWayVertex in this) { treeWayVertex.UseIconInTreeView = value; }
			typedRuleSetBuffer.Send();
		  }
		}
		public WayVertices TargetWayVertices { get
		{
		  // One TargetWayVertex is taken per vertex, in list order; vertices without one are skipped.
		  Norrizo.Tools.Common.UniqueLinkedList<WayVertex> result = new Norrizo.Tools.Common.UniqueLinkedList<WayVertex>();
		  WayVertex res;
		  foreach (TreeWayVertex o in this)
		  {
			res = o.TargetWayVertex;
			if (res != null) { result.Add(res); }
		  }
		  return new WayVertices(this.typedRuleSet, result);
		}}
		/// <summary>
		/// Looks up each vertex's child node of the WayBuilder structure type, typed as OnlyNode.
		/// Vertices without that child are skipped, and each node found is wrapped through
		/// WayBuilder.New.
		/// </summary>
		public WayBuilders WayBuilders { get
		{
		  Norrizo.Tools.Common.UniqueLinkedList<WayBuilder> result = new Norrizo.Tools.Common.UniqueLinkedList<WayBuilder>();
		  Norrizo.Ralvivia.WritableNodeSet.OnlyNode res;
		  foreach (TreeWayVertex o in this)
		  {
			res = o.Node.Child(this.typedRuleSet.Structure.WayBuilder);
			if (res != null) { result.Add(WayBuilder.New(this.typedRuleSet,res)); }
		  }
		  return new WayBuilders(this.typedRuleSet, result);
		}}
		/// <summary>
		/// Works like WayBuilders but follows the GuiWayBuilder child type and wraps each node
		/// through GuiWayBuilder.New.
		/// </summary>
		public GuiWayBuilders GuiWayBuilders { get
		{
		  Norrizo.Tools.Common.UniqueLinkedList<GuiWayBuilder> result = new Norrizo.Tools.Common.UniqueLinkedList<GuiWayBuilder>();
		  Norrizo.Ralvivia.WritableNodeSet.OnlyNode res;
		  foreach (TreeWayVertex o in this)
		  {
			res = o.Node.Child(this.typedRuleSet.Structure.GuiWayBuilder);
			if (res != null) { result.Add(GuiWayBuilder.New(this.typedRuleSet,res)); }
		  }
		  return new GuiWayBuilders(this.typedRuleSet, result);
		}}
	}
}
namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// A list of TreeEdge objects whose only bulk operation is moving to their Edge objects.
	/// </summary>
	public class TreeEdges : __TypedRuleSetObjectList<TreeEdge>
	{
		internal TreeEdges(TypedRuleSet typedRuleSet, Norrizo.Tools.Common.UniqueLinkedList<TreeEdge> enumerator) : base(typedRuleSet, enumerator) { }
		internal TreeEdges(TypedRuleSet typedRuleSet, List<TreeEdge> enumerator) : base(typedRuleSet, enumerator) { }
		/// <summary>
		/// Adds each TreeEdge's Edge reference in list order and wraps the result in an Edges
		/// collection that shares this rule set.
		/// </summary>
		public Edges Edges { get
		{
		  Norrizo.Tools.Common.UniqueLinkedList<Edge> result = new Norrizo.Tools.Common.UniqueLinkedList<Edge>();
		  foreach (TreeEdge o in this) { result.Add(o.Edge); }
		  return new Edges(typedRuleSet, result);
		}}
	}
}
namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// A list of SqlArgumentInfo objects. It links each one to its procedure info and argument, and
	/// gives bulk access to the SQL parameter name.
	/// </summary>
	public class SqlArgumentInfos : __TypedRuleSetObjectList<SqlArgumentInfo>
	{
		internal SqlArgumentInfos(TypedRuleSet typedRuleSet, Norrizo.Tools.Common.UniqueLinkedList<SqlArgumentInfo> enumerator) : base(typedRuleSet, enumerator) { }
		internal SqlArgumentInfos(TypedRuleSet typedRuleSet, List<SqlArgumentInfo> enumerator) : base(typedRuleSet, enumerator) { }
		/// <summary>
		/// Adds each element's SqlProcedureInfo in list order. Several argument infos can refer to
		/// the same procedure info.
		/// </summary>
		public SqlProcedureInfos SqlProcedureInfos { get
		{
		  Norrizo.Tools.Common.UniqueLinkedList<SqlProcedureInfo> result = new Norrizo.Tools.Common.UniqueLinkedList<SqlProcedureInfo>();
		  foreach (SqlArgumentInfo o in this) { result.Add(o.SqlProcedureInfo); }
		  return new SqlProcedureInfos(typedRuleSet, result);
		}}
		/// <summary>
		/// Adds each element's SqlArgument in list order and wraps the result in an SqlArguments
		/// collection.
		/// </summary>
		public SqlArguments SqlArguments { get
		{
		  Norrizo.Tools.Common.UniqueLinkedList<SqlArgument> result = new Norrizo.Tools.Common.UniqueLinkedList<SqlArgument>();
		  foreach (SqlArgumentInfo o in this) { result.Add(o.SqlArgument); }
		  return new SqlArguments(typedRuleSet, result);
		}}
		public List<string> SqlParameterNames
		{
		get
		{
		  List<string> result = new List<string>();
		  foreach (SqlArgumentInfo o in this) { result.Add(o.SqlParameterName); }
		  return result;
		}}
		/// <summary>
		/// Writes the same SqlParameterName to every element inside one buffer, so afterwards all
		/// of them carry the identical name.
		/// </summary>
		public void SetSqlParameterNameAcrossList(string value)
		{
		  using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
		  {
			foreach (SqlArgumentInfo sqlArgumentInfo in this) { sqlArgumentInfo.SqlParameterName = value; }
			typedRuleSetBuffer.Send();
		  }
		}
		/// <summary>
		/// Sorts by SqlParameterName with culture-aware string.Compare, and null names come first.
		/// </summary>
		public SqlArgumentInfos SortBySqlParameterName()
		{
		  return (SqlArgumentInfos) this.Sort(delegate(SqlArgumentInfo sqlArgumentInfo1, SqlArgumentInfo sqlArgumentInfo2)
			  {
				  return string.Compare(sqlArgumentInfo1.SqlParameterName,sqlArgumentInfo2.SqlParameterName);
			  });
		}
	}
}
