/*
 * Projects a list of messages of one TypedRuleSet. Each getter reads one member from every message
 * into a plain List in enumeration order or, for IncomingEvent and DataProcessingLocation, into a
 * typed list bound to the same rule set. Set...AcrossList methods assign one value to all messages
 * within a single TypedRuleSetBuffer and call Send once. SortBy methods reorder through the base
 * Sort by an integer or string member.
 */
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.TypedRuleSet
{
 public class Messages: __TypedRuleSetObjectList<Message>
  {
   internal Messages(TypedRuleSet typedRuleSet, UniqueLinkedList<Message> enumerator):base(typedRuleSet, enumerator)
    {}
   internal Messages(TypedRuleSet typedRuleSet, List<Message> enumerator):base(typedRuleSet, enumerator)
    {}
   public IncomingEvents IncomingEvents
    {get
      {UniqueLinkedList<IncomingEvent> incomingEvents= new UniqueLinkedList<IncomingEvent>();
       foreach(Message message in this)
        {incomingEvents.Add(message.IncomingEvent);}
       return new IncomingEvents(typedRuleSet, incomingEvents);}}
   /// <summary>
   /// One int per message, duplicates kept, so two messages may share an order value.
   /// </summary>
   public List<int> EvaluationOrders
    {get
      {List<int> evaluationOrders= new List<int>();
       foreach(Message message in this)
        {evaluationOrders.Add(message.EvaluationOrder);}
       return evaluationOrders;}}
   /// <summary>
   /// Orders by integer value ascending, so evaluation orders 3, 1, 2 become 1, 2, 3. The result is
   /// cast to Messages, so the base Sort must return that type.
   /// </summary>
   public Messages SortByEvaluationOrder()
    {return (Messages)Sort((message1, message2) => message1.EvaluationOrder.CompareTo(message2.EvaluationOrder));}
   public List<string> MessageTexts
    {get
      {List<string> messageTexts= new List<string>();
       foreach(Message message in this)
        {messageTexts.Add(message.MessageText);}
       return messageTexts;}}
   public void SetMessageTextAcrossList(string value)
    {using(TypedRuleSetBuffer typedRuleSetBuffer= new TypedRuleSetBuffer(typedRuleSet))
      {foreach(Message message in this)
        {message.MessageText= value;}
       typedRuleSetBuffer.Send();}}
   /// <summary>
   /// String members are compared with string.Compare, which is culture-sensitive and puts null
   /// before every string, so a message with no text sorts first.
   /// </summary>
   public Messages SortByMessageText()
    {return (Messages)Sort((message1, message2) => string.Compare(message1.MessageText, message2.MessageText));}
   public List<string> MessageBoxTitles
    {get
      {List<string> messageBoxTitles= new List<string>();
       foreach(Message message in this)
        {messageBoxTitles.Add(message.MessageBoxTitle);}
       return messageBoxTitles;}}
   public void SetMessageBoxTitleAcrossList(string value)
    {using(TypedRuleSetBuffer typedRuleSetBuffer= new TypedRuleSetBuffer(typedRuleSet))
      {foreach(Message message in this)
        {message.MessageBoxTitle= value;}
       typedRuleSetBuffer.Send();}}
   public Messages SortByMessageBoxTitle()
    {return (Messages)Sort((message1, message2) => string.Compare(message1.MessageBoxTitle, message2.MessageBoxTitle));}
   /// <summary>
   /// Each message's Addressees string is listed unparsed, one entry per message, nulls kept.
   /// </summary>
   public List<string> Addresseeses
    {get
      {List<string> addresseeses= new List<string>();
       foreach(Message message in this)
        {addresseeses.Add(message.Addressees);}
       return addresseeses;}}
   /// <summary>
   /// Every message gets the same Addressees string in one buffered batch. If a setter throws, Send
   /// is skipped while the using block still disposes the buffer.
   /// </summary>
   public void SetAddresseesAcrossList(string value)
    {using(TypedRuleSetBuffer typedRuleSetBuffer= new TypedRuleSetBuffer(typedRuleSet))
      {foreach(Message message in this)
        {message.Addressees= value;}
       typedRuleSetBuffer.Send();}}
   public Messages SortByAddressees()
    {return (Messages)Sort((message1, message2) => string.Compare(message1.Addressees, message2.Addressees));}
   public List<bool> OnlyTriggeredIfRelatedToAnUserIncomingEvents
    {get
      {List<bool> onlyTriggeredIfRelatedToAnUserIncomingEvents= new List<bool>();
       foreach(Message message in this)
        {onlyTriggeredIfRelatedToAnUserIncomingEvents.Add(message.OnlyTriggeredIfRelatedToAnUserIncomingEvent);}
       return onlyTriggeredIfRelatedToAnUserIncomingEvents;}}
   /// <summary>
   /// Writes the flag to every message and sends the buffer once; on an empty list Send is still
   /// called with nothing assigned.
   /// </summary>
   public void SetOnlyTriggeredIfRelatedToAnUserIncomingEventAcrossList(bool value)
    {using(TypedRuleSetBuffer typedRuleSetBuffer= new TypedRuleSetBuffer(typedRuleSet))
      {foreach(Message message in this)
        {message.OnlyTriggeredIfRelatedToAnUserIncomingEvent= value;}
       typedRuleSetBuffer.Send();}}
   public List<string> Conditions
    {get
      {List<string> conditions= new List<string>();
       foreach(Message message in this)
        {conditions.Add(message.Condition);}
       return conditions;}}
   /// <summary>
   /// Replaces every message's Condition text with one value; the text is stored as given, with no
   /// parsing here.
   /// </summary>
   public void SetConditionAcrossList(string value)
    {using(TypedRuleSetBuffer typedRuleSetBuffer= new TypedRuleSetBuffer(typedRuleSet))
      {foreach(Message message in this)
        {message.Condition= value;}
       typedRuleSetBuffer.Send();}}
   /// <summary>
   /// Sorts by condition text with the same null-first, culture-aware comparison.
   /// </summary>
   public Messages SortByCondition()
    {return (Messages)Sort((message1, message2) => string.Compare(message1.Condition, message2.Condition));}
   public List<bool> BreaksIfConditionIsTrues
    {get
      {List<bool> breaksIfConditionIsTrues= new List<bool>();
       foreach(Message message in this)
        {breaksIfConditionIsTrues.Add(message.BreaksIfConditionIsTrue);}
       return breaksIfConditionIsTrues;}}
   /// <summary>
   /// Sets the break flag for all messages in one buffered batch.
   /// </summary>
   public void SetBreaksIfConditionIsTrueAcrossList(bool value)
    {using(TypedRuleSetBuffer typedRuleSetBuffer= new TypedRuleSetBuffer(typedRuleSet))
      {foreach(Message message in this)
        {message.BreaksIfConditionIsTrue= value;}
       typedRuleSetBuffer.Send();}}
   public List<string> Descriptions
    {get
      {List<string> descriptions= new List<string>();
       foreach(Message message in this)
        {descriptions.Add(message.Description);}
       return descriptions;}}
   public void SetDescriptionAcrossList(string value)
    {using(TypedRuleSetBuffer typedRuleSetBuffer= new TypedRuleSetBuffer(typedRuleSet))
      {foreach(Message message in this)
        {message.Description= value;}
       typedRuleSetBuffer.Send();}}
   public Messages SortByDescription()
    {return (Messages)Sort((message1, message2) => string.Compare(message1.Description, message2.Description));}
   /// <summary>
   /// Each message's DataProcessingLocation is added without a null test, unlike the child-node
   /// lookups in the sibling lists.
   /// </summary>
   public DataProcessingLocations DataProcessingLocations
    {get
      {UniqueLinkedList<DataProcessingLocation> dataProcessingLocations= new UniqueLinkedList<DataProcessingLocation>();
       foreach(Message message in this)
        {DataProcessingLocation dataProcessingLocation= message.DataProcessingLocation;
         dataProcessingLocations.Add(dataProcessingLocation);}
       return new DataProcessingLocations(typedRuleSet, dataProcessingLocations);}}
  }
}
