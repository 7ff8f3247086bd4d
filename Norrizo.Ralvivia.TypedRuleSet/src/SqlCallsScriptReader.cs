/*
 * Wraps a list of SqlCallScriptReader items that are bound to one TypedRuleSet, and gives
 * column-style access over their members. Getters walk the items in enumeration order and collect
 * one member from each, either into a plain List or into a typed list wrapped with the same rule
 * set. SetXAcrossList methods assign one value to every item inside a TypedRuleSetBuffer and call
 * Send after the loop. SortBy methods reorder the items through the base Sort, with a comparer on
 * a single member.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public class SqlCallsScriptReader : __TypedRuleSetObjectList<SqlCallScriptReader>	// Base class list
    {
        /// <summary>
        /// Internal constructors, so only this assembly creates these lists; the rule set given
        /// here is passed to every list the projections build.
        /// </summary>
        internal SqlCallsScriptReader(TypedRuleSet typedRuleSet, UniqueLinkedList<SqlCallScriptReader> enumerator) : base(typedRuleSet, enumerator) { }	// Poly constructor
        internal SqlCallsScriptReader(TypedRuleSet typedRuleSet, List<SqlCallScriptReader> enumerator) : base(typedRuleSet, enumerator) { }	// Poly constructor

        public IncomingEvents IncomingEvents
        {
            get
            {
                // Filled anew on every read, so the returned IncomingEvents reflects the readers
                // as they are at that moment.
                UniqueLinkedList<IncomingEvent> items = new UniqueLinkedList<IncomingEvent>();
                foreach (SqlCallScriptReader container in this) { items.Add(container.IncomingEvent); }
                return new IncomingEvents(typedRuleSet, items);
            }
        }

        public List<int> EvaluationOrders
        {
            get
            {
                // One int per reader in enumeration order, with duplicates kept; editing the list
                // changes no reader.
                List<int> items = new List<int>();
                foreach (SqlCallScriptReader container in this) { items.Add(container.EvaluationOrder); }
                return items;
            }
        }

        public SqlCallsScriptReader SortByEvaluationOrder()
        {
            // int.CompareTo sorts ascending by numeric value, so orders 10, 2 and 7 come out as 2,
            // 7, 10, whereas comparing them as strings would give 10, 2, 7.
            return (SqlCallsScriptReader)Sort((sqlCallScriptReader1, sqlCallScriptReader2) => sqlCallScriptReader1.EvaluationOrder.CompareTo(sqlCallScriptReader2.EvaluationOrder));
        }

        public List<string> SqlServiceInfoes
        {
            get
            {
                List<string> items = new List<string>();
                foreach (SqlCallScriptReader container in this) { items.Add(container.SqlServiceInfo); }
                return items;
            }
        }

        public void SetSqlServiceInfoAcrossList(string value)
        {
            // Send is reached only after every assignment; a setter that throws skips it, and the
            // using block disposes the buffer either way.
            using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (SqlCallScriptReader container in this)
                { container.SqlServiceInfo = value; }
                typedRuleSetBuffer.Send();
            }
        }

        public SqlCallsScriptReader SortBySqlServiceInfo()
        {
            // String.Compare is culture-sensitive and ranks null before any string, so "apple"
            // comes before "Banana", though ordinal order would put "Banana" first.
            return (SqlCallsScriptReader)Sort((sqlCallScriptReader1, sqlCallScriptReader2) => String.Compare(sqlCallScriptReader1.SqlServiceInfo, sqlCallScriptReader2.SqlServiceInfo));
        }

        public List<string> Conditions
        {
            get
            {
                List<string> items = new List<string>();
                foreach (SqlCallScriptReader container in this) { items.Add(container.Condition); }
                return items;
            }
        }

        public void SetConditionAcrossList(string value)
        {
            // Every reader gets the same Condition text; the buffer wraps the writes, and Send
            // follows the loop.
            using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (SqlCallScriptReader container in this)
                { container.Condition = value; }
                typedRuleSetBuffer.Send();
            }
        }

        public SqlCallsScriptReader SortByCondition()
        {
            return (SqlCallsScriptReader)Sort((sqlCallScriptReader1, sqlCallScriptReader2) => String.Compare(sqlCallScriptReader1.Condition, sqlCallScriptReader2.Condition));
        }

        public List<bool> BreaksIfConditionIsTrues
        {
            get
            {
                // One bool per reader, in item order; this member has an across-list setter but no
                // SortBy method.
                List<bool> items = new List<bool>();
                foreach (SqlCallScriptReader container in this) { items.Add(container.BreaksIfConditionIsTrue); }
                return items;
            }
        }

        public void SetBreaksIfConditionIsTrueAcrossList(bool value)
        {
            // Writes the same flag to every reader under one buffer, which is sent after the loop.
            using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (SqlCallScriptReader container in this)
                { container.BreaksIfConditionIsTrue = value; }
                typedRuleSetBuffer.Send();
            }
        }

        public List<string> Descriptions
        {
            get
            {
                List<string> items = new List<string>();
                foreach (SqlCallScriptReader container in this) { items.Add(container.Description); }
                return items;
            }
        }

        public void SetDescriptionAcrossList(string value)
        {
            using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (SqlCallScriptReader container in this)
                { container.Description = value; }
                typedRuleSetBuffer.Send();
            }
        }

        public SqlCallsScriptReader SortByDescription()
        {
            // A null Description sorts ahead of every non-null one, even the empty string.
            return (SqlCallsScriptReader)Sort((sqlCallScriptReader1, sqlCallScriptReader2) => String.Compare(sqlCallScriptReader1.Description, sqlCallScriptReader2.Description));
        }

        public ExternalFunctions ExternalFunctions
        {
            get
            {
                UniqueLinkedList<ExternalFunction> items = new UniqueLinkedList<ExternalFunction>();
                ExternalFunction externalFunction;
                // The local only carries each reader's ExternalFunction to Add; the walk matches
                // the other projections.
                foreach (SqlCallScriptReader container in this)
                {
                    externalFunction = container.ExternalFunction;
                    items.Add(externalFunction);
                }
                return new ExternalFunctions(typedRuleSet, items);
            }
        }

        public DataProcessingLocations DataProcessingLocations
        {
            get
            {
                UniqueLinkedList<DataProcessingLocation> items = new UniqueLinkedList<DataProcessingLocation>();
                DataProcessingLocation dataProcessingLocation;
                // Makes one Add per reader in enumeration order, and the result is wrapped as
                // DataProcessingLocations bound to the same rule set.
                foreach (SqlCallScriptReader container in this)
                {
                    dataProcessingLocation = container.DataProcessingLocation;
                    items.Add(dataProcessingLocation);
                }
                return new DataProcessingLocations(typedRuleSet, items);
            }
        }
    }
}
