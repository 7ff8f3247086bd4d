/*
 * Gives column-style read, bulk-write and sort access over a set of ErrorMessage items that belong
 * to one TypedRuleSet. Each value getter walks the items in enumeration order and copies one field
 * per item into a new List. The IncomingEvents and DataProcessingLocations getters instead gather
 * linked objects into a UniqueLinkedList and wrap it in a new typed list bound to the same
 * typedRuleSet. Each bulk setter assigns one value to every item inside a TypedRuleSetBuffer and
 * calls Send once after the loop. Each SortBy method passes a comparison to the inherited Sort and
 * casts the result back to ErrorMessages.
 */
using System.Collections.Generic;
using Norrizo.Tools.Common;
namespace Norrizo.Ralvivia.TypedRuleSet
{
    /// <summary>
    /// Provides a ErrorMessage list manager.
    /// Posseses a reference to the TypedRuleSet and its WritableNodeSet.
    /// </summary>
    public class ErrorMessages : __TypedRuleSetObjectList<ErrorMessage>
    {
        /// <summary>
        /// Both constructors only forward the rule set and the item source to the base class. The
        /// UniqueLinkedList overload is the form that relation getters like IncomingEvents build,
        /// and the List overload accepts an ordinary list.
        /// </summary>
        internal ErrorMessages(TypedRuleSet typedRuleSet, UniqueLinkedList<ErrorMessage> enumerator) : base(typedRuleSet, enumerator)
        {
        }
        
        internal ErrorMessages(TypedRuleSet typedRuleSet, List<ErrorMessage> enumerator) : base(typedRuleSet, enumerator)
        {
        }

        /// <summary>
        /// Returns the IncomingEvents
        /// </summary>
        public IncomingEvents IncomingEvents
        {
            get
            {
                // Linked events go into a UniqueLinkedList, not a List, because the IncomingEvents
                // wrapper is built from that type. The wrapper gets the same typedRuleSet, so its
                // own bulk setters buffer against the same rule set as this list.
                var incomingEvents = new UniqueLinkedList<IncomingEvent>();
                foreach (ErrorMessage errorMessage in this)
                {
                    incomingEvents.Add(errorMessage.IncomingEvent);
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
                // A new list is built on each call, with one entry per item in enumeration order,
                // so index i matches the i-th ErrorMessage. An empty collection gives an empty
                // list, and editing the returned list changes no item.
                var evaluationOrders = new List<int>();
                foreach (ErrorMessage errorMessage in this)
                {
                    evaluationOrders.Add(errorMessage.EvaluationOrder);
                }
                return evaluationOrders;
            }
        }
    
        /// <summary>
        /// Sort the list by EvaluationOrder.
        /// Return the sorted list.
        /// </summary>
        public ErrorMessages SortByEvaluationOrder() {
          // int.CompareTo returns a negative, zero or positive result without subtracting, so it
          // cannot overflow; with orders 7 and 3, the item with 3 comes first. The cast needs the
          // inherited Sort to return an instance of this class; otherwise it throws
          // InvalidCastException.
          return (ErrorMessages) Sort((ErrorMessage errorMessage1, ErrorMessage errorMessage2) => errorMessage1.EvaluationOrder.CompareTo(errorMessage2.EvaluationOrder));
        }
    
        /// <summary>
        /// Return the MessageText list.
        /// </summary>
        public List<string> MessageTexts
        {
            get
            {
                var messageTexts = new List<string>();
                foreach (ErrorMessage errorMessage in this)
                {
                    messageTexts.Add(errorMessage.MessageText);
                }
                return messageTexts;
            }
        }
    
        /// <summary>
        /// Set MessageText to all list items.
        /// </summary>
        public void SetMessageTextAcrossList(string value)
        {
            // All assignments run while the buffer is alive, and Send runs once after the last
            // one. If a setter throws, Send is skipped, but the using block still disposes the
            // buffer. On an empty list the loop does nothing and Send is still called.
            using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (ErrorMessage errorMessage in this)
                {
                    errorMessage.MessageText = value;
                }
                buffer.Send();
            }
        }
    
