/*
 * Gives column-style read, bulk-write and sort access over the ExternalCall items of one
 * TypedRuleSet. Value getters copy one field per item, in enumeration order, into a new List.
 * Relation getters gather IncomingEvent, ExternalFunction or DataProcessingLocation objects into a
 * UniqueLinkedList and wrap it in a typed list that shares typedRuleSet. Bulk setters assign
 * inside a TypedRuleSetBuffer and call Send once after the loop. SortBy methods pass a comparison
 * to the inherited Sort and cast the result to ExternalCalls.
 */
using System.Collections.Generic;
using Norrizo.Tools.Common;
namespace Norrizo.Ralvivia.TypedRuleSet
{
    /// <summary>
    /// Provides a ExternalCall list manager.
    /// Posseses a reference to the TypedRuleSet and its WritableNodeSet.
    /// </summary>
    public class ExternalCalls : __TypedRuleSetObjectList<ExternalCall>
    {
        /// <summary>
        /// These constructors only forward the rule set and the item source to the base class; the
        /// UniqueLinkedList form is the one that relation getters build.
        /// </summary>
        internal ExternalCalls(TypedRuleSet typedRuleSet, UniqueLinkedList<ExternalCall> enumerator) : base(typedRuleSet, enumerator)
        {
        }
        
        internal ExternalCalls(TypedRuleSet typedRuleSet, List<ExternalCall> enumerator) : base(typedRuleSet, enumerator)
        {
        }

        /// <summary>
        /// Returns the IncomingEvents
        /// </summary>
        public IncomingEvents IncomingEvents
        {
            get
            {
                // Each call's IncomingEvent is added in item order. The resulting IncomingEvents
                // is tied to the same typedRuleSet, so it can be written through the same rule
                // set.
                var incomingEvents = new UniqueLinkedList<IncomingEvent>();
                foreach (ExternalCall externalCall in this)
                {
                    incomingEvents.Add(externalCall.IncomingEvent);
                }
                return new IncomingEvents(typedRuleSet, incomingEvents);
            }
        }
    
        /// <summary>
        /// Return the EvaluationOrder list.
        /// </summary>
        public List<int> EvaluationOrders
        {
            get
            {
                // The result is a fresh list on every read, aligned by index with the items; an
                // empty collection gives an empty list.
                var evaluationOrders = new List<int>();
                foreach (ExternalCall externalCall in this)
                {
                    evaluationOrders.Add(externalCall.EvaluationOrder);
                }
                return evaluationOrders;
            }
        }
    
        /// <summary>
        /// Sort the list by EvaluationOrder.
        /// Return the sorted list.
        /// </summary>
        public ExternalCalls SortByEvaluationOrder() {
          // int.CompareTo gives no overflow, and lower orders come first: orders 10, 2, 5 become
          // 2, 5, 10. The cast requires the inherited Sort to return an ExternalCalls instance.
          return (ExternalCalls) Sort((ExternalCall externalCall1, ExternalCall externalCall2) => externalCall1.EvaluationOrder.CompareTo(externalCall2.EvaluationOrder));
        }
    
        /// <summary>
        /// Return the Condition list.
        /// </summary>
        public List<string> Conditions
        {
            get
            {
                var conditions = new List<string>();
                foreach (ExternalCall externalCall in this)
                {
                    conditions.Add(externalCall.Condition);
                }
                return conditions;
            }
        }
    
        /// <summary>
        /// Set Condition to all list items.
        /// </summary>
        public void SetConditionAcrossList(string value)
        {
            // The assignments happen while the buffer exists, and Send runs once after the loop.
            // If any setter throws, Send is skipped and the using block still disposes the buffer.
            using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (ExternalCall externalCall in this)
                {
                    externalCall.Condition = value;
                }
                buffer.Send();
            }
        }
    
        /// <summary>
        /// Sort the list by Condition.
        /// Return the sorted list.
        /// </summary>
        public ExternalCalls SortByCondition() {
          // string.Compare is culture-sensitive and puts a null Condition before any text.
          return (ExternalCalls) Sort((ExternalCall externalCall1, ExternalCall externalCall2) => string.Compare(externalCall1.Condition, externalCall2.Condition));
        }
    
        /// <summary>
        /// Return the BreaksIfConditionIsTrue list.
        /// </summary>
        public List<bool> BreaksIfConditionIsTrues
        {
            get
            {
                var breaksIfConditionIsTrues = new List<bool>();
                foreach (ExternalCall externalCall in this)
                {
                    breaksIfConditionIsTrues.Add(externalCall.BreaksIfConditionIsTrue);
                }
                return breaksIfConditionIsTrues;
            }
        }
    
        /// <summary>
        /// Set BreaksIfConditionIsTrue to all list items.
        /// </summary>
        public void SetBreaksIfConditionIsTrueAcrossList(bool value)
        {
            // Even for an empty list, the buffer is created and Send is called once with nothing
            // assigned.
            using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (ExternalCall externalCall in this)
                {
                    externalCall.BreaksIfConditionIsTrue = value;
                }
                buffer.Send();
            }
        }
    
        /// <summary>
        /// Return the Description list.
        /// </summary>
        public List<string> Descriptions
        {
            get
            {
                var descriptions = new List<string>();
                foreach (ExternalCall externalCall in this)
                {
                    descriptions.Add(externalCall.Description);
                }
                return descriptions;
            }
        }
    
        /// <summary>
        /// Set Description to all list items.
        /// </summary>
        public void SetDescriptionAcrossList(string value)
        {
            // Every item is given the same Description, so a later SortByDescription sees them as
            // equal.
            using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (ExternalCall externalCall in this)
                {
                    externalCall.Description = value;
                }
                buffer.Send();
            }
        }
    
        /// <summary>
        /// Sort the list by Description.
        /// Return the sorted list.
        /// </summary>
        public ExternalCalls SortByDescription() {
          // Descriptions are ordered as text, not by meaning, and a null Description sorts first.
          return (ExternalCalls) Sort((ExternalCall externalCall1, ExternalCall externalCall2) => string.Compare(externalCall1.Description, externalCall2.Description));
        }
        /// <summary>
        /// Returns the ExternalFunctions
        /// </summary>
        public ExternalFunctions ExternalFunctions
        {
            get
            {
                // Each call's ExternalFunction is read into a local and added in item order before
                // being wrapped with the shared typedRuleSet.
                var externalFunctions = new UniqueLinkedList<ExternalFunction>();
                foreach (ExternalCall externalCall in this)
                {
                    ExternalFunction externalFunction = externalCall.ExternalFunction;
                    externalFunctions.Add(externalFunction);
                }
                return new ExternalFunctions(typedRuleSet, externalFunctions);
            }
        }
        /// <summary>
        /// Returns the DataProcessingLocations
        /// </summary>
        public DataProcessingLocations DataProcessingLocations
        {
            get
            {
                // This builds the same kind of relation list as ExternalFunctions, but from each
                // call's DataProcessingLocation.
                var dataProcessingLocations = new UniqueLinkedList<DataProcessingLocation>();
                foreach (ExternalCall externalCall in this)
                {
                    DataProcessingLocation dataProcessingLocation = externalCall.DataProcessingLocation;
                    dataProcessingLocations.Add(dataProcessingLocation);
                }
                return new DataProcessingLocations(typedRuleSet, dataProcessingLocations);
            }
        }
    }
}
