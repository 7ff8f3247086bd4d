/*
 * Typed list of ViewConditionalNodeIcon objects that offers per-member projections, bulk setters
 * and a sort. Each projection walks the list in enumeration order and collects one value per item.
 * View and Icon values go into a UniqueLinkedList wrapped as Views or Icons, while plain values
 * come back as a List. Bulk setters assign each item inside a TypedRuleSetBuffer and call Send
 * before the buffer is disposed.
 */
using System;
using System.Collections.Generic;

using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class ViewConditionalNodeIcons : __TypedRuleSetObjectList<ViewConditionalNodeIcon>
  {
    /// <summary>
    /// Two constructors accept either a UniqueLinkedList or a List, and both pass the sequence
    /// straight to the base constructor.
    /// </summary>
    internal ViewConditionalNodeIcons(TypedRuleSet typedRuleSet, UniqueLinkedList<ViewConditionalNodeIcon> enumerator)
      : base(typedRuleSet, enumerator)
    {
    }

    internal ViewConditionalNodeIcons(TypedRuleSet typedRuleSet, List<ViewConditionalNodeIcon> enumerator)
      : base(typedRuleSet, enumerator)
    {
    }

    #region View
    public Views Views
    {
      get
      {
        var view_s = new UniqueLinkedList<View>();

        foreach (ViewConditionalNodeIcon viewConditionalNodeIcon in this)
          view_s.Add(viewConditionalNodeIcon.View);

        return new Views(typedRuleSet, view_s);
      }
    }
    #endregion

    #region EvaluationOrder
    public List<Int32> EvaluationOrders
    {
      get
      {
        // One entry per item in list order, so index i matches the i-th item even when values
        // repeat.
        var evaluationOrder_s = new List<Int32>();

        foreach (ViewConditionalNodeIcon viewConditionalNodeIcon in this)
          evaluationOrder_s.Add(viewConditionalNodeIcon.EvaluationOrder);

        return evaluationOrder_s;
      }
    }
    #endregion

    #region Condition
    public List<String> Conditions
    {
      get
      {
        var condition_s = new List<String>();

        foreach (ViewConditionalNodeIcon viewConditionalNodeIcon in this)
          condition_s.Add(viewConditionalNodeIcon.Condition);

        return condition_s;
      }
    }

    public void SetConditionAcrossList(String value)
    {
      // Send is the last step inside the using block; if any assignment throws, Send is skipped
      // and the buffer is only disposed.
      using (var typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (ViewConditionalNodeIcon viewConditionalNodeIcon in this)
          viewConditionalNodeIcon.Condition = value;
        typedRuleSetBuffer.Send();
      }
    }

    public ViewConditionalNodeIcons SortByCondition()
    {
      // String.Compare here is culture-sensitive and ranks null below any string, so icons without
      // a condition come first; the cast requires Sort to return this list type.
      return (ViewConditionalNodeIcons)this.Sort(delegate(ViewConditionalNodeIcon viewConditionalNodeIcon1, ViewConditionalNodeIcon viewConditionalNodeIcon2)
      {
        return String.Compare(viewConditionalNodeIcon1.Condition, viewConditionalNodeIcon2.Condition);
      });
    }
    #endregion

    #region ImageCopy
    public List<Byte[]> ImageCopies
    {
      get
      {
        var imageCopy_s = new List<Byte[]>();

        foreach (ViewConditionalNodeIcon viewConditionalNodeIcon in this)
          imageCopy_s.Add(viewConditionalNodeIcon.ImageCopy);

        return imageCopy_s;
      }
    }

    public void SetImageCopyAcrossList(Byte[] value)
    {
      // Same pattern as SetConditionAcrossList: every item is given the passed byte array, then
      // the buffered writes are sent once.
      using (var typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (ViewConditionalNodeIcon viewConditionalNodeIcon in this)
          viewConditionalNodeIcon.ImageCopy = value;
        typedRuleSetBuffer.Send();
      }
    }
    #endregion

    #region Icon
    public Icons Icons
    {
      get
      {
        // Each item's Icon is added as read, one per item in enumeration order.
        var icon_s = new UniqueLinkedList<Icon>();

        foreach (ViewConditionalNodeIcon viewConditionalNodeIcon in this)
        {
          Icon icon = viewConditionalNodeIcon.Icon;
          icon_s.Add(icon);
        }

        return new Icons(typedRuleSet, icon_s);
      }
    }
    #endregion
  }
}
