/*
 * Gives access across the whole list to the SqlCallProcedureNonQuery items of one TypedRuleSet.
 * Reading a property walks the items in enumeration order. It returns either a fresh List with one
 * value per item or a new typed collection of the linked objects, created against the same rule
 * set. Each Set...AcrossList method writes the same value into every item within one
 * TypedRuleSetBuffer and then calls Send. Each SortBy method feeds a two-item comparison to the
 * base Sort and casts the result back to this type.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Expression;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet {
  public class SqlCallsProcedureNonQuery : __TypedRuleSetObjectList<SqlCallProcedureNonQuery> {

    /// <summary>
    /// Internal constructors that forward the owning rule set and the item sequence to the base
    /// class. One takes a UniqueLinkedList and the other a List.
    /// </summary>
    internal SqlCallsProcedureNonQuery(TypedRuleSet typedRuleSet, UniqueLinkedList<SqlCallProcedureNonQuery> enumerator) : base(typedRuleSet, enumerator) { }
    internal SqlCallsProcedureNonQuery(TypedRuleSet typedRuleSet, List<SqlCallProcedureNonQuery> enumerator) : base(typedRuleSet, enumerator) { }

    public IncomingEvents IncomingEvents {
      get {
        UniqueLinkedList<IncomingEvent> result = new UniqueLinkedList<IncomingEvent>();
        foreach (SqlCallProcedureNonQuery sqlCallProcedureNonQuery in this) {
          result.Add(sqlCallProcedureNonQuery.IncomingEvent);
        }
        return new IncomingEvents(typedRuleSet, result);
      }
    }
    public List<int> EvaluationOrders {
      get {
        List<int> result = new List<int>();
        // Values come back in the order the items are enumerated, one per item, so they pair by
        // index with the list itself.
        foreach (SqlCallProcedureNonQuery sqlCallProcedureNonQuery in this) {
          result.Add(sqlCallProcedureNonQuery.EvaluationOrder);
        }
        return result;
      }
    }
    public SqlCallsProcedureNonQuery SortByEvaluationOrder() {
      // Int32.CompareTo returns a positive number when the first order is larger. For orders 3 and
      // 1 it returns positive, so under the usual Sort convention the item with order 1 comes
      // first.
      return (SqlCallsProcedureNonQuery)Sort(delegate(SqlCallProcedureNonQuery sqlCallProcedureNonQuery1, SqlCallProcedureNonQuery sqlCallProcedureNonQuery2) {
        return sqlCallProcedureNonQuery1.EvaluationOrder.CompareTo(sqlCallProcedureNonQuery2.EvaluationOrder);
      });
    }
    public List<string> SqlServiceInfoes {
      get {
        List<string> result = new List<string>();
        foreach (SqlCallProcedureNonQuery sqlCallProcedureNonQuery in this) {
          result.Add(sqlCallProcedureNonQuery.SqlServiceInfo);
        }
        return result;
      }
    }
    public void SetSqlServiceInfoAcrossList(string value) {
      // The buffer wraps all the per-item writes. Send is reached only when every assignment
      // succeeded, and disposal runs in either case because of the using block.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (SqlCallProcedureNonQuery sqlCallProcedureNonQuery in this) {
          sqlCallProcedureNonQuery.SqlServiceInfo = value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    public SqlCallsProcedureNonQuery SortBySqlServiceInfo() {
      return (SqlCallsProcedureNonQuery)Sort(delegate(SqlCallProcedureNonQuery sqlCallProcedureNonQuery1, SqlCallProcedureNonQuery sqlCallProcedureNonQuery2) {
        // SqlServiceInfo is compared here as a string with culture-sensitive String.Compare, where
        // null sorts before any text.
        return String.Compare(sqlCallProcedureNonQuery1.SqlServiceInfo, sqlCallProcedureNonQuery2.SqlServiceInfo);
      });
    }
    public List<string> Conditions {
      get {
        List<string> result = new List<string>();
        foreach (SqlCallProcedureNonQuery sqlCallProcedureNonQuery in this) {
          result.Add(sqlCallProcedureNonQuery.Condition);
        }
        return result;
      }
    }
    public void SetConditionAcrossList(string value) {
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (SqlCallProcedureNonQuery sqlCallProcedureNonQuery in this) {
          sqlCallProcedureNonQuery.Condition = value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    public SqlCallsProcedureNonQuery SortByCondition() {
      return (SqlCallsProcedureNonQuery)Sort(delegate(SqlCallProcedureNonQuery sqlCallProcedureNonQuery1, SqlCallProcedureNonQuery sqlCallProcedureNonQuery2) {
        return String.Compare(sqlCallProcedureNonQuery1.Condition, sqlCallProcedureNonQuery2.Condition);
      });
    }
    public List<bool> BreaksIfConditionIsTrues {
      get {
        List<bool> result = new List<bool>();
        foreach (SqlCallProcedureNonQuery sqlCallProcedureNonQuery in this) {
          result.Add(sqlCallProcedureNonQuery.BreaksIfConditionIsTrue);
        }
        return result;
      }
    }
    public void SetBreaksIfConditionIsTrueAcrossList(bool value) {
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        // This follows the same buffered pattern as the other setters: a bool is written into each
        // item before a single Send.
        foreach (SqlCallProcedureNonQuery sqlCallProcedureNonQuery in this) {
          sqlCallProcedureNonQuery.BreaksIfConditionIsTrue = value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    public List<string> Descriptions {
      get {
        List<string> result = new List<string>();
        foreach (SqlCallProcedureNonQuery sqlCallProcedureNonQuery in this) {
          result.Add(sqlCallProcedureNonQuery.Description);
        }
        return result;
      }
    }
    public void SetDescriptionAcrossList(string value) {
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (SqlCallProcedureNonQuery sqlCallProcedureNonQuery in this) {
          sqlCallProcedureNonQuery.Description = value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    public SqlCallsProcedureNonQuery SortByDescription() {
      return (SqlCallsProcedureNonQuery)Sort(delegate(SqlCallProcedureNonQuery sqlCallProcedureNonQuery1, SqlCallProcedureNonQuery sqlCallProcedureNonQuery2) {
        return String.Compare(sqlCallProcedureNonQuery1.Description, sqlCallProcedureNonQuery2.Description);
      });
    }
    public ExternalFunctions ExternalFunctions {
      get {
        // Builds a new ExternalFunctions from each item's ExternalFunction, taken in enumeration
        // order. The local value is added as-is, with no check on it.
        UniqueLinkedList<ExternalFunction> result = new UniqueLinkedList<ExternalFunction>();
        foreach (SqlCallProcedureNonQuery sqlCallProcedureNonQuery in this) {
          ExternalFunction externalFunction = sqlCallProcedureNonQuery.ExternalFunction;
          result.Add(externalFunction);
        }
        return new ExternalFunctions(typedRuleSet, result);
      }
    }
    public DataProcessingLocations DataProcessingLocations {
      get {
        // Gathers the DataProcessingLocation of every item into a DataProcessingLocations tied to
        // the same rule set, and a fresh collection is built on every read.
        UniqueLinkedList<DataProcessingLocation> result = new UniqueLinkedList<DataProcessingLocation>();
        foreach (SqlCallProcedureNonQuery sqlCallProcedureNonQuery in this) {
          DataProcessingLocation dataProcessingLocation = sqlCallProcedureNonQuery.DataProcessingLocation;
          result.Add(dataProcessingLocation);
        }
        return new DataProcessingLocations(typedRuleSet, result);
      }
    }
  }
}
