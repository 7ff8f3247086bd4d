/*
 * Wraps a list of SqlFunction items that are bound to one TypedRuleSet. Three getters each take
 * one member of every function, in order. SqlFunctionInfos instead walks each function's node and
 * builds a SqlFunctionInfo for every linked child, flattening them all into one list.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public class SqlFunctions : __TypedRuleSetObjectList<SqlFunction>	// Base class list
    {
        /// <summary>
        /// Internal constructors; the rule set given here is passed on to each list the getters
        /// build.
        /// </summary>
        internal SqlFunctions(TypedRuleSet typedRuleSet, UniqueLinkedList<SqlFunction> enumerator) : base(typedRuleSet, enumerator) { }	// Poly constructor
        internal SqlFunctions(TypedRuleSet typedRuleSet, List<SqlFunction> enumerator) : base(typedRuleSet, enumerator) { }	// Poly constructor

        public ExternalServiceBases ExternalServiceBases
        {
            get
            {
                UniqueLinkedList<ExternalServiceBase> items = new UniqueLinkedList<ExternalServiceBase>();
                foreach (SqlFunction container in this) { items.Add(container.ExternalServiceBase); }
                return new ExternalServiceBases(typedRuleSet, items);
            }
        }

        public List<string> Names
        {
            get
            {
                List<string> items = new List<string>();
                foreach (SqlFunction container in this) { items.Add(container.Name); }
                return items;
            }
        }

        public SqlFunctions SortByName()
        {
            // Uses culture-sensitive String.Compare, which puts null names first.
            return (SqlFunctions)Sort((sqlFunction1, sqlFunction2) => String.Compare(sqlFunction1.Name, sqlFunction2.Name));
        }

        public Kinds SourceKinds
        {
            get
            {
                UniqueLinkedList<Kind> items = new UniqueLinkedList<Kind>();
                Kind kind;
                foreach (SqlFunction container in this)
                {
                    // SourceKind values go into a Kinds list, the same list type that
                    // SqlProceduresReader uses for its SourceKinds.
                    kind = container.SourceKind;
                    items.Add(kind);
                }
                return new Kinds(typedRuleSet, items);
            }
        }

        // Backkind list

        public SqlFunctionInfos SqlFunctionInfos
        {
            get
            {
                UniqueLinkedList<SqlFunctionInfo> items = new UniqueLinkedList<SqlFunctionInfo>();
                foreach (SqlFunction container in this)
                {
                    // Children are taken through the Structure's SqlFunctionInfo__SqlFunction
                    // relation, and foreach casts each one to LinkNode. Results are flattened in
                    // function order, so functions with 3 and 1 linked children give 4 infos, with
                    // the first function's 3 coming first.
                    foreach (LinkNode childNode in container.Node.Children(typedRuleSet.Structure.SqlFunctionInfo__SqlFunction)) { items.Add(SqlFunctionInfo.New(typedRuleSet, childNode)); }
                }
                return new SqlFunctionInfos(typedRuleSet, items);
            }
        }
    }
}
