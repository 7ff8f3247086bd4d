using System.Collections.Generic;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
   /// <summary>
   /// Typed list of SqlFunctionInfo items tied to one TypedRuleSet. Both getters rebuild their
   /// result on each read, in list order.
   /// </summary>
   public class SqlFunctionInfos : __TypedRuleSetObjectList<SqlFunctionInfo>
   {
      internal SqlFunctionInfos(TypedRuleSet typedRuleSet, UniqueLinkedList<SqlFunctionInfo> enumerator)
      : base(typedRuleSet, enumerator)
      {
      }
      internal SqlFunctionInfos(TypedRuleSet typedRuleSet, List<SqlFunctionInfo> enumerator)
      : base(typedRuleSet, enumerator)
      {
      }
      #region SqlServiceInfo
      /// <summary>
      /// Gets all <see cref="SqlServiceInfo"/> associated 
      /// to all <see cref="SqlFunctionInfo"/>es in this list.
      /// Since the same <see cref="SqlServiceInfo"/> can be found in the list
      /// more than once, no duplicated are contained in the returned
      /// <see cref="SqlServiceInfos"/>.
      /// </summary>
      public SqlServiceInfos SqlServiceInfos
      {
         get
         {
            // The service infos are wrapped in a SqlServiceInfos bound to the same rule set. An
            // empty list gives an empty one.
            UniqueLinkedList<SqlServiceInfo> sqlServiceInfoList = new UniqueLinkedList<SqlServiceInfo>();
            foreach (SqlFunctionInfo sqlFunctionInfo in this)
               sqlServiceInfoList.Add(sqlFunctionInfo.SqlServiceInfo);
            return new SqlServiceInfos(typedRuleSet, sqlServiceInfoList); 
         }
      }
      #endregion

      #region SqlFunction
      /// <summary>
      /// Gets all <see cref="SqlFunction"/> associated 
      /// to all <see cref="SqlFunctionInfo"/>es in this list.
      /// Since the same <see cref="SqlFunction"/> can be found in the list
      /// more than once, no duplicated are contained in the returned
      /// <see cref="SqlFunctions"/>.
      /// </summary>
      public SqlFunctions SqlFunctions
      {
         get
         {
            // Same as SqlServiceInfos, but taking each item's SqlFunction.
            UniqueLinkedList<SqlFunction> sqlFunctionList = new UniqueLinkedList<SqlFunction>();
            foreach (SqlFunctionInfo sqlFunctionInfo in this)
               sqlFunctionList.Add(sqlFunctionInfo.SqlFunction);
            return new SqlFunctions(typedRuleSet, sqlFunctionList); 
         }
      }
      #endregion
   }
}
