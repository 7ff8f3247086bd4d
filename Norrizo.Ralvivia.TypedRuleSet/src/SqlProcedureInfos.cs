using System.Collections.Generic;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class SqlProcedureInfos : __TypedRuleSetObjectList<SqlProcedureInfo>
  {
    internal SqlProcedureInfos(TypedRuleSet typedRuleSet, UniqueLinkedList<SqlProcedureInfo> enumerator)
      : base(typedRuleSet, enumerator)
    { }

    internal SqlProcedureInfos(TypedRuleSet typedRuleSet, List<SqlProcedureInfo> enumerator)
      : base(typedRuleSet, enumerator)
    { }

    /// <summary>
    /// It is related to the "SqlProcedureInfo.SqlServiceInfo" property.
    /// </summary>
    public SqlServiceInfos SqlServiceInfos
    {
      get
      {
        UniqueLinkedList<SqlServiceInfo> enumerator = new UniqueLinkedList<SqlServiceInfo>();

        foreach (SqlProcedureInfo sqlProcedureInfo in this)
        {
          // One add per procedure with no null check. Procedures sharing a service each add it.
          enumerator.Add(sqlProcedureInfo.SqlServiceInfo);
        }

        return new SqlServiceInfos(typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// It is related to the "SqlProcedureInfo.SqlFunction" property.
    /// </summary>
    public SqlFunctions SqlFunctions
    {
      get
      {
        UniqueLinkedList<SqlFunction> enumerator = new UniqueLinkedList<SqlFunction>();

        foreach (SqlProcedureInfo sqlProcedureInfo in this)
        {
          // One add per procedure with no null check, as for SqlServiceInfos.
          enumerator.Add(sqlProcedureInfo.SqlFunction);
        }

        return new SqlFunctions(typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// It is related to the "SqlProcedureInfo.StoredProcedureName" property.
    /// </summary>
    public List<string> StoredProcedureNames
    {
      get
      {
        List<string> enumerator = new List<string>();

        foreach (SqlProcedureInfo sqlProcedureInfo in this)
        {
          // Entry i is the i-th procedure's name. Nulls are kept, so the count always equals the
          // list's.
          enumerator.Add(sqlProcedureInfo.StoredProcedureName);
        }

        return enumerator;
      }
    }

    public void SetStoredProcedureNameAcrossList(string value)
    {
      // One buffer holds every rename, and Send runs only after the loop completes. A throwing
      // assignment skips Send. An empty list still calls Send.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (SqlProcedureInfo sqlProcedureInfo in this)
        {
          sqlProcedureInfo.StoredProcedureName = value;
        }
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// <para>The string comparer uses the locale word sort conventions. The comparison is performed on letters and symbols with or without accent or diacritic marks, then on letters with case marks. For example, the Roman characters (A) (b) (a) (B) are sorted as : (a) (A) (b) (B).</para>
    /// <para>The original list is not modified.</para>
    /// </summary>
    /// <example>
    /// The next code snippet sorts the "SqlProcedureInfos" instance named addProductionCounterSqlProcedureInfos.
    /// <code>
    ///   SqlProcedureInfos resultAddProductionCounterSqlProcedureInfos = addProductionCounterSqlProcedureInfos.SortByStoredProcedureName();
    /// </code>
    /// </example>
    public SqlProcedureInfos SortByStoredProcedureName()
    {
      return (SqlProcedureInfos) Sort((sqlProcedureInfo1, sqlProcedureInfo2) =>
      {
        // Current-culture comparison. A null StoredProcedureName sorts first.
        return string.Compare(sqlProcedureInfo1.StoredProcedureName, sqlProcedureInfo2.StoredProcedureName);
      });
    }

    /// <summary>
    /// It is related to the "SqlArgumentInfo.SqlProcedureInfo" property.
    /// </summary>
    public SqlArgumentInfos SqlArgumentInfos
    {
      get
      {
        UniqueLinkedList<SqlArgumentInfo> enumerator = new UniqueLinkedList<SqlArgumentInfo>();

        foreach (SqlProcedureInfo sqlProcedureInfo in this)
        {
          // Walks the SqlArgumentInfo__SqlProcedureInfo links under each procedure node, giving
          // the argument infos whose SqlProcedureInfo is one of these procedures. A procedure
          // without arguments adds nothing.
          foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode sqlArgumentInfoLinkNode in sqlProcedureInfo.Node.Children(typedRuleSet.Structure.SqlArgumentInfo__SqlProcedureInfo))
          {
            enumerator.Add(Ralvivia.TypedRuleSet.SqlArgumentInfo.New(typedRuleSet, sqlArgumentInfoLinkNode));
          }
        }

        return new SqlArgumentInfos(typedRuleSet, enumerator);
      }
    }
  }
}
