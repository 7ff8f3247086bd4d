/*
 * Holds a list of UpdatingIncomingEvent wrappers. It projects their kinds, insert and delete flags
 * and linked incoming events. The two flag setters each wrap their writes in one
 * TypedRuleSetBuffer sent after the loop.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class UpdatingIncomingEvents : __TypedRuleSetObjectList<UpdatingIncomingEvent>
	{
		internal UpdatingIncomingEvents(TypedRuleSet typedRuleSet, UniqueLinkedList<UpdatingIncomingEvent> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}

		internal UpdatingIncomingEvents(TypedRuleSet typedRuleSet, List<UpdatingIncomingEvent> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}

		public Kinds Kinds { get { UniqueLinkedList<Kind> returnValue = new UniqueLinkedList<Kind>(); foreach (UpdatingIncomingEvent updatingIncomingEvent in this) { returnValue.Add(updatingIncomingEvent.Kind); } return new Kinds(typedRuleSet, returnValue); } }
		/// <summary>
		/// Returns one flag per item in list order, so entry i belongs to this[i].
		/// </summary>
		public List<bool> TriggeredOnInserts { get { List<bool> returnValue = new List<bool>(); foreach (UpdatingIncomingEvent updatingIncomingEvent in this) { returnValue.Add(updatingIncomingEvent.TriggeredOnInsert); } return returnValue; } }

		/// <summary>
		/// Writes the same value to every item under one buffer and calls Send once at the end.
		/// Send is skipped if a setter throws.
		/// </summary>
		public void SetTriggeredOnInsertAcrossList(bool value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (UpdatingIncomingEvent updatingIncomingEvent in this)
				{
					updatingIncomingEvent.TriggeredOnInsert = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		public List<bool> TriggeredOnDeletes { get { List<bool> returnValue = new List<bool>(); foreach (UpdatingIncomingEvent updatingIncomingEvent in this) { returnValue.Add(updatingIncomingEvent.TriggeredOnDelete); } return returnValue; } }

		public void SetTriggeredOnDeleteAcrossList(bool value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (UpdatingIncomingEvent updatingIncomingEvent in this)
				{
					updatingIncomingEvent.TriggeredOnDelete = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		/// <summary>
		/// An item with no IncomingEvent child adds nothing, so the result can be shorter than this
		/// list. For example, three events of which one lacks the child yield two entries. Only the
		/// first child found by Child is used per item.
		/// </summary>
		public IncomingEvents IncomingEvents { get { UniqueLinkedList<IncomingEvent> uniqueLinkedList = new UniqueLinkedList<IncomingEvent>(); foreach (UpdatingIncomingEvent updatingIncomingEvent in this) { HeapNode incomingEventHeapNode = updatingIncomingEvent.Node.Child(typedRuleSet.Structure.IncomingEvent); if (incomingEventHeapNode != null) { uniqueLinkedList.Add(IncomingEvent.New(typedRuleSet, incomingEventHeapNode)); } } return new IncomingEvents(typedRuleSet, uniqueLinkedList); } }
	}
}
