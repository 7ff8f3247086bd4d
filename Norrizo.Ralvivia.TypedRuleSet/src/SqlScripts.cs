/*
 * A typed list of SqlScript objects in one TypedRuleSet. It projects names, formulas, external
 * service bases and source kinds item by item in list order. It can also set one formula on all
 * items under a single buffer, and sort by name or formula with shared static comparisons that are
 * handed to the base Sort and cast back to SqlScripts.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class SqlScripts: __TypedRuleSetObjectList<SqlScript>
	{
		internal SqlScripts(TypedRuleSet typedRuleSet, UniqueLinkedList<SqlScript> enumerator) : base(typedRuleSet, enumerator) {}
		internal SqlScripts(TypedRuleSet typedRuleSet, List<SqlScript> enumerator) : base(typedRuleSet, enumerator) {}
		public ExternalServiceBases ExternalServiceBases
		{
			get
			{
				// Each script's ExternalServiceBase is added with no null check before the list is
				// wrapped in ExternalServiceBases.
				UniqueLinkedList<ExternalServiceBase> externalServiceBases = new UniqueLinkedList<ExternalServiceBase>();
				foreach (var sqlScript in this)
					externalServiceBases.Add(sqlScript.ExternalServiceBase);
				return new ExternalServiceBases(typedRuleSet, externalServiceBases);
			}
		}
		public List<string> Names
		{
			get
			{
				List<string> names = new List<string>();
				foreach (var sqlScript in this)
					names.Add(sqlScript.Name);
				return names;
			}
		}
		/// <summary>
		/// Ordering uses string.Compare, which is culture-sensitive and places a null Name before
		/// any text.
		/// </summary>
		private static Comparison<SqlScript> nameComparison1 = (SqlScript sqlScript1, SqlScript sqlScript2) => string.Compare(sqlScript1.Name, sqlScript2.Name);
		public SqlScripts SortByName()
		{
			return (SqlScripts) Sort(nameComparison1);
		}
		public List<string> Formulas
		{
			get
			{
				List<string> formulas = new List<string>();
				foreach (var sqlScript in this)
					formulas.Add(sqlScript.Formula);
				return formulas;
			}
		}
		public void SetFormulaAcrossList(string value)
		{
			// Send runs after the last assignment and before the buffer is disposed. An exception
			// inside the loop leaves Send uncalled.
			using (TypedRuleSetBuffer to = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var sqlScript in this)
					sqlScript.Formula = value;
				to.Send();
			}
		}
		private static Comparison<SqlScript> formulaComparison2 = (SqlScript sqlScript1, SqlScript sqlScript2) => string.Compare(sqlScript1.Formula, sqlScript2.Formula);
		public SqlScripts SortByFormula()
		{
			return (SqlScripts) Sort(formulaComparison2);
		}
		public Kinds SourceKinds
		{
			get
			{
				// Source kinds are collected one per script into a UniqueLinkedList that becomes a
				// Kinds list for the same rule set.
				UniqueLinkedList<Kind> kinds = new UniqueLinkedList<Kind>();
				Kind kind;
				foreach (var sqlScript in this)
				{
					kind = sqlScript.SourceKind;
					kinds.Add(kind);
				}
				return new Kinds(typedRuleSet, kinds);
			}
		}
	}
}