        /// <summary>
        /// Sort the list by MessageText.
        /// Return the sorted list.
        /// </summary>
        public ErrorMessages SortByMessageText() {
          // string.Compare is culture-sensitive and ranks null below any string. So an item whose
          // MessageText is null sorts before one whose text is "Error", and two null texts compare
          // as equal.
          return (ErrorMessages) Sort((ErrorMessage errorMessage1, ErrorMessage errorMessage2) => string.Compare(errorMessage1.MessageText, errorMessage2.MessageText));
        }
    
        /// <summary>
        /// Return the MessageBoxTitle list.
        /// </summary>
        public List<string> MessageBoxTitles
        {
            get
            {
                var messageBoxTitles = new List<string>();
                foreach (ErrorMessage errorMessage in this)
                {
                    messageBoxTitles.Add(errorMessage.MessageBoxTitle);
                }
                return messageBoxTitles;
            }
        }
    
        /// <summary>
        /// Set MessageBoxTitle to all list items.
        /// </summary>
        public void SetMessageBoxTitleAcrossList(string value)
        {
            // This follows the same buffered pattern as the MessageText setter: every title is
            // assigned before the single Send call, so a failure partway through leaves Send
            // unreached.
            using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (ErrorMessage errorMessage in this)
                {
                    errorMessage.MessageBoxTitle = value;
                }
                buffer.Send();
            }
        }
    
        /// <summary>
        /// Sort the list by MessageBoxTitle.
        /// Return the sorted list.
        /// </summary>
        public ErrorMessages SortByMessageBoxTitle() {
          return (ErrorMessages) Sort((ErrorMessage errorMessage1, ErrorMessage errorMessage2) => string.Compare(errorMessage1.MessageBoxTitle, errorMessage2.MessageBoxTitle));
        }
    
        /// <summary>
        /// Return the Addressees list.
        /// </summary>
        public List<string> Addresseeses
        {
            get
            {
                // Each item's Addressees value becomes exactly one entry; the getter does not
                // split or merge addressee strings. For example, two items give a two-entry list
                // whatever each string holds.
                var addresseeses = new List<string>();
                foreach (ErrorMessage errorMessage in this)
                {
                    addresseeses.Add(errorMessage.Addressees);
                }
                return addresseeses;
            }
        }
    
