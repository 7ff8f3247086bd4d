using System.Collections.Generic;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Typed list of OutgoingNodeAction. Each sort method casts the base Sort result back to this
	/// type, and the cast throws if Sort returns another type.
	/// </summary>
	public class OutgoingNodeActions : __TypedRuleSetObjectList<OutgoingNodeAction> {
		
		#region Constructors

		internal OutgoingNodeActions(TypedRuleSet typedRuleSet, UniqueLinkedList<OutgoingNodeAction> enumerator) : base(typedRuleSet, enumerator) { }
		internal OutgoingNodeActions(TypedRuleSet typedRuleSet, List<OutgoingNodeAction> enumerator) : base(typedRuleSet, enumerator) { }

		#endregion

		#region Properties

		/// <summary>Returns the distinct list of 'IncomingEvent RHS' for a given list.</summary>
		public IncomingEvents IncomingEvents {
			get {
				UniqueLinkedList<IncomingEvent> incomingEvents = new UniqueLinkedList<IncomingEvent>();
				foreach (OutgoingNodeAction outgoingNodeAction in this)
					incomingEvents.Add(outgoingNodeAction.IncomingEvent);
				return new IncomingEvents(typedRuleSet, incomingEvents);
			}
 		}

		/// <summary>Returns the list of 'DSEInteger EvaluationOrder' for a given list.</summary>
		public List<int> EvaluationOrders {
			get {
				// This is one int per action in list order, repeats kept. Editing the returned
				// list does not change the actions.
				List<int> evaluationOrders = new List<int>();
				foreach (OutgoingNodeAction outgoingNodeAction in this)
					evaluationOrders.Add(outgoingNodeAction.EvaluationOrder);
				return evaluationOrders;
			}
		}
		/// <summary>Returns the sorted list of a given list based on 'DSEInteger EvaluationOrder'.</summary>
		public OutgoingNodeActions SortByEvaluationOrder()
		{
			return (OutgoingNodeActions)Sort(new System.Comparison<OutgoingNodeAction>((outgoingNodeAction1, outgoingNodeAction2) => {
				// int.CompareTo sorts ascending without the overflow that subtracting could cause.
				// Orders 2 and 10 give a negative result, so 2 comes first. Equal orders compare
				// as zero, so their relative order is left to the base Sort.
				return outgoingNodeAction1.EvaluationOrder.CompareTo(outgoingNodeAction2.EvaluationOrder);
			}));
		}

		/// <summary>Returns the list of 'DSEString Condition' for a given list.</summary>
		public List<string> Conditions {
			get {
				List<string> conditions = new List<string>();
				foreach (OutgoingNodeAction outgoingNodeAction in this)
					conditions.Add(outgoingNodeAction.Condition);
				return conditions;
			}
		}
		/// <summary>Sets the 'DSEString Condition' for a given list.</summary>
		public void SetConditionAcrossList(string value)
		{
			// One buffer wraps the whole loop so every condition goes out in a single Send. If any
			// setter throws, Send is skipped.
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach (OutgoingNodeAction outgoingNodeAction in this)
					outgoingNodeAction.Condition = value;
				buffer.Send();
			}
		}
		/// <summary>Returns the sorted list of a given list based on 'DSEString Condition'.</summary>
		public OutgoingNodeActions SortByCondition()
		{
			return (OutgoingNodeActions)Sort(new System.Comparison<OutgoingNodeAction>((outgoingNodeAction1, outgoingNodeAction2) => {
				// Conditions compare as text under the current culture with null first, so "10"
				// sorts before "9", unlike SortByEvaluationOrder.
				return string.Compare(outgoingNodeAction1.Condition, outgoingNodeAction2.Condition);
			}));
		}

		/// <summary>Returns the list of 'DSEBoolean BreaksIfConditionIsTrue' for a given list.</summary>
		public List<bool> BreaksIfConditionIsTrues {
			get {
				List<bool> breaksIfConditionIsTrues = new List<bool>();
				foreach (OutgoingNodeAction outgoingNodeAction in this)
					breaksIfConditionIsTrues.Add(outgoingNodeAction.BreaksIfConditionIsTrue);
				return breaksIfConditionIsTrues;
			}
		}
		/// <summary>Sets the 'DSEBoolean BreaksIfConditionIsTrue' for a given list.</summary>
		public void SetBreaksIfConditionIsTrueAcrossList(bool value)
		{
			// Same buffering as the other setters. An empty list still calls Send with nothing
			// set.
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach (OutgoingNodeAction outgoingNodeAction in this)
					outgoingNodeAction.BreaksIfConditionIsTrue = value;
				buffer.Send();
			}
		}

		/// <summary>Returns the list of 'DSEString Description' for a given list.</summary>
		public List<string> Descriptions {
			get {
				List<string> descriptions = new List<string>();
				foreach (OutgoingNodeAction outgoingNodeAction in this)
					descriptions.Add(outgoingNodeAction.Description);
				return descriptions;
			}
		}
		/// <summary>Sets the 'DSEString Description' for a given list.</summary>
		public void SetDescriptionAcrossList(string value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach (OutgoingNodeAction outgoingNodeAction in this)
					outgoingNodeAction.Description = value;
				buffer.Send();
			}
		}
		/// <summary>Returns the sorted list of a given list based on 'DSEString Description'.</summary>
		public OutgoingNodeActions SortByDescription()
		{
			return (OutgoingNodeActions)Sort(new System.Comparison<OutgoingNodeAction>((outgoingNodeAction1, outgoingNodeAction2) => {
				return string.Compare(outgoingNodeAction1.Description, outgoingNodeAction2.Description);
			}));
		}

		/// <summary>Returns the distinct list of 'Kind RHS' for a given list.</summary>
		public Kinds TargetKinds {
			get {
				UniqueLinkedList<Kind> targetKinds = new UniqueLinkedList<Kind>();
				Kind targetKind;
				foreach (OutgoingNodeAction outgoingNodeAction in this) {
					// Each action's TargetKind is offered to the list as read, and many actions
					// can share one Kind.
					targetKind = outgoingNodeAction.TargetKind;
					targetKinds.Add(targetKind);
				}
				return new Kinds(typedRuleSet, targetKinds);
			}
 		}

		/// <summary>Returns the distinct list of 'DataProcessingLocation RHS' for a given list.</summary>
		public DataProcessingLocations DataProcessingLocations {
			get {
				UniqueLinkedList<DataProcessingLocation> dataProcessingLocations = new UniqueLinkedList<DataProcessingLocation>();
				DataProcessingLocation dataProcessingLocation;
				foreach (OutgoingNodeAction outgoingNodeAction in this) {
					dataProcessingLocation = outgoingNodeAction.DataProcessingLocation;
					dataProcessingLocations.Add(dataProcessingLocation);
				}
				return new DataProcessingLocations(typedRuleSet, dataProcessingLocations);
			}
 		}
		#endregion
	}
}
