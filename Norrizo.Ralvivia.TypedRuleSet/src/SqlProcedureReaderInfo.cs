/*
 * Wraps a link node of the SqlProcedureReaderInfo kind. It builds on SqlProcedureInfo and adds
 * typed access to the procedure reader that the link points to. New returns null for a null node
 * and throws for a node of the wrong kind.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public class SqlProcedureReaderInfo : SqlProcedureInfo
    {
        protected SqlProcedureReaderInfo(TypedRuleSet typedRuleSet, LinkNode sqlProcedureReaderInfoLinkNode) : base(typedRuleSet, sqlProcedureReaderInfoLinkNode) { }
        internal static SqlProcedureReaderInfo New(TypedRuleSet typedRuleSet, LinkNode sqlProcedureReaderInfoLinkNode)
        {
            if (sqlProcedureReaderInfoLinkNode == null) return null;
            
            if (sqlProcedureReaderInfoLinkNode.Is(typedRuleSet.Structure.SqlProcedureReaderInfo))
                return new SqlProcedureReaderInfo(typedRuleSet, sqlProcedureReaderInfoLinkNode);

            throw new System.ArgumentException("Unexpected type of LinkNode.");
        }
        public SqlProcedureReader SqlProcedureReader
        {
            get
            {
                // The key is read through the SqlFunctionInfo__SqlFunction field, and
                // SqlProcedureReader.New then checks that the keyed node really is a procedure
                // reader.
                TreeNode keyNode = LinkNode.KeyNode(typedRuleSet.Structure.SqlFunctionInfo__SqlFunction);
                var forSqlProcedureReader = SqlProcedureReader.New(typedRuleSet, keyNode);
                return forSqlProcedureReader;
            }
        }
    }
}
