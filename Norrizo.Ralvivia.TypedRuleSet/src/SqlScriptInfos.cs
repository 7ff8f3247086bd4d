/*
 * A typed list of SqlScriptInfo objects in one TypedRuleSet. It projects each item's service info,
 * SQL function and formula in list order. Formulas can be overwritten on every item in one
 * buffered batch, or the list can be sorted by formula through the base Sort.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class SqlScriptInfos: __TypedRuleSetObjectList<SqlScriptInfo>
	{
		internal SqlScriptInfos(TypedRuleSet typedRuleSet, UniqueLinkedList<SqlScriptInfo> enumerator) : base(typedRuleSet, enumerator) {}
		internal SqlScriptInfos(TypedRuleSet typedRuleSet, List<SqlScriptInfo> enumerator) : base(typedRuleSet, enumerator) {}
		public SqlServiceInfos SqlServiceInfos
		{
			get
			{
				// The service infos and functions are read as single references per item and added
				// without null checks.
				UniqueLinkedList<SqlServiceInfo> sqlServiceInfos = new UniqueLinkedList<SqlServiceInfo>();
				foreach (var sqlScriptInfo in this)
					sqlServiceInfos.Add(sqlScriptInfo.SqlServiceInfo);
				return new SqlServiceInfos(typedRuleSet, sqlServiceInfos);
			}
		}
		public SqlFunctions SqlFunctions
		{
			get
			{
				UniqueLinkedList<SqlFunction> sqlFunctions = new UniqueLinkedList<SqlFunction>();
				foreach (var sqlScriptInfo in this)
					sqlFunctions.Add(sqlScriptInfo.SqlFunction);
				return new SqlFunctions(typedRuleSet, sqlFunctions);
			}
		}
		public List<string> Formulas
		{
			get
			{
				List<string> formulas = new List<string>();
				foreach (var sqlScriptInfo in this)
					formulas.Add(sqlScriptInfo.Formula);
				return formulas;
			}
		}
		public void SetFormulaAcrossList(string value)
		{
			// All formula assignments go through one TypedRuleSetBuffer. Send is reached only if
			// every assignment succeeds.
			using (TypedRuleSetBuffer to = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var sqlScriptInfo in this)
					sqlScriptInfo.Formula = value;
				to.Send();
			}
		}
		/// <summary>
		/// The culture-aware string.Compare puts items with a null Formula first.
		/// </summary>
		private static Comparison<SqlScriptInfo> formulaComparison1 = (SqlScriptInfo sqlScriptInfo1, SqlScriptInfo sqlScriptInfo2) => string.Compare(sqlScriptInfo1.Formula, sqlScriptInfo2.Formula);
		public SqlScriptInfos SortByFormula()
		{
			return (SqlScriptInfos) Sort(formulaComparison1);
		}
	}
}
