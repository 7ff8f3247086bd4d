/*
 * A typed list of SqlScriptNonQuery objects in one TypedRuleSet. It mirrors the SqlScripts list
 * with name and formula projections, a buffered bulk formula setter, sorts, service bases and
 * source kinds. It also gathers each script's optional SqlFunctionNonQuery heap child. All
 * projections walk the list in order and wrap gathered objects in typed lists tied to the same
 * rule set.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class SqlScriptsNonQuery: __TypedRuleSetObjectList<SqlScriptNonQuery>
	{
		internal SqlScriptsNonQuery(TypedRuleSet typedRuleSet, UniqueLinkedList<SqlScriptNonQuery> enumerator) : base(typedRuleSet, enumerator) {}
		internal SqlScriptsNonQuery(TypedRuleSet typedRuleSet, List<SqlScriptNonQuery> enumerator) : base(typedRuleSet, enumerator) {}
		public ExternalServiceBases ExternalServiceBases
		{
			get
			{
				// References are read straight from each item and added without filtering nulls.
				UniqueLinkedList<ExternalServiceBase> externalServiceBases = new UniqueLinkedList<ExternalServiceBase>();
				foreach (var sqlScriptNonQuery in this)
					externalServiceBases.Add(sqlScriptNonQuery.ExternalServiceBase);
				return new ExternalServiceBases(typedRuleSet, externalServiceBases);
			}
		}
		public List<string> Names
		{
			get
			{
				List<string> names = new List<string>();
				foreach (var sqlScriptNonQuery in this)
					names.Add(sqlScriptNonQuery.Name);
				return names;
			}
		}
		/// <summary>
		/// Name and formula sorts both use culture-aware string.Compare, with null ordered first,
		/// and cast the base Sort result back to SqlScriptsNonQuery.
		/// </summary>
		private static Comparison<SqlScriptNonQuery> nameComparison1 = (SqlScriptNonQuery sqlScriptNonQuery1, SqlScriptNonQuery sqlScriptNonQuery2) => string.Compare(sqlScriptNonQuery1.Name, sqlScriptNonQuery2.Name);
		public SqlScriptsNonQuery SortByName()
		{
			return (SqlScriptsNonQuery) Sort(nameComparison1);
		}
		public List<string> Formulas
		{
			get
			{
				List<string> formulas = new List<string>();
				foreach (var sqlScriptNonQuery in this)
					formulas.Add(sqlScriptNonQuery.Formula);
				return formulas;
			}
		}
		public void SetFormulaAcrossList(string value)
		{
			// Batches every formula write in one TypedRuleSetBuffer. Send is skipped if any write
			// throws.
			using (TypedRuleSetBuffer to = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var sqlScriptNonQuery in this)
					sqlScriptNonQuery.Formula = value;
				to.Send();
			}
		}
		private static Comparison<SqlScriptNonQuery> formulaComparison2 = (SqlScriptNonQuery sqlScriptNonQuery1, SqlScriptNonQuery sqlScriptNonQuery2) => string.Compare(sqlScriptNonQuery1.Formula, sqlScriptNonQuery2.Formula);
		public SqlScriptsNonQuery SortByFormula()
		{
			return (SqlScriptsNonQuery) Sort(formulaComparison2);
		}
		public Kinds SourceKinds
		{
			get
			{
				// One SourceKind per script is added to the UniqueLinkedList backing the returned
				// Kinds.
				UniqueLinkedList<Kind> kinds = new UniqueLinkedList<Kind>();
				Kind kind;
				foreach (var sqlScriptNonQuery in this)
				{
					kind = sqlScriptNonQuery.SourceKind;
					kinds.Add(kind);
				}
				return new Kinds(typedRuleSet, kinds);
			}
		}
		public SqlFunctionsNonQuery SqlFunctionsNonQuery
		{
			get
			{
				// Unlike the reference projections, this reads a heap child and skips scripts
				// without one. Five scripts of which two have a SqlFunctionNonQuery child yield
				// two entries.
				UniqueLinkedList<SqlFunctionNonQuery> sqlFunctionsNonQuery = new UniqueLinkedList<SqlFunctionNonQuery>();
				HeapNode heapNode;
				foreach (var sqlScriptNonQuery in this)
				{
					heapNode = sqlScriptNonQuery.Node.Child(typedRuleSet.Structure.SqlFunctionNonQuery);
					if (heapNode != null)
						sqlFunctionsNonQuery.Add(SqlFunctionNonQuery.New(typedRuleSet, heapNode));
				}
				return new SqlFunctionsNonQuery(typedRuleSet, sqlFunctionsNonQuery);
			}
		}
	}
}
