/*
 * Wraps a list of SqlProcedureReader items that are bound to one TypedRuleSet. Simple getters take
 * one member of each reader in order, and SetStoredProcedureNameAcrossList writes one name to all
 * readers inside a TypedRuleSetBuffer that is sent after the loop. SortBy methods reorder the
 * items through the base Sort. SqlFunctionsReader and SqlArguments instead read each reader's
 * node: the first takes at most one child per reader, and the second takes all children in one
 * relation.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public class SqlProceduresReader : __TypedRuleSetObjectList<SqlProcedureReader>	// Base class list
    {
        /// <summary>
        /// Internal constructors; the rule set passed here is reused by every list the getters
        /// build.
        /// </summary>
        internal SqlProceduresReader(TypedRuleSet typedRuleSet, UniqueLinkedList<SqlProcedureReader> enumerator) : base(typedRuleSet, enumerator) { }	// Poly constructor
        internal SqlProceduresReader(TypedRuleSet typedRuleSet, List<SqlProcedureReader> enumerator) : base(typedRuleSet, enumerator) { }	// Poly constructor

        public ExternalServiceBases ExternalServiceBases
        {
            get
            {
                UniqueLinkedList<ExternalServiceBase> items = new UniqueLinkedList<ExternalServiceBase>();
                foreach (SqlProcedureReader container in this) { items.Add(container.ExternalServiceBase); }
                return new ExternalServiceBases(typedRuleSet, items);
            }
        }

        public List<string> Names
        {
            get
            {
                List<string> items = new List<string>();
                // One name per reader in item order; unlike StoredProcedureNames, Names has no
                // across-list setter here.
                foreach (SqlProcedureReader container in this) { items.Add(container.Name); }
                return items;
            }
        }

        public SqlProceduresReader SortByName()
        {
            return (SqlProceduresReader)Sort((sqlProcedureReader1, sqlProcedureReader2) => String.Compare(sqlProcedureReader1.Name, sqlProcedureReader2.Name));
        }

        public List<string> StoredProcedureNames
        {
            get
            {
                List<string> items = new List<string>();
                foreach (SqlProcedureReader container in this) { items.Add(container.StoredProcedureName); }
                return items;
            }
        }

        public void SetStoredProcedureNameAcrossList(string value)
        {
            // Send is reached only after every reader is updated; if a setter throws, the using
            // block disposes the buffer without sending.
            using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (SqlProcedureReader container in this)
                { container.StoredProcedureName = value; }
                typedRuleSetBuffer.Send();
            }
        }

        public SqlProceduresReader SortByStoredProcedureName()
        {
            // Culture-sensitive String.Compare with nulls first, so "apple" precedes "Banana",
            // though ordinal order would reverse them.
            return (SqlProceduresReader)Sort((sqlProcedureReader1, sqlProcedureReader2) => String.Compare(sqlProcedureReader1.StoredProcedureName, sqlProcedureReader2.StoredProcedureName));
        }

        public Kinds SourceKinds
        {
            get
            {
                UniqueLinkedList<Kind> items = new UniqueLinkedList<Kind>();
                Kind kind;
                foreach (SqlProcedureReader container in this)
                {
                    kind = container.SourceKind;
                    items.Add(kind);
                }
                return new Kinds(typedRuleSet, items);
            }
        }

        public SqlFunctionsReader SqlFunctionsReader
        {
            get
            {
                UniqueLinkedList<SqlFunctionReader> items = new UniqueLinkedList<SqlFunctionReader>();
                HeapNode result;
                foreach (SqlProcedureReader container in this)
                {
                    // A null from Child is skipped, so the result can be shorter than this list: 3
                    // readers where one yields null give 2 entries.
                    result = container.Node.Child(typedRuleSet.Structure.SqlFunctionReader);
                    if (result != null) items.Add(SqlFunctionReader.New(typedRuleSet, result));
                }
                return new SqlFunctionsReader(typedRuleSet, items);
            }
        }

        // Backkind list

        public SqlArguments SqlArguments
        {
            get
            {
                UniqueLinkedList<SqlArgument> items = new UniqueLinkedList<SqlArgument>();
                foreach (SqlProcedureReader container in this)
                {
                    // Every child in the SqlArgument relation is cast to TreeNode by foreach,
                    // wrapped, and appended in reader order, so readers with 2 and 0 arguments
                    // give 2 entries.
                    foreach (TreeNode childNode in container.Node.Children(typedRuleSet.Structure.SqlArgument)) { items.Add(SqlArgument.New(typedRuleSet, childNode)); }
                }
                return new SqlArguments(typedRuleSet, items);
            }
        }
    }
}
