/*
 * Wraps a heap node of the SqlFunctionReader kind as a typed rule-set object. It exposes the
 * node's contributor, which is a script reader, a procedure reader or a plain object, and reads
 * and writes its target tree kind. Instances come only from New, which checks the node's kind
 * first. Each property goes back to the underlying node on every access and builds a fresh wrapper
 * each time.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public class SqlFunctionReader : __TypedRuleSetObject
    {
        public HeapNode HeapNode { get { return (HeapNode)Node; } }
        protected SqlFunctionReader(TypedRuleSet typedRuleSet, HeapNode sqlFunctionReaderHeapNode) : base(typedRuleSet, sqlFunctionReaderHeapNode) { }
        public void Delete()
        {
            // Delete always throws, so a caller can only remove this node by deleting the object
            // returned by Contributor.
            throw new Exception("A HeapNode cannot be directly deleted. You should delete its contributor instead.");
        }
        internal static SqlFunctionReader New(TypedRuleSet typedRuleSet, HeapNode sqlFunctionReaderHeapNode)
        {
            // A missing node yields null rather than an exception, so lookups that find nothing
            // pass null straight through.
            if (sqlFunctionReaderHeapNode == null) return null;
            
            // Is checks the node against the SqlFunctionReader kind in the rule set's Structure; a
            // node of any other kind reaches the ArgumentException below.
            if (sqlFunctionReaderHeapNode.Is(typedRuleSet.Structure.SqlFunctionReader))
                return new SqlFunctionReader(typedRuleSet, sqlFunctionReaderHeapNode);

            throw new System.ArgumentException("Unexpected type of HeapNode.");
        }
        public __TypedRuleSetObject Contributor
        {
            get
            {
                // The script-reader kind is tested before the procedure-reader kind, so a
                // contributor matching both is wrapped as a SqlScriptReader.
                var contributor = this.HeapNode.Contributor;
                
                if (contributor.Is(typedRuleSet.Structure.SqlScriptReader))
                    return SqlScriptReader.New(typedRuleSet, (WritableNodeSet.TreeNode)contributor);
                
                if (contributor.Is(typedRuleSet.Structure.SqlProcedureReader))
                    return SqlProcedureReader.New(typedRuleSet, (WritableNodeSet.TreeNode)contributor);
                
                // A contributor of neither kind is still returned, but only as the untyped base
                // wrapper.
                return new __TypedRuleSetObject(typedRuleSet, contributor);
            }
        }
        public SqlScriptReader SqlScriptReaderContributor
        {
            get
            {
                var contributor = this.HeapNode.Contributor;
                
                if (contributor.Is(typedRuleSet.Structure.SqlScriptReader))
                    return SqlScriptReader.New(typedRuleSet, (WritableNodeSet.TreeNode)contributor);
                
                // Unlike Contributor, this returns null for any contributor that is not a script
                // reader, including a procedure reader.
                return null;
            }
        }
        public SqlProcedureReader SqlProcedureReaderContributor
        {
            get
            {
                var contributor = this.HeapNode.Contributor;
                
                if (contributor.Is(typedRuleSet.Structure.SqlProcedureReader))
                    return SqlProcedureReader.New(typedRuleSet, (WritableNodeSet.TreeNode)contributor);
                
                return null;
            }
        }
        public TreeKind TargetTreeKind
        {
            get
            {
                // The stored value is cast to TreeNode, and KindNew picks the concrete kind
                // wrapper that is then cast to TreeKind.
                TreeNode contributor = (TreeNode)HeapNode[typedRuleSet.Structure.SqlFunctionReader__TargetTreeKind];
                return (TreeKind)_InterfaceManager.KindNew(typedRuleSet, contributor);
            }
            set
            {
                // Assigning null clears the stored link; otherwise the kind's underlying node is
                // stored. Both writes pass the rule set's RoleNode alongside the field.
                if (value == null)
                {
                    HeapNode[typedRuleSet.Structure.SqlFunctionReader__TargetTreeKind, typedRuleSet.RoleNode] = null;
                }
                else
                {
                    HeapNode[typedRuleSet.Structure.SqlFunctionReader__TargetTreeKind, typedRuleSet.RoleNode] = (WritableNodeSet.Node)value.Node;
                }
            }
        }
    }
}
