using System.Collections.Generic;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
   /// <summary>
   /// Typed list of SqlCallScriptNonQuery items tied to one TypedRuleSet. Getters rebuild on each
   /// read, and setters write through one buffered Send.
   /// </summary>
   public class SqlCallsScriptNonQuery : __TypedRuleSetObjectList<SqlCallScriptNonQuery>
   {
      internal SqlCallsScriptNonQuery(TypedRuleSet typedRuleSet, UniqueLinkedList<SqlCallScriptNonQuery> enumerator)
      : base(typedRuleSet, enumerator)
      {
      }
      internal SqlCallsScriptNonQuery(TypedRuleSet typedRuleSet, List<SqlCallScriptNonQuery> enumerator)
      : base(typedRuleSet, enumerator)
      {
      }
      #region IncomingEvent
      /// <summary>
      /// Gets all <see cref="IncomingEvent"/> associated 
      /// to all <see cref="SqlCallScriptNonQuery"/>es in this list.
      /// Since the same <see cref="IncomingEvent"/> can be found in the list
      /// more than once, no duplicated are contained in the returned
      /// <see cref="IncomingEvents"/>.
      /// </summary>
      public IncomingEvents IncomingEvents
      {
         get
         {
            // Each call's IncomingEvent is wrapped in an IncomingEvents bound to the same rule
            // set.
            UniqueLinkedList<IncomingEvent> incomingEventList = new UniqueLinkedList<IncomingEvent>();
            foreach (SqlCallScriptNonQuery sqlCallScriptNonQuery in this)
               incomingEventList.Add(sqlCallScriptNonQuery.IncomingEvent);
            return new IncomingEvents(typedRuleSet, incomingEventList); 
         }
      }
      #endregion

      #region EvaluationOrder
      /// <summary>
      /// Gets all <see cref="SqlCallScriptNonQuery.EvaluationOrder"/>s associated 
      /// to all <see cref="SqlCallScriptNonQuery"/>es in this list.
      /// </summary>
      public List<int> EvaluationOrders
      {
         get
         {
            // One int per call in list order, so position i is the order of the i-th call.
            List<int> list = new List<int>();
            foreach (SqlCallScriptNonQuery sqlCallScriptNonQuery  in this)
               list.Add(sqlCallScriptNonQuery.EvaluationOrder);
            return list;
         }
      }
      #region SortByEvaluationOrder
            /// <summary>
      /// A delegate that represents the method that compares two <see cref="SqlCallScriptNonQuery">SqlCallScriptNonQueries</see>'
      /// <see cref="SqlCallScriptNonQuery.EvaluationOrder">EvaluationOrder</see>s, used by <see cref="SortByEvaluationOrder"/>.
      /// </summary>
      /// <param name="SqlCallScriptNonQuery1">The first <see cref="SqlCallScriptNonQuery"/>.</param>
      /// <param name="SqlCallScriptNonQuery2">The second <see cref="SqlCallScriptNonQuery"/>.</param>
      /// <returns>
      /// Less than zero (actually -1) if 
      /// <paramref name="SqlCallScriptNonQuery1"/>' 
      /// <see cref="SqlCallScriptNonQuery.EvaluationOrder"/> is less than
      /// <paramref name="SqlCallScriptNonQuery2"/>' 
      /// <see cref="SqlCallScriptNonQuery.EvaluationOrder"/>,
      /// zero if they are equal 
      /// and greater than zero (actually 1) 
      /// if <paramref name="SqlCallScriptNonQuery1"/>' 
      /// <see cref="SqlCallScriptNonQuery.EvaluationOrder"/> is greater than
      /// <paramref name="SqlCallScriptNonQuery2"/>' 
      /// <see cref="SqlCallScriptNonQuery.EvaluationOrder"/>.
      /// </returns>
      /// <seealso cref="SortByEvaluationOrder"/>
      private static System.Comparison<SqlCallScriptNonQuery> SortByEvaluationOrderComparerMethod = delegate(SqlCallScriptNonQuery sqlCallScriptNonQuery1, SqlCallScriptNonQuery sqlCallScriptNonQuery2)
         {
            // Uses CompareTo rather than subtraction, which could overflow for far-apart values.
            // For example, orders 3, 1, 2 sort to 1, 2, 3. Equal orders compare as zero, so their
            // relative order is up to the base Sort.
            return sqlCallScriptNonQuery1.EvaluationOrder.CompareTo(
               sqlCallScriptNonQuery2.EvaluationOrder
               );
         };

      /// <summary>
      /// Sorts the <see cref="SqlCallScriptNonQuery"/>es in this list
      /// by the value that is yielded by its 
      /// <see cref="SqlCallScriptNonQuery.EvaluationOrder">EvaluationOrder</see> property.
      /// </summary>
      /// <returns>
      /// The sorted <see cref="SqlCallsScriptNonQuery"/>.
      /// </returns>
      public SqlCallsScriptNonQuery SortByEvaluationOrder()
      {
         // The cast holds only if the base Sort returns a SqlCallsScriptNonQuery; otherwise it
         // throws InvalidCastException.
         return (SqlCallsScriptNonQuery)Sort(SortByEvaluationOrderComparerMethod);   
      }
      #endregion
      #endregion

      #region SqlServiceInfo
      /// <summary>
      /// Gets all <see cref="SqlCallScriptNonQuery.SqlServiceInfo"/>s associated 
      /// to all <see cref="SqlCallScriptNonQuery"/>es in this list.
      /// </summary>
      public List<string> SqlServiceInfoes
      {
         get
         {
            // Here SqlServiceInfo is a string property, not the SqlServiceInfo object that
            // SqlFunctionInfos gathers. The list holds those strings, null included.
            List<string> list = new List<string>();
            foreach (SqlCallScriptNonQuery sqlCallScriptNonQuery  in this)
               list.Add(sqlCallScriptNonQuery.SqlServiceInfo);
            return list;
         }
      }
      #region SetSqlServiceInfoAcrossList
      /// <summary>
      /// Sets the <see cref="SqlCallScriptNonQuery.SqlServiceInfo"/> of 
      /// all <see cref="SqlCallScriptNonQuery">SqlCallScriptNonQueries</see> in this list.
      /// </summary>
      /// <param name="value">
      /// The <see cref="SqlCallScriptNonQuery.SqlServiceInfo"/> to be set.</param>
      public void SetSqlServiceInfoAcrossList(string value)
      {
         // All calls are set inside one buffer, and Send follows the loop. If a setter throws,
         // Send is skipped and the buffer is disposed by the using block.
         using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
         {
            foreach (SqlCallScriptNonQuery sqlCallScriptNonQuery in this)
               sqlCallScriptNonQuery.SqlServiceInfo = value;
            buffer.Send();
         }
      }
      #endregion
      #region SortBySqlServiceInfo
            /// <summary>
      /// A delegate that represents the method that compares two <see cref="SqlCallScriptNonQuery">SqlCallScriptNonQueries</see>'
      /// <see cref="SqlCallScriptNonQuery.SqlServiceInfo">SqlServiceInfo</see>s, used by <see cref="SortBySqlServiceInfo"/>.
      /// </summary>
      /// <param name="SqlCallScriptNonQuery1">The first <see cref="SqlCallScriptNonQuery"/>.</param>
      /// <param name="SqlCallScriptNonQuery2">The second <see cref="SqlCallScriptNonQuery"/>.</param>
      /// <returns>
      /// Less than zero (actually -1) if 
      /// <paramref name="SqlCallScriptNonQuery1"/>' 
      /// <see cref="SqlCallScriptNonQuery.SqlServiceInfo"/> is less than
      /// <paramref name="SqlCallScriptNonQuery2"/>' 
      /// <see cref="SqlCallScriptNonQuery.SqlServiceInfo"/>,
      /// zero if they are equal 
      /// and greater than zero (actually 1) 
      /// if <paramref name="SqlCallScriptNonQuery1"/>' 
      /// <see cref="SqlCallScriptNonQuery.SqlServiceInfo"/> is greater than
      /// <paramref name="SqlCallScriptNonQuery2"/>' 
      /// <see cref="SqlCallScriptNonQuery.SqlServiceInfo"/>.
      /// </returns>
      /// <seealso cref="SortBySqlServiceInfo"/>
      private static System.Comparison<SqlCallScriptNonQuery> SortBySqlServiceInfoComparerMethod = delegate(SqlCallScriptNonQuery sqlCallScriptNonQuery1, SqlCallScriptNonQuery sqlCallScriptNonQuery2)
         {
            // Current-culture string compare. A null SqlServiceInfo sorts before any text, and two
            // nulls are equal.
            return string.Compare(
               sqlCallScriptNonQuery1.SqlServiceInfo, sqlCallScriptNonQuery2.SqlServiceInfo
               );
         };

      /// <summary>
      /// Sorts the <see cref="SqlCallScriptNonQuery"/>es in this list
      /// by the value that is yielded by its 
      /// <see cref="SqlCallScriptNonQuery.SqlServiceInfo">SqlServiceInfo</see> property.
      /// </summary>
      /// <returns>
      /// The sorted <see cref="SqlCallsScriptNonQuery"/>.
      /// </returns>
      public SqlCallsScriptNonQuery SortBySqlServiceInfo()
      {
         // Cast back to this class; it throws if the base Sort returns another type.
         return (SqlCallsScriptNonQuery)Sort(SortBySqlServiceInfoComparerMethod);   
      }
      #endregion
      #endregion

      #region Condition
      /// <summary>
      /// Gets all <see cref="SqlCallScriptNonQuery.Condition"/>s associated 
      /// to all <see cref="SqlCallScriptNonQuery"/>es in this list.
      /// </summary>
      public List<string> Conditions
      {
         get
         {
            List<string> list = new List<string>();
            // One Condition per call in list order, null kept as null.
            foreach (SqlCallScriptNonQuery sqlCallScriptNonQuery  in this)
               list.Add(sqlCallScriptNonQuery.Condition);
            return list;
         }
      }
      #region SetConditionAcrossList
      /// <summary>
      /// Sets the <see cref="SqlCallScriptNonQuery.Condition"/> of 
      /// all <see cref="SqlCallScriptNonQuery">SqlCallScriptNonQueries</see> in this list.
      /// </summary>
      /// <param name="value">
      /// The <see cref="SqlCallScriptNonQuery.Condition"/> to be set.</param>
      public void SetConditionAcrossList(string value)
      {
         // A null value is written to every call as it is. One Send covers the whole list, and an
         // empty list sends nothing.
         using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
         {
            foreach (SqlCallScriptNonQuery sqlCallScriptNonQuery in this)
               sqlCallScriptNonQuery.Condition = value;
            buffer.Send();
         }
      }
      #endregion
      #region SortByCondition
            /// <summary>
      /// A delegate that represents the method that compares two <see cref="SqlCallScriptNonQuery">SqlCallScriptNonQueries</see>'
      /// <see cref="SqlCallScriptNonQuery.Condition">Condition</see>s, used by <see cref="SortByCondition"/>.
      /// </summary>
      /// <param name="SqlCallScriptNonQuery1">The first <see cref="SqlCallScriptNonQuery"/>.</param>
      /// <param name="SqlCallScriptNonQuery2">The second <see cref="SqlCallScriptNonQuery"/>.</param>
      /// <returns>
      /// Less than zero (actually -1) if 
      /// <paramref name="SqlCallScriptNonQuery1"/>' 
      /// <see cref="SqlCallScriptNonQuery.Condition"/> is less than
      /// <paramref name="SqlCallScriptNonQuery2"/>' 
      /// <see cref="SqlCallScriptNonQuery.Condition"/>,
      /// zero if they are equal 
      /// and greater than zero (actually 1) 
      /// if <paramref name="SqlCallScriptNonQuery1"/>' 
      /// <see cref="SqlCallScriptNonQuery.Condition"/> is greater than
      /// <paramref name="SqlCallScriptNonQuery2"/>' 
      /// <see cref="SqlCallScriptNonQuery.Condition"/>.
      /// </returns>
      /// <seealso cref="SortByCondition"/>
      private static System.Comparison<SqlCallScriptNonQuery> SortByConditionComparerMethod = delegate(SqlCallScriptNonQuery sqlCallScriptNonQuery1, SqlCallScriptNonQuery sqlCallScriptNonQuery2)
         {
            // Conditions are ordered as text under the current culture, not by meaning. Null sorts
            // first.
            return string.Compare(
               sqlCallScriptNonQuery1.Condition, sqlCallScriptNonQuery2.Condition
               );
         };

      /// <summary>
      /// Sorts the <see cref="SqlCallScriptNonQuery"/>es in this list
      /// by the value that is yielded by its 
      /// <see cref="SqlCallScriptNonQuery.Condition">Condition</see> property.
      /// </summary>
      /// <returns>
      /// The sorted <see cref="SqlCallsScriptNonQuery"/>.
      /// </returns>
      public SqlCallsScriptNonQuery SortByCondition()
      {
         // The cast holds only if the base Sort returns this class.
         return (SqlCallsScriptNonQuery)Sort(SortByConditionComparerMethod);   
      }
      #endregion
      #endregion

      #region BreaksIfConditionIsTrue
      /// <summary>
      /// Gets all <see cref="SqlCallScriptNonQuery.BreaksIfConditionIsTrue"/>s associated 
      /// to all <see cref="SqlCallScriptNonQuery"/>es in this list.
      /// </summary>
      public List<bool> BreaksIfConditionIsTrues
      {
         get
         {
            List<bool> list = new List<bool>();
            // One flag per call in list order; there is no sort for this flag.
            foreach (SqlCallScriptNonQuery sqlCallScriptNonQuery  in this)
               list.Add(sqlCallScriptNonQuery.BreaksIfConditionIsTrue);
            return list;
         }
      }
      #region SetBreaksIfConditionIsTrueAcrossList
      /// <summary>
      /// Sets the <see cref="SqlCallScriptNonQuery.BreaksIfConditionIsTrue"/> of 
      /// all <see cref="SqlCallScriptNonQuery">SqlCallScriptNonQueries</see> in this list.
      /// </summary>
      /// <param name="value">
      /// The <see cref="SqlCallScriptNonQuery.BreaksIfConditionIsTrue"/> to be set.</param>
      public void SetBreaksIfConditionIsTrueAcrossList(bool value)
      {
         // The flag is set on every call and sent once. A failing setter skips Send.
         using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
         {
            foreach (SqlCallScriptNonQuery sqlCallScriptNonQuery in this)
               sqlCallScriptNonQuery.BreaksIfConditionIsTrue = value;
            buffer.Send();
         }
      }
      #endregion
      #endregion

      #region Description
      /// <summary>
      /// Gets all <see cref="SqlCallScriptNonQuery.Description"/>s associated 
      /// to all <see cref="SqlCallScriptNonQuery"/>es in this list.
      /// </summary>
      public List<string> Descriptions
      {
         get
         {
            List<string> list = new List<string>();
            // One Description per call, with repeats and nulls kept.
            foreach (SqlCallScriptNonQuery sqlCallScriptNonQuery  in this)
               list.Add(sqlCallScriptNonQuery.Description);
            return list;
         }
      }
      #region SetDescriptionAcrossList
      /// <summary>
      /// Sets the <see cref="SqlCallScriptNonQuery.Description"/> of 
      /// all <see cref="SqlCallScriptNonQuery">SqlCallScriptNonQueries</see> in this list.
      /// </summary>
      /// <param name="value">
      /// The <see cref="SqlCallScriptNonQuery.Description"/> to be set.</param>
      public void SetDescriptionAcrossList(string value)
      {
         // Same buffered pattern: set all, then a single Send.
         using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
         {
            foreach (SqlCallScriptNonQuery sqlCallScriptNonQuery in this)
               sqlCallScriptNonQuery.Description = value;
            buffer.Send();
         }
      }
      #endregion
      #region SortByDescription
            /// <summary>
      /// A delegate that represents the method that compares two <see cref="SqlCallScriptNonQuery">SqlCallScriptNonQueries</see>'
      /// <see cref="SqlCallScriptNonQuery.Description">Description</see>s, used by <see cref="SortByDescription"/>.
      /// </summary>
      /// <param name="SqlCallScriptNonQuery1">The first <see cref="SqlCallScriptNonQuery"/>.</param>
      /// <param name="SqlCallScriptNonQuery2">The second <see cref="SqlCallScriptNonQuery"/>.</param>
      /// <returns>
      /// Less than zero (actually -1) if 
      /// <paramref name="SqlCallScriptNonQuery1"/>' 
      /// <see cref="SqlCallScriptNonQuery.Description"/> is less than
      /// <paramref name="SqlCallScriptNonQuery2"/>' 
      /// <see cref="SqlCallScriptNonQuery.Description"/>,
      /// zero if they are equal 
      /// and greater than zero (actually 1) 
      /// if <paramref name="SqlCallScriptNonQuery1"/>' 
      /// <see cref="SqlCallScriptNonQuery.Description"/> is greater than
      /// <paramref name="SqlCallScriptNonQuery2"/>' 
      /// <see cref="SqlCallScriptNonQuery.Description"/>.
      /// </returns>
      /// <seealso cref="SortByDescription"/>
      private static System.Comparison<SqlCallScriptNonQuery> SortByDescriptionComparerMethod = delegate(SqlCallScriptNonQuery sqlCallScriptNonQuery1, SqlCallScriptNonQuery sqlCallScriptNonQuery2)
         {
            // Culture-sensitive and null-first, like the other string sorts here.
            return string.Compare(
               sqlCallScriptNonQuery1.Description, sqlCallScriptNonQuery2.Description
               );
         };

      /// <summary>
      /// Sorts the <see cref="SqlCallScriptNonQuery"/>es in this list
      /// by the value that is yielded by its 
      /// <see cref="SqlCallScriptNonQuery.Description">Description</see> property.
      /// </summary>
      /// <returns>
      /// The sorted <see cref="SqlCallsScriptNonQuery"/>.
      /// </returns>
      public SqlCallsScriptNonQuery SortByDescription()
      {
         // Cast back to SqlCallsScriptNonQuery; it throws if the base Sort returns another type.
         return (SqlCallsScriptNonQuery)Sort(SortByDescriptionComparerMethod);   
      }
      #endregion
      #endregion

      #region ExternalFunction
      /// <summary>
      /// Gets all <see cref="ExternalFunction"/> associated 
      /// to all <see cref="SqlCallScriptNonQuery"/>es in this list.
      /// </summary>
      public ExternalFunctions ExternalFunctions
      {
         get
         {
            // Each call's ExternalFunction is added with no null check and wrapped with the same
            // rule set.
            UniqueLinkedList<ExternalFunction> externalFunctionList = new UniqueLinkedList<ExternalFunction>();
            foreach (SqlCallScriptNonQuery sqlCallScriptNonQuery in this)
            {
               ExternalFunction externalFunction = sqlCallScriptNonQuery.ExternalFunction;
               externalFunctionList.Add (externalFunction);
            }
            return new ExternalFunctions(typedRuleSet, externalFunctionList);   
         }
      }
      #endregion

      #region DataProcessingLocation
      /// <summary>
      /// Gets all <see cref="DataProcessingLocation"/> associated 
      /// to all <see cref="SqlCallScriptNonQuery"/>es in this list.
      /// </summary>
      public DataProcessingLocations DataProcessingLocations
      {
         get
         {
            // Same as ExternalFunctions, but taking each call's DataProcessingLocation.
            UniqueLinkedList<DataProcessingLocation> dataProcessingLocationList = new UniqueLinkedList<DataProcessingLocation>();
            foreach (SqlCallScriptNonQuery sqlCallScriptNonQuery in this)
            {
               DataProcessingLocation dataProcessingLocation = sqlCallScriptNonQuery.DataProcessingLocation;
               dataProcessingLocationList.Add (dataProcessingLocation);
            }
            return new DataProcessingLocations(typedRuleSet, dataProcessingLocationList);   
         }
      }
      #endregion
   }
}
