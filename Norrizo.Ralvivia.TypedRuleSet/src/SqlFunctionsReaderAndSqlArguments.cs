using System.Collections.Generic;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Tools;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>  A list of the SqlScripts that an SqlFunction contributes to X-SQL for.</summary>
	/// <remarks>Audit: Dseta.Interpreters.Parser.Implementation.Generator.</remarks>
	public class SqlFunctionsReader: __TypedRuleSetObjectList<SqlFunctionReader>
	{
		/// <summary>Create a new (empty) SqlFunctoins instance that is wrapping a List of same type.</summary>
		/// <remarks>Audit: Dseta.Interpreters.Parser.Implementation.Generator.</remarks>
		/// <paramname="typedRuleSet">Which typed RuleSet the enumeration is for.</param>
		/// <paramname="enumerator">The generic List<SqlFunction> that is to be wrapped.</param>
		internal SqlFunctionsReader(TypedRuleSet typedRuleSet, System.Collections.Generic.List<SqlFunctionReader> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}

		/// <summary>Create a new (empty) SqlFunctoins instance that is wrapping a UniqueList of same type.</summary>
		/// <remarks>Audit: Dseta.Interpreters.Parser.Implementation.Generator.</remarks>
		/// <paramname="typedRuleSet">Which typed RuleSet the enumeration is for.</param>
		/// <paramname="enumerator">The generic List<SqlFunction> that is to be wrapped.</param>
		internal SqlFunctionsReader(TypedRuleSet typedRuleSet, UniqueLinkedList<SqlFunctionReader> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}

		/// <summary>Enumerate the Contributor of each function in this instance.</summary>
		/// <remarks>Audit: No Audit.</remarks>
		/// <value>An enumeration of the Contributors of the functions in this instance, in this list's order.</value>
		public IEnumerable<__TypedRuleSetObject> Contributors
		{
			// This is an iterator, so nothing is read until the result is enumerated. It reflects
			// the list as it is at that moment.
			get
			{
				foreach (var sqlFunction in this)
				{
					// One entry is produced per function, with no filtering by type. A null
					// Contributor is passed through unchanged.
					yield return sqlFunction.Contributor;
				}
			}
		}

		/// <summary>Return the SqlScripts that have a contribution relationship with this list of Functions.</summary>
		/// <remarks>Audit: No Audit.</remarks>
		/// <value>A <see cref="Norrizo.Dseta.TypedRuleSet.SqlScripts"/> containing the SqlScripts that are Sources for this.</value>
		public SqlScriptsReader SqlScriptsReaderContributors
		{
			get
			{
				var result = new UniqueLinkedList<SqlScriptReader>();

				foreach (var fun in this)
				{
					// The `is` test skips contributors of any other type and also skips a null
					// Contributor. The result holds only script contributors, in this list's
					// order.
					if (fun.Contributor is SqlScriptReader)
					{
						result.Add((SqlScriptReader)fun.Contributor);
					}
				}

				// An empty list, or one with no script contributors, gives an empty reader rather
				// than null.
				return new SqlScriptsReader(typedRuleSet, result);
			}
		}

		/// <summary>Return the SqlProcedures that have a contribution relationship with this list of Functions.</summary>
		/// <remarks>Audit: No Audit.</remarks>
		/// <value>A <see cref="Norrizo.Dseta.TypedRuleSet.SqlProcedures"/> containing the SqlProcedures that are both targets and sources for this.</value>
		public SqlProceduresReader SqlProceduresReaderContributors
		{
			get
			{
				var result = new UniqueLinkedList<SqlProcedureReader>();

				foreach (var fun in this)
				{
					// As with scripts, only procedure contributors pass, and a null Contributor is
					// skipped.
					if (fun.Contributor is SqlProcedureReader)
					{
						result.Add((SqlProcedureReader)fun.Contributor);
					}
				}

				return new SqlProceduresReader(typedRuleSet, result);
			}
		}

		/// <summary>Return the TreeKind(s) defined for these Sql-Functions that provide a Target-Tree-Kind.</summary>
		/// <remarks>Audit: No Audit.</remarks>
		/// <value>A <see cref="Norrizo.Dseta.TypedRuleSet.TreeKinds"/> containing all the Tree-Kinds defined by these Sql-Functions.</value>
		public TreeKinds TargetTreeKinds
		{
			get
			{
				var treeKinds = new UniqueLinkedList<TreeKind>();

				foreach (var function in this)
				{
					// TargetTreeKind is added only when the function provides one.
					var result = function.TargetTreeKind;

					if (result != null)
						treeKinds.Add(result);
				}

				return new TreeKinds(typedRuleSet, treeKinds);
			}
		}
	}

	/// <summary>  A list of the SqlArguments that a SqlProcedure has.</summary>
	/// <remarks>Audit: Dseta.Interpreters.Parser.Implementation.Generator.</remarks>
	public class SqlArguments: __TypedRuleSetObjectList<SqlArgument>
	{
		/// <summary>Create a new (empty) SqlFunctoins instance that is wrapping a List of same type.</summary>
		/// <remarks>Audit: Dseta.Interpreters.Parser.Implementation.Generator.</remarks>
		/// <paramname="typedRuleSet">Which typed RuleSet the enumeration is for.</param>
		/// <paramname="enumerator">The generic List<SqlFunction> that is to be wrapped.</param>
		internal SqlArguments(TypedRuleSet typedRuleSet, System.Collections.Generic.List<SqlArgument> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}

		/// <summary>Create a new (empty) SqlFunctoins instance that is wrapping a UniqueList of same type.</summary>
		/// <remarks>Audit: Dseta.Interpreters.Parser.Implementation.Generator.</remarks>
		/// <paramname="typedRuleSet">Which typed RuleSet the enumeration is for.</param>
		/// <paramname="enumerator">The generic List<SqlFunction> that is to be wrapped.</param>
		internal SqlArguments(TypedRuleSet typedRuleSet, UniqueLinkedList<SqlArgument> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}

		/// <summary>Return the SqlProcedures that own Arguments in this list.</summary>
		/// <remarks>Audit: No Audit.</remarks>
		/// <value>A <see cref="Norrizo.Dseta.TypedRuleSet.SqlProcedures"/> containing the SqlProcedures that are the owners for this list.  Not necessarily distinct!</value>
		public SqlProcedures SqlProcedures
		{
			get
			{
				var procedures = new UniqueLinkedList<SqlProcedure>();

				foreach (var argument in this)
				{
					// Arguments are added in this list's order, one Add per argument. Several
					// arguments of the same procedure each add that procedure.
					procedures.Add(argument.SqlProcedure);
				}

				return new SqlProcedures(typedRuleSet, procedures);
			}
		}

		/// <summary>Produce a list of Names for this list of Arguments, in this list's order.</summary>
		/// <remarks>Audit: No Audit.</remarks>
		/// <value>Returns a List<string> containing either the names or the SqlParameterNames for this list of Arguments, in this list's order.</value>
		public List<string> Names
		{
			get
			{
				// The capacity is preset to Count because exactly one name is added per argument.
				// Null names are kept, so the positions line up with this list.
				var result = new List<string>(Count);

				foreach (var argument in this)
				{
					result.Add(argument.Name);
				}

				return result;
			}
		}

		/// <summary>Sort the arguments within this list (by name) alphabetically. Don't call more than once per instance.</summary>
		/// <remarks>Audit: No Audit.</remarks>
		/// <returns>Returns a sorted copy of the current instance.</returns>
		public SqlArguments SortByName()
		{
			// string.Compare is culture-sensitive, and it orders a null Name before any non-null
			// Name.
			return (SqlArguments)Sort((sqlArgument1, sqlArgument2) => string.Compare(sqlArgument1.Name, sqlArgument2.Name));
		}

		/// <summary>Produce a list of SqlParameterNames for this list of Arguments, in this list's order.</summary>
		/// <remarks>Audit: No Audit.</remarks>
		/// <value>Returns a List<string> containing either the names or the SqlParameterNames for this list of Arguments, in  this list's order.</value>
		public List<string> SqlParameterNames
		{
			get
			{
				// Entries line up one-to-one with this list, null SqlParameterNames included.
				var result = new List<string>(Count);

				foreach (var argument in this)
				{
					result.Add(argument.SqlParameterName);
				}

				return result;
			}
		}

		/// <summary>
		/// Every argument in the list gets the same value. The writes are made inside a
		/// TypedRuleSetBuffer, and Send is reached only after the whole loop finishes. An exception
		/// on any argument skips Send and leaves through Dispose.
		/// </summary>
		public void SetSqlParameterNameAcrossList(string value)
		{
			using (var ruleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var argument in this)
				{
					argument.SqlParameterName = value;
				}

				ruleSetBuffer.Send();
			}
		}

		/// <summary>Sort the arguments within this list (by SqlParameterName) alphabetically. Don't call more than once per instance.</summary>
		/// <remarks>Audit: No Audit.</remarks>
		/// <returns>Returns a sorted copy of the current instance.</returns>
		public SqlArguments SortBySqlParameterName()
		{
			// The ordering is culture-sensitive, as in SortByName. A null SqlParameterName sorts
			// first.
			return (SqlArguments)Sort((sqlArgument1, sqlArgument2) => string.Compare(sqlArgument1.SqlParameterName, sqlArgument2.SqlParameterName));
		}

		/// <summary>Return a list of Properties associated with this list.</summary>
		/// <remarks>Audit: No Audit.</remarks>
		/// <value>A <see cref="Norrizo.Dseta.TypedRuleSet.Properties"/> containing the Properties that are the Targets of this class of relationship.</value>
		public Properties Properties
		{
			get
			{
				var properties = new UniqueLinkedList<Property>();

				foreach (var argument in this)
				{
					// Properties are taken in argument order, with no null check.
					var property = argument.Property;

					properties.Add(property);
				}

				return new Properties(typedRuleSet, properties);
			}
		}

		/// <summary>Return a list of SqlArgumentInfos associated with this list.</summary>
		/// <remarks>Audit: No Audit.</remarks>
		/// <value>A <see cref="Norrizo.Dseta.TypedRuleSet.SqlArgumentInfos"/> containing the SqlTypes that are the Targets of this class of relationship.</value>
		public SqlArgumentInfos SqlArgumentInfos
		{
			get
			{
				var sqlArgumentInfos = new UniqueLinkedList<SqlArgumentInfo>();

				foreach (var argument in this)
				{
					// An argument's infos are the children of its node under the
					// SqlArgumentInfo__SqlArgument link. One argument can add none, one or several
					// infos, so the result's length need not match this list's.
					foreach (WritableNodeSet.LinkNode node in argument.Node.Children(typedRuleSet.Structure.SqlArgumentInfo__SqlArgument))
					{
						// A new SqlArgumentInfo wrapper is built for each link node found.
						sqlArgumentInfos.Add(SqlArgumentInfo.New(typedRuleSet, node));
					}
				}

				return new SqlArgumentInfos(typedRuleSet, sqlArgumentInfos);
			}
		}
	}
}