        /// <summary>
        /// Set Addressees to all list items.
        /// </summary>
        public void SetAddresseesAcrossList(string value)
        {
            // Every item is given the same string. The loop does not check or copy the value
            // before assigning it.
            using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (ErrorMessage errorMessage in this)
                {
                    errorMessage.Addressees = value;
                }
                buffer.Send();
            }
        }
    
        /// <summary>
        /// Sort the list by Addressees.
        /// Return the sorted list.
        /// </summary>
        public ErrorMessages SortByAddressees() {
          return (ErrorMessages) Sort((ErrorMessage errorMessage1, ErrorMessage errorMessage2) => string.Compare(errorMessage1.Addressees, errorMessage2.Addressees));
        }
    
        /// <summary>
        /// Return the OnlyTriggeredIfRelatedToAnUserIncomingEvent list.
        /// </summary>
        public List<bool> OnlyTriggeredIfRelatedToAnUserIncomingEvents
        {
            get
            {
                // The flags are copied in item order. For example, items holding true, false, true
                // give the list [true, false, true].
                var onlyTriggeredIfRelatedToAnUserIncomingEvents = new List<bool>();
                foreach (ErrorMessage errorMessage in this)
                {
                    onlyTriggeredIfRelatedToAnUserIncomingEvents.Add(errorMessage.OnlyTriggeredIfRelatedToAnUserIncomingEvent);
                }
                return onlyTriggeredIfRelatedToAnUserIncomingEvents;
            }
        }
    
        /// <summary>
        /// Set OnlyTriggeredIfRelatedToAnUserIncomingEvent to all list items.
        /// </summary>
        public void SetOnlyTriggeredIfRelatedToAnUserIncomingEventAcrossList(bool value)
        {
            // With three items, three assignments run before Send is reached, and Send is reached
            // once however many items change.
            using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (ErrorMessage errorMessage in this)
                {
                    errorMessage.OnlyTriggeredIfRelatedToAnUserIncomingEvent = value;
                }
                buffer.Send();
            }
        }
    
        /// <summary>
        /// Return the Condition list.
        /// </summary>
        public List<string> Conditions
        {
            get
            {
                var conditions = new List<string>();
                foreach (ErrorMessage errorMessage in this)
                {
                    conditions.Add(errorMessage.Condition);
                }
                return conditions;
            }
        }
    
        /// <summary>
        /// Set Condition to all list items.
        /// </summary>
        public void SetConditionAcrossList(string value)
        {
            // Once this method returns normally, every item carries the same Condition, so a later
            // SortByCondition sees them all as equal.
            using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (ErrorMessage errorMessage in this)
                {
                    errorMessage.Condition = value;
                }
                buffer.Send();
            }
        }
    
        /// <summary>
        /// Sort the list by Condition.
        /// Return the sorted list.
        /// </summary>
        public ErrorMessages SortByCondition() {
          // Conditions are ordered as plain text, not by meaning, so "b > 1" sorts after "a > 9".
          return (ErrorMessages) Sort((ErrorMessage errorMessage1, ErrorMessage errorMessage2) => string.Compare(errorMessage1.Condition, errorMessage2.Condition));
        }
    
        /// <summary>
        /// Return the BreaksIfConditionIsTrue list.
        /// </summary>
        public List<bool> BreaksIfConditionIsTrues
        {
            get
            {
                var breaksIfConditionIsTrues = new List<bool>();
                foreach (ErrorMessage errorMessage in this)
                {
                    breaksIfConditionIsTrues.Add(errorMessage.BreaksIfConditionIsTrue);
                }
                return breaksIfConditionIsTrues;
            }
        }
    
        /// <summary>
        /// Set BreaksIfConditionIsTrue to all list items.
        /// </summary>
        public void SetBreaksIfConditionIsTrueAcrossList(bool value)
        {
            // The buffered loop is the same as in the other setters, so Send runs once, and only
            // if every item was assigned.
            using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (ErrorMessage errorMessage in this)
                {
                    errorMessage.BreaksIfConditionIsTrue = value;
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
                foreach (ErrorMessage errorMessage in this)
                {
                    descriptions.Add(errorMessage.Description);
                }
                return descriptions;
            }
        }
    
        /// <summary>
        /// Set Description to all list items.
        /// </summary>
        public void SetDescriptionAcrossList(string value)
        {
            // After this runs, Descriptions returns the same value at every index.
            using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (ErrorMessage errorMessage in this)
                {
                    errorMessage.Description = value;
                }
                buffer.Send();
            }
        }
    
        /// <summary>
        /// Sort the list by Description.
        /// Return the sorted list.
        /// </summary>
        public ErrorMessages SortByDescription() {
          // This is a text comparison through string.Compare, with null descriptions placed first.
          return (ErrorMessages) Sort((ErrorMessage errorMessage1, ErrorMessage errorMessage2) => string.Compare(errorMessage1.Description, errorMessage2.Description));
        }
        /// <summary>
        /// Returns the DataProcessingLocations
        /// </summary>
        public DataProcessingLocations DataProcessingLocations
        {
            get
            {
                // Each item's DataProcessingLocation is read into a local and added in item order.
                // The returned DataProcessingLocations shares typedRuleSet with this list.
                var dataProcessingLocations = new UniqueLinkedList<DataProcessingLocation>();
                foreach (ErrorMessage errorMessage in this)
                {
                    DataProcessingLocation dataProcessingLocation = errorMessage.DataProcessingLocation;
                    dataProcessingLocations.Add(dataProcessingLocation);
                }
                return new DataProcessingLocations(typedRuleSet, dataProcessingLocations);
            }
        }
    }
}
