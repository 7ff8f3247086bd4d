/*
 * Wraps SqlScriptNonQueryInfo items tied to a TypedRuleSet and derives views from them: the
 * service infos and functions they point to, their formulas, a bulk formula update and a
 * formula-ordered result. Each getter walks the list again on every access, so its result reflects
 * the items at that moment.
 */
using System.Collections.Generic;
using Norrizo.Tools.Common;
namespace Norrizo.Ralvivia.TypedRuleSet {
    /// <summary>
    /// Sql script non query infos
    /// </summary>
    public class SqlScriptNonQueryInfos : __TypedRuleSetObjectList<SqlScriptNonQueryInfo> {
        internal SqlScriptNonQueryInfos(TypedRuleSet typedRuleSet, UniqueLinkedList<SqlScriptNonQueryInfo> enumerator) : base(typedRuleSet, enumerator) { }
        internal SqlScriptNonQueryInfos(TypedRuleSet typedRuleSet, List<SqlScriptNonQueryInfo> enumerator) : base(typedRuleSet, enumerator) { }
        /// <summary>
        /// Get the sql service infos without duplication
        /// </summary>
        public SqlServiceInfos SqlServiceInfos {
            get {
                // Each item's service info is added to a UniqueLinkedList, which is passed with
                // the same rule set to a new SqlServiceInfos; an empty list gives an empty
                // collection.
                UniqueLinkedList<SqlServiceInfo> sqlServiceInfos = new UniqueLinkedList<SqlServiceInfo>();
                foreach (SqlScriptNonQueryInfo sqlScriptNonQueryInfo in this) {
                    sqlServiceInfos.Add(sqlScriptNonQueryInfo.SqlServiceInfo);
                }

                return new SqlServiceInfos(typedRuleSet, sqlServiceInfos);
            }
        }
        /// <summary>
        /// Get the sql functions without duplication
        /// </summary>
        public SqlFunctions SqlFunctions {
            get {
                // Same pattern as SqlServiceInfos, collecting each item's SqlFunction instead.
                UniqueLinkedList<SqlFunction> sqlFunctions = new UniqueLinkedList<SqlFunction>();
                foreach (SqlScriptNonQueryInfo sqlScriptNonQueryInfo in this) {
                    sqlFunctions.Add(sqlScriptNonQueryInfo.SqlFunction);
                }

                return new SqlFunctions(typedRuleSet, sqlFunctions);
            }
        }
        /// <summary>
        /// Get the formulas
        /// </summary>
        public List<string> Formulas {
            get {
                // Unlike the two getters above, a plain List keeps one entry per item in iteration
                // order, with duplicates and nulls kept.
                List<string> formulas = new List<string>();
                foreach (SqlScriptNonQueryInfo sqlScriptNonQueryInfo in this) {
                    formulas.Add(sqlScriptNonQueryInfo.Formula);
                }

                return formulas;
            }
        }
        /// <summary>
        /// Set the formula across list
        /// </summary>
        /// <param name="value">Value</param>
        public void SetFormulaAcrossList(string value) {
            // The assignments run inside a TypedRuleSetBuffer scope, and Send runs only after the
            // loop has updated every item; the using block disposes the buffer even if a setter
            // throws.
            using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
                foreach (SqlScriptNonQueryInfo sqlScriptNonQueryInfo in this) {
                    sqlScriptNonQueryInfo.Formula = value;
                }

                typedRuleSetBuffer.Send();
            }
        }
        /// <summary>
        /// Sort formula
        /// </summary>
        /// <returns>Sorted SqlScriptNonQueryInfos</returns>
        public SqlScriptNonQueryInfos SortByFormula() {
            // The two-argument string.Compare is culture-sensitive and puts null formulas before
            // any non-null one; the cast needs Sort to return a SqlScriptNonQueryInfos instance.
            return (SqlScriptNonQueryInfos)Sort((sqlScriptNonQueryInfo1, sqlScriptNonQueryInfo2) => string.Compare(sqlScriptNonQueryInfo1.Formula, sqlScriptNonQueryInfo2.Formula));
        }
    }
}
