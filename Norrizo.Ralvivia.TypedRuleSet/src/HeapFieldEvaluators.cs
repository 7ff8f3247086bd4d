using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  /// <summary>
  /// An enumerator of  <c>HeapFieldEvaluator</c> items
  /// </summary>
  public class HeapFieldEvaluators : __TypedRuleSetObjectList<HeapFieldEvaluator>
  {
    
    #region constructors
   
    internal HeapFieldEvaluators(TypedRuleSet typedRuleSet, UniqueLinkedList<HeapFieldEvaluator> enumerator)
      : base(typedRuleSet, enumerator)
    {}

    internal HeapFieldEvaluators(TypedRuleSet typedRuleSet, List<HeapFieldEvaluator> enumerator)
      : base(typedRuleSet, enumerator)
    {}

    #endregion
    
    #region methods
    
    #endregion
    
    #region properties
    
    /// <summary>
    /// An enumerator of one to one evaluator items
    /// </summary>
    public OneToOneEvaluators OneToOneEvaluators {
      get {
        // One evaluator is added per item, in enumeration order.
        UniqueLinkedList<OneToOneEvaluator> setO = new UniqueLinkedList<OneToOneEvaluator>();
        foreach (HeapFieldEvaluator item in this) {
          setO.Add(item.OneToOneEvaluator);
        }
        return new OneToOneEvaluators(typedRuleSet, setO);
      }
    }
    
    /// <summary>
    /// An enumerator of attribute items
    /// </summary>
    public Attributes Attributes {
      get {
        // One attribute is added per item, in enumeration order.
        UniqueLinkedList<Attribute> setA = new UniqueLinkedList<Attribute>();
        foreach (HeapFieldEvaluator item in this) {
          setA.Add(item.Attribute);
        }
        return new Attributes(typedRuleSet, setA);
      }
    }
    
    /// <summary>
    /// List the <c>FieldValue</c> properties values
    /// </summary>
    public List<string> FieldValues { 
      get {
        // One value per item, in enumeration order, with duplicates kept. An empty list gives an
        // empty result.
        List<string> list = new List<string>();
        foreach (HeapFieldEvaluator item in this) {
          list.Add(item.FieldValue);
        }
        return list;
      }
    }
    
    /// <summary>
    /// Modify the <c>FieldValue</c> property of all items
    /// </summary>
    /// <param name="value">The new property value</param>
    public void SetFieldValueAcrossList(string value) {
      // The buffer wraps every assignment so that they go out in one Send. If a setter throws,
      // Send is skipped and the buffer is still disposed.
      using (TypedRuleSetBuffer messageBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (HeapFieldEvaluator item in this) {
          item.FieldValue = value;
        }
        messageBuffer.Send();
      }
    }
    
    /// <summary>
    /// Sort the enumerator items by ascending <c>FieldValue</c> property
    /// </summary>
    /// <returns>The sorted enumerator</returns>
    public new HeapFieldEvaluators SortByFieldValue() {
      return (HeapFieldEvaluators)base.Sort((System.Comparison<HeapFieldEvaluator>)delegate (HeapFieldEvaluator heapFieldEvaluator1, HeapFieldEvaluator heapFieldEvaluator2) {
        // string.Compare uses the current culture, and a null FieldValue sorts before any non-null
        // one. The cast expects base.Sort to return this list type.
        return string.Compare(heapFieldEvaluator1.FieldValue, heapFieldEvaluator2.FieldValue);
      });
    }
    
    /// <summary>
    /// List the <c>ValueSettingOrder</c> properties values
    /// </summary>
    public List<int> ValueSettingOrders { 
      get {
        List<int> list = new List<int>();
        foreach (HeapFieldEvaluator item in this) {
          list.Add(item.ValueSettingOrder);
        }
        return list;
      }
    }
    
    /// <summary>
    /// Modify the <c>ValueSettingOrder</c> property of all items
    /// </summary>
    /// <param name="value">The new property value</param>
    public void SetValueSettingOrderAcrossList(int value) {
      // After this call every evaluator has the same ValueSettingOrder, so that value no longer
      // orders them relative to each other.
      using (TypedRuleSetBuffer messageBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (HeapFieldEvaluator item in this) {
          item.ValueSettingOrder = value;
        }
        messageBuffer.Send();
      }
    }
    
    /// <summary>
    /// List the <c>SetOnlyOncePerTransaction</c> properties values
    /// </summary>
    public List<bool> SetOnlyOncePerTransactions { 
      get {
        List<bool> list = new List<bool>();
        foreach (HeapFieldEvaluator item in this) {
          list.Add(item.SetOnlyOncePerTransaction);
        }
        return list;
      }
    }
    
    /// <summary>
    /// Modify the <c>SetOnlyOncePerTransaction</c> property of all items
    /// </summary>
    /// <param name="value">The new property value</param>
    public void SetSetOnlyOncePerTransactionAcrossList(bool value) {
      // All assignments go out in the single Send, which is skipped if a setter throws.
      using (TypedRuleSetBuffer messageBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (HeapFieldEvaluator item in this) {
          item.SetOnlyOncePerTransaction = value;
        }
        messageBuffer.Send();
      }
    }
    
    #endregion
    
    #region internal methods
    
    #endregion
    
  }
}
