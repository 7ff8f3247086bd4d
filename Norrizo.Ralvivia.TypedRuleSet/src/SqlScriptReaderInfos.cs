/*
 * Wraps a list of SqlScriptReaderInfo items bound to one TypedRuleSet and provides bulk views and
 * edits over them. Read properties walk the items in enumeration order and gather one value per
 * item. Plain values go into a List, and linked objects go into a UniqueLinkedList wrapped as a
 * typed collection over the same typedRuleSet. SetFormulaAcrossList assigns one value to each item
 * inside a TypedRuleSetBuffer and sends it once at the end. SortByFormula orders the items by
 * Formula text through the base Sort.
 */
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public class SqlScriptReaderInfos : __TypedRuleSetObjectList<SqlScriptReaderInfo>
    {
        internal SqlScriptReaderInfos(TypedRuleSet typedRuleSet, UniqueLinkedList<SqlScriptReaderInfo> enumerator)
            : base(typedRuleSet, enumerator) { }
        internal SqlScriptReaderInfos(TypedRuleSet typedRuleSet, List<SqlScriptReaderInfo> enumerator)
            : base(typedRuleSet, enumerator) { }

        public SqlServiceInfos SqlServiceInfos
        {
            get
            {
                UniqueLinkedList<SqlServiceInfo> uniqueLinkedList = new UniqueLinkedList<SqlServiceInfo>();
                foreach (SqlScriptReaderInfo sqlScriptReaderInfo in this)
                {
                    // Each item contributes its SqlServiceInfo, and the collected list is handed
                    // to SqlServiceInfos together with this list's typedRuleSet.
                    uniqueLinkedList.Add(sqlScriptReaderInfo.SqlServiceInfo);
                }
                return new SqlServiceInfos(typedRuleSet, uniqueLinkedList);
            }
        }

        public SqlFunctions SqlFunctions
        {
            get
            {
                UniqueLinkedList<SqlFunction> uniqueLinkedList = new UniqueLinkedList<SqlFunction>();
                foreach (SqlScriptReaderInfo sqlScriptReaderInfo in this)
                {
                    uniqueLinkedList.Add(sqlScriptReaderInfo.SqlFunction);
                }
                return new SqlFunctions(typedRuleSet, uniqueLinkedList);
            }
        }

        public List<string> Formulas
        {
            get
            {
                List<string> list = new List<string>();
                foreach (SqlScriptReaderInfo sqlScriptReaderInfo in this)
                {
                    // Entry i belongs to the i-th item, so the list lines up with enumeration
                    // order; a new List is built on every get.
                    list.Add(sqlScriptReaderInfo.Formula);
                }
                return list;
            }
        }

        public void SetFormulaAcrossList(string value)
        {
            using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (SqlScriptReaderInfo sqlScriptReaderInfo in this)
                {
                    sqlScriptReaderInfo.Formula = value;
                }
                // Send runs only after every Formula has been assigned; if an assignment throws,
                // Send is skipped and the using block still disposes the buffer.
                typedRuleSetBuffer.Send();
            }
        }

        public SqlScriptReaderInfos SortByFormula()
        {
            return (SqlScriptReaderInfos)Sort(delegate(SqlScriptReaderInfo sqlScriptReaderInfo1, SqlScriptReaderInfo sqlScriptReaderInfo2)
            {
                // string.Compare ranks null below any string, so items with a null Formula sort
                // first; non-null values compare using the current culture.
                return string.Compare(sqlScriptReaderInfo1.Formula, sqlScriptReaderInfo2.Formula);
            });
        }
    }
}
