/*
 * Exposes a list of SqlProcedureNonQueryInfo items from one TypedRuleSet through views across the
 * whole list. Two getters gather each item's linked SqlServiceInfo or SqlFunction into new typed
 * collections bound to the rule set. StoredProcedureName can be read as a List, set on every item
 * inside one TypedRuleSetBuffer that is sent afterwards, or used as a sort key for the base Sort.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Expression;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet {
  public class SqlProcedureNonQueryInfos : __TypedRuleSetObjectList<SqlProcedureNonQueryInfo> {

    internal SqlProcedureNonQueryInfos(TypedRuleSet typedRuleSet, UniqueLinkedList<SqlProcedureNonQueryInfo> enumerator) : base(typedRuleSet, enumerator) { }
    internal SqlProcedureNonQueryInfos(TypedRuleSet typedRuleSet, List<SqlProcedureNonQueryInfo> enumerator) : base(typedRuleSet, enumerator) { }

    public SqlServiceInfos SqlServiceInfos {
      get {
        // Items are visited in enumeration order, and each one's SqlServiceInfo object is added to
        // a fresh list before wrapping.
        UniqueLinkedList<SqlServiceInfo> result = new UniqueLinkedList<SqlServiceInfo>();
        foreach (SqlProcedureNonQueryInfo sqlProcedureNonQueryInfo in this) {
          result.Add(sqlProcedureNonQueryInfo.SqlServiceInfo);
        }
        return new SqlServiceInfos(typedRuleSet, result);
      }
    }
    public SqlFunctions SqlFunctions {
      get {
        UniqueLinkedList<SqlFunction> result = new UniqueLinkedList<SqlFunction>();
        foreach (SqlProcedureNonQueryInfo sqlProcedureNonQueryInfo in this) {
          result.Add(sqlProcedureNonQueryInfo.SqlFunction);
        }
        return new SqlFunctions(typedRuleSet, result);
      }
    }
    public List<string> StoredProcedureNames {
      get {
        List<string> result = new List<string>();
        // Returns one name per item in enumeration order, as a new List that does not write back
        // to the items.
        foreach (SqlProcedureNonQueryInfo sqlProcedureNonQueryInfo in this) {
          result.Add(sqlProcedureNonQueryInfo.StoredProcedureName);
        }
        return result;
      }
    }
    public void SetStoredProcedureNameAcrossList(string value) {
      // All names are assigned before one Send. On an empty list nothing is assigned, but Send
      // still runs.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (SqlProcedureNonQueryInfo sqlProcedureNonQueryInfo in this) {
          sqlProcedureNonQueryInfo.StoredProcedureName = value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    public SqlProcedureNonQueryInfos SortByStoredProcedureName() {
      return (SqlProcedureNonQueryInfos)Sort(delegate(SqlProcedureNonQueryInfo sqlProcedureNonQueryInfo1, SqlProcedureNonQueryInfo sqlProcedureNonQueryInfo2) {
        return String.Compare(sqlProcedureNonQueryInfo1.StoredProcedureName, sqlProcedureNonQueryInfo2.StoredProcedureName);
      });
    }
  }
}
