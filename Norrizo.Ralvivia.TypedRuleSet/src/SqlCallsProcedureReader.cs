/*
 * Presents a list of SqlCallProcedureReader items from one TypedRuleSet as columns: each getter
 * walks the items in list order and gathers one property, returning a plain List for scalar values
 * or a typed collection over a UniqueLinkedList for linked objects. Methods named ...AcrossList
 * assign one value to every item inside a TypedRuleSetBuffer and call Send once after the loop.
 * The SortBy methods pass a comparer to the base Sort and cast the result back to this type,
 * ordering by EvaluationOrder, SqlServiceInfo, Condition or Description.
 */
using System.Collections.Generic;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class SqlCallsProcedureReader:__TypedRuleSetObjectList<SqlCallProcedureReader>
  {
    /// <summary>
    /// The constructors only forward the rule set and the source sequence to the base list, from
    /// either a UniqueLinkedList or a List.
    /// </summary>
    internal SqlCallsProcedureReader(TypedRuleSet typedRuleSet,UniqueLinkedList<SqlCallProcedureReader> enumerator):base(typedRuleSet,enumerator)
    {
    }
    internal SqlCallsProcedureReader(TypedRuleSet typedRuleSet,List<SqlCallProcedureReader> enumerator):base(typedRuleSet,enumerator)
    {
    }
    /// <summary>
    /// Each item's IncomingEvent is added in list order without a null check, and the collection
    /// shares this list's rule set.
    /// </summary>
    public IncomingEvents IncomingEvents
    {
      get
      {
        UniqueLinkedList<IncomingEvent> upper=new UniqueLinkedList<IncomingEvent>();
        foreach(SqlCallProcedureReader element in this)
        {
          upper.Add(element.IncomingEvent);
        }
        return new IncomingEvents(typedRuleSet,upper);
      }
    }
    /// <summary>
    /// One int per item in list order, so equal evaluation orders appear as repeated entries.
    /// </summary>
    public List<int> EvaluationOrders
    {
      get
      {
        List<int> upper=new List<int>();
        foreach(SqlCallProcedureReader element in this)
        {
          upper.Add(element.EvaluationOrder);
        }
        return upper;
      }
    }
    /// <summary>
    /// Ascending by EvaluationOrder through int.CompareTo; items with orders 3, 1, 2 come back as
    /// 1, 2, 3.
    /// </summary>
    public SqlCallsProcedureReader SortByEvaluationOrder()
    {
      return (SqlCallsProcedureReader)Sort(delegate(SqlCallProcedureReader sqlCallProcedureReader1,SqlCallProcedureReader sqlCallProcedureReader2)
      {
        return sqlCallProcedureReader1.EvaluationOrder.CompareTo(sqlCallProcedureReader2.EvaluationOrder);
      });
    }
    public List<string> SqlServiceInfoes
    {
      get
      {
        List<string> upper=new List<string>();
        foreach(SqlCallProcedureReader element in this)
        {
          upper.Add(element.SqlServiceInfo);
        }
        return upper;
      }
    }
    /// <summary>
    /// The same string, null or empty included, is assigned to every item while the buffer is open,
    /// and Send runs once after the loop even when the list is empty.
    /// </summary>
    public void SetSqlServiceInfoAcrossList(string value)
    {
      using(TypedRuleSetBuffer typedRuleSetBuffer=new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(SqlCallProcedureReader element in this)
        {
          element.SqlServiceInfo=value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    /// <summary>
    /// string.Compare is culture-sensitive and puts a null SqlServiceInfo before any non-null one.
    /// </summary>
    public SqlCallsProcedureReader SortBySqlServiceInfo()
    {
      return (SqlCallsProcedureReader)Sort(delegate(SqlCallProcedureReader sqlCallProcedureReader1,SqlCallProcedureReader sqlCallProcedureReader2)
      {
        return string.Compare(sqlCallProcedureReader1.SqlServiceInfo,sqlCallProcedureReader2.SqlServiceInfo);
      });
    }
    public List<string> Conditions
    {
      get
      {
        List<string> upper=new List<string>();
        foreach(SqlCallProcedureReader element in this)
        {
          upper.Add(element.Condition);
        }
        return upper;
      }
    }
    /// <summary>
    /// Follows the buffered pattern of SetSqlServiceInfoAcrossList, writing one shared Condition to
    /// every item.
    /// </summary>
    public void SetConditionAcrossList(string value)
    {
      using(TypedRuleSetBuffer typedRuleSetBuffer=new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(SqlCallProcedureReader element in this)
        {
          element.Condition=value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    /// <summary>
    /// Orders by Condition with the same culture-sensitive, null-first string.Compare.
    /// </summary>
    public SqlCallsProcedureReader SortByCondition()
    {
      return (SqlCallsProcedureReader)Sort(delegate(SqlCallProcedureReader sqlCallProcedureReader1,SqlCallProcedureReader sqlCallProcedureReader2)
      {
        return string.Compare(sqlCallProcedureReader1.Condition,sqlCallProcedureReader2.Condition);
      });
    }
    /// <summary>
    /// One bool per item in list order, duplicates kept.
    /// </summary>
    public List<bool> BreaksIfConditionIsTrues
    {
      get
      {
        List<bool> upper=new List<bool>();
        foreach(SqlCallProcedureReader element in this)
        {
          upper.Add(element.BreaksIfConditionIsTrue);
        }
        return upper;
      }
    }
    /// <summary>
    /// Each item's BreaksIfConditionIsTrue gets the value inside one buffer, followed by a single
    /// Send.
    /// </summary>
    public void SetBreaksIfConditionIsTrueAcrossList(bool value)
    {
      using(TypedRuleSetBuffer typedRuleSetBuffer=new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(SqlCallProcedureReader element in this)
        {
          element.BreaksIfConditionIsTrue=value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    public List<string> Descriptions
    {
      get
      {
        List<string> upper=new List<string>();
        foreach(SqlCallProcedureReader element in this)
        {
          upper.Add(element.Description);
        }
        return upper;
      }
    }
    /// <summary>
    /// Assigns one shared Description to every item, with one Send after all assignments.
    /// </summary>
    public void SetDescriptionAcrossList(string value)
    {
      using(TypedRuleSetBuffer typedRuleSetBuffer=new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach(SqlCallProcedureReader element in this)
        {
          element.Description=value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    /// <summary>
    /// Sorts by Description using string.Compare; for "b", null, "a" the result order is null, "a",
    /// "b".
    /// </summary>
    public SqlCallsProcedureReader SortByDescription()
    {
      return (SqlCallsProcedureReader)Sort(delegate(SqlCallProcedureReader sqlCallProcedureReader1,SqlCallProcedureReader sqlCallProcedureReader2)
      {
        return string.Compare(sqlCallProcedureReader1.Description,sqlCallProcedureReader2.Description);
      });
    }
    /// <summary>
    /// No null filter is applied here, so each item's ExternalFunction goes into the collection
    /// exactly as the item returns it.
    /// </summary>
    public ExternalFunctions ExternalFunctions
    {
      get
      {
        UniqueLinkedList<ExternalFunction> upper=new UniqueLinkedList<ExternalFunction>();
        foreach(SqlCallProcedureReader element in this)
        {
          ExternalFunction e=element.ExternalFunction;
          upper.Add(e);
        }
        return new ExternalFunctions(typedRuleSet,upper);
      }
    }
    /// <summary>
    /// As with ExternalFunctions, every item's DataProcessingLocation is added unfiltered, and the
    /// result is tied to this list's rule set.
    /// </summary>
    public DataProcessingLocations DataProcessingLocations
    {
      get
      {
        UniqueLinkedList<DataProcessingLocation> upper=new UniqueLinkedList<DataProcessingLocation>();
        foreach(SqlCallProcedureReader element in this)
        {
          DataProcessingLocation e=element.DataProcessingLocation;
          upper.Add(e);
        }
        return new DataProcessingLocations(typedRuleSet,upper);
      }
    }
  }
}
