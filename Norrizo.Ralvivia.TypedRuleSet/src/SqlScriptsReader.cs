/*
 * Treats the SqlScriptReader objects of one TypedRuleSet as a single unit. Each property walks the
 * items in order and either gathers one value per item into a plain list, or wraps related objects
 * (service bases, source kinds, child readers) in a new typed list bound to the same rule set.
 * Formula can also be set on every item at once. Sorting passes a static comparison on Name or
 * Formula to the base Sort.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
	using System;
	
	using System.Collections.Generic;
	using Norrizo.Ralvivia.WritableNodeSet;
	using Norrizo.Ralvivia.Expression;
	
	
	
	public partial class SqlScriptsReader: __TypedRuleSetObjectList<SqlScriptReader>
	{
		internal SqlScriptsReader(TypedRuleSet typedRuleSet, Norrizo.Tools.Common.UniqueLinkedList<SqlScriptReader> enumerator)
		: base(typedRuleSet, enumerator)
		{
		}
		internal SqlScriptsReader(TypedRuleSet typedRuleSet, List<SqlScriptReader> enumerator)
		: base(typedRuleSet, enumerator)
		{
		}
		
		public ExternalServiceBases ExternalServiceBases
		{
			get
			{
				var result = new Norrizo.Tools.Common.UniqueLinkedList<ExternalServiceBase>();
				foreach(var item in this)
				{
					result.Add(item.ExternalServiceBase);
				}
				return new ExternalServiceBases(this.typedRuleSet, result);
			}
		}
		
		/// <summary>
		/// Holds one entry per item in list order, so two scripts with the same name give two equal
		/// entries, and null names stay in place.
		/// </summary>
		public List<string> Names
		{
			get
			{
				var result = new List<string>();
				foreach(var item in this)
				{
					result.Add(item.Name);
				}
				return result;
			}
		}
		
		/// <summary>
		/// string.Compare uses the current culture and orders a null Name before any non-null one.
		/// The comparison is static and shared by every instance.
		/// </summary>
		static Comparison<SqlScriptReader> fun_SortByName = (sqlScriptReader1, sqlScriptReader2) =>
			string.Compare(
				sqlScriptReader1.Name,
				sqlScriptReader2.Name);
		
		public SqlScriptsReader SortByName()
		{
			return (SqlScriptsReader)Sort(fun_SortByName);
		}
		
		public List<string> Formulas
		{
			get
			{
				var result = new List<string>();
				foreach(var item in this)
				{
					result.Add(item.Formula);
				}
				return result;
			}
		}
		
		public void SetFormulaAcrossList(string value)
		{
			using(var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(var item in this)
				{
					item.Formula = value;
				}
				buffer.Send();
			}
		}
		
		static Comparison<SqlScriptReader> fun_SortByFormula = (sqlScriptReader1, sqlScriptReader2) =>
			string.Compare(
				sqlScriptReader1.Formula,
				sqlScriptReader2.Formula);
		
		public SqlScriptsReader SortByFormula()
		{
			return (SqlScriptsReader)Sort(fun_SortByFormula);
		}
		
		public Kinds SourceKinds
		{
			get
			{
				var result = new Norrizo.Tools.Common.UniqueLinkedList<Kind>();
				Kind _kind;
				
				foreach(var item in this)
				{
					_kind = item.SourceKind;
					result.Add(_kind);
				}
				return new Kinds(this.typedRuleSet, result);
			}
		}
		
		public SqlFunctionsReader SqlFunctionsReader
		{
			get
			{
				var result = new Norrizo.Tools.Common.UniqueLinkedList<SqlFunctionReader>();
				HeapNode _child;
				
				foreach(var item in this)
				{
					// A single child node is fetched per item. Items where it is null add nothing,
					// so the result may be shorter than this list.
					_child = item.Node.Child(this.typedRuleSet.Structure.SqlFunctionReader);
					if((Node)_child != (Node)null)
					{
						result.Add(SqlFunctionReader.New(this.typedRuleSet, _child));
					}
				}
				return new SqlFunctionsReader(this.typedRuleSet, result);
			}
		}
		
	}
}
