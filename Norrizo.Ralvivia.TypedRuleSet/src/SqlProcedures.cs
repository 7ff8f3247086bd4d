/*
 * Holds a list of SqlProcedure wrappers and projects their properties across the whole list. Most
 * projections run one pass over the items. Bulk setters route every write through one
 * TypedRuleSetBuffer that is sent once, and the sorts reorder this list in place.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class SqlProcedures : __TypedRuleSetObjectList<SqlProcedure>
	{
		internal SqlProcedures(TypedRuleSet typedRuleSet, UniqueLinkedList<SqlProcedure> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}

		internal SqlProcedures(TypedRuleSet typedRuleSet, List<SqlProcedure> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}

		/// <summary>
		/// Related objects are gathered into a UniqueLinkedList, while the string projections below
		/// use a plain List with one entry per procedure in list order.
		/// </summary>
		public ExternalServiceBases ExternalServiceBases { get { UniqueLinkedList<ExternalServiceBase> returnValue = new UniqueLinkedList<ExternalServiceBase>(); foreach (SqlProcedure sqlProcedure in this) { returnValue.Add(sqlProcedure.ExternalServiceBase); } return new ExternalServiceBases(typedRuleSet, returnValue); } }
		public List<string> Names { get { List<string> returnValue = new List<string>(); foreach (SqlProcedure sqlProcedure in this) { returnValue.Add(sqlProcedure.Name); } return returnValue; } }

		/// <summary>
		/// Sort reorders this list and returns the same instance, so the cast back to SqlProcedures
		/// holds. string.Compare is culture-sensitive and orders a null name before any non-null
		/// one.
		/// </summary>
		public SqlProcedures SortByName() { return (SqlProcedures)Sort((SqlProcedure sqlProcedure1, SqlProcedure sqlProcedure2) => string.Compare(sqlProcedure1.Name, sqlProcedure2.Name)); }

		public List<string> StoredProcedureNames { get { List<string> returnValue = new List<string>(); foreach (SqlProcedure sqlProcedure in this) { returnValue.Add(sqlProcedure.StoredProcedureName); } return returnValue; } }

		/// <summary>
		/// All setters run inside one buffer and Send runs only after the loop. If a setter throws,
		/// Send is skipped and the buffer is only disposed.
		/// </summary>
		public void SetStoredProcedureNameAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (SqlProcedure sqlProcedure in this)
				{
					sqlProcedure.StoredProcedureName = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		public SqlProcedures SortByStoredProcedureName() { return (SqlProcedures)Sort((SqlProcedure sqlProcedure1, SqlProcedure sqlProcedure2) => string.Compare(sqlProcedure1.StoredProcedureName, sqlProcedure2.StoredProcedureName)); }
		public Kinds SourceKinds { get { UniqueLinkedList<Kind> returnValue = new UniqueLinkedList<Kind>(); foreach (SqlProcedure sqlProcedure in this) { Kind kind = sqlProcedure.SourceKind; returnValue.Add(kind); } return new Kinds(typedRuleSet, returnValue); } }
		/// <summary>
		/// Flattens the SqlArgument children of every procedure, in procedure order and then child
		/// order.
		/// </summary>
		public SqlArguments SqlArguments { get { UniqueLinkedList<SqlArgument> uniqueLinkedList = new UniqueLinkedList<SqlArgument>(); foreach (SqlProcedure sqlProcedure in this) { foreach (TreeNode sqlArgumentTreeNode in sqlProcedure.Node.Children(typedRuleSet.Structure.SqlArgument)) { uniqueLinkedList.Add(SqlArgument.New(typedRuleSet, sqlArgumentTreeNode)); } } return new SqlArguments(typedRuleSet, uniqueLinkedList); } }
	}
}
