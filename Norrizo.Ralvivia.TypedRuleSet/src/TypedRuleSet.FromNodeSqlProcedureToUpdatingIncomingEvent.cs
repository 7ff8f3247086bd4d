/*
 * Turns untyped writable-set nodes into the typed rule-set objects that match their structure,
 * with one method per structure. Each method returns null for a null node, checks the node's
 * structure tag with Is and throws ArgumentException on a mismatch. It then casts the node to the
 * concrete node class used for that structure (TreeNode, LinkNode, HeapNode or OnlyNode) and
 * passes it, together with this rule set, to the target type's static New. Edges, kinds, node
 * actions and TreeVertex are built instead by the shared _InterfaceManager factories. Those
 * results are downcast to the requested type, except for TypedEdge and TypedNodeAction, which
 * return the factory result unchanged.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public partial class TypedRuleSet : IDisposable
    {
        /// <summary>
        /// Resolves a node tagged SqlProcedure to its typed form. A null node returns null. A
        /// TreeNode for which Is(Structure.SqlProcedure) is true reaches SqlProcedure.New with this
        /// rule set. A node tagged SqlScript throws ArgumentException before any cast runs.
        /// </summary>
        public SqlProcedure SqlProcedure(Node writableNode)
        {
            // Null is checked first, so Is is never invoked on a null reference, and a missing
            // node maps to a null typed object instead of an exception.
            if (writableNode == null)
                return null;
            // The structure check runs before the cast, so a node of the wrong structure fails
            // with an ArgumentException that names the expected structure, rather than with an
            // InvalidCastException or by building an object over the wrong data.
            if (!writableNode.Is(Structure.SqlProcedure))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'SqlProcedure' Node as expected.");

            // Inside this class, the simple name SqlProcedure in an expression binds to this
            // method, so the type's static New is reached through its full namespace. Return types
            // and casts can use simple names because only types are looked up there. The explicit
            // cast throws InvalidCastException if a node passes the tag check but is not a
            // TreeNode.
            var result = Norrizo.Ralvivia.TypedRuleSet.SqlProcedure.New(this, (TreeNode)writableNode);

return result;
        }

        /// <summary>
        /// Follows the same steps as SqlProcedure, but the Info structure is read as a LinkNode
        /// instead of a TreeNode.
        /// </summary>
        public SqlProcedureInfo SqlProcedureInfo(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.SqlProcedureInfo))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'SqlProcedureInfo' Node as expected.");

            // The cast type is fixed per structure and must agree with the parameter of the target
            // New. The compiler checks that match, while the node's runtime class is checked only
            // here, by the cast.
            var result = Norrizo.Ralvivia.TypedRuleSet.SqlProcedureInfo.New(this, (LinkNode)writableNode);

return result;
        }

        /// <summary>
        /// Non-query procedure variant, backed by a TreeNode like the plain procedure.
        /// </summary>
        public SqlProcedureNonQuery SqlProcedureNonQuery(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.SqlProcedureNonQuery))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'SqlProcedureNonQuery' Node as expected.");

            var result = Norrizo.Ralvivia.TypedRuleSet.SqlProcedureNonQuery.New(this, (TreeNode)writableNode);

return result;
        }

        /// <summary>
        /// Pairs with SqlProcedureNonQuery the way SqlProcedureInfo pairs with SqlProcedure: the
        /// Info node is cast to LinkNode.
        /// </summary>
        public SqlProcedureNonQueryInfo SqlProcedureNonQueryInfo(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.SqlProcedureNonQueryInfo))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'SqlProcedureNonQueryInfo' Node as expected.");

            var result = Norrizo.Ralvivia.TypedRuleSet.SqlProcedureNonQueryInfo.New(this, (LinkNode)writableNode);

return result;
        }

        /// <summary>
        /// Reader procedure variant, backed by a TreeNode.
        /// </summary>
        public SqlProcedureReader SqlProcedureReader(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.SqlProcedureReader))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'SqlProcedureReader' Node as expected.");

            var result = Norrizo.Ralvivia.TypedRuleSet.SqlProcedureReader.New(this, (TreeNode)writableNode);

return result;
        }

        /// <summary>
        /// Reader Info variant, cast to LinkNode. This keeps the TreeNode/LinkNode split shared by
        /// all three procedure variants and their Info structures.
        /// </summary>
        public SqlProcedureReaderInfo SqlProcedureReaderInfo(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.SqlProcedureReaderInfo))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'SqlProcedureReaderInfo' Node as expected.");

            var result = Norrizo.Ralvivia.TypedRuleSet.SqlProcedureReaderInfo.New(this, (LinkNode)writableNode);

return result;
        }

        /// <summary>
        /// The script structures mirror the procedure ones: SqlScript, SqlScriptNonQuery and
        /// SqlScriptReader cast to TreeNode, and their Info counterparts cast to LinkNode.
        /// </summary>
        public SqlScript SqlScript(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.SqlScript))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'SqlScript' Node as expected.");

            var result = Norrizo.Ralvivia.TypedRuleSet.SqlScript.New(this, (TreeNode)writableNode);

return result;
        }

        /// <summary>
        /// Info for SqlScript, read as a LinkNode.
        /// </summary>
        public SqlScriptInfo SqlScriptInfo(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.SqlScriptInfo))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'SqlScriptInfo' Node as expected.");

            var result = Norrizo.Ralvivia.TypedRuleSet.SqlScriptInfo.New(this, (LinkNode)writableNode);

return result;
        }

        /// <summary>
        /// Non-query script, read as a TreeNode.
        /// </summary>
        public SqlScriptNonQuery SqlScriptNonQuery(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.SqlScriptNonQuery))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'SqlScriptNonQuery' Node as expected.");

            var result = Norrizo.Ralvivia.TypedRuleSet.SqlScriptNonQuery.New(this, (TreeNode)writableNode);

return result;
        }

        /// <summary>
        /// Info for SqlScriptNonQuery, read as a LinkNode.
        /// </summary>
        public SqlScriptNonQueryInfo SqlScriptNonQueryInfo(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.SqlScriptNonQueryInfo))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'SqlScriptNonQueryInfo' Node as expected.");

            var result = Norrizo.Ralvivia.TypedRuleSet.SqlScriptNonQueryInfo.New(this, (LinkNode)writableNode);

return result;
        }

        /// <summary>
        /// Reader script, read as a TreeNode.
        /// </summary>
        public SqlScriptReader SqlScriptReader(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.SqlScriptReader))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'SqlScriptReader' Node as expected.");

            var result = Norrizo.Ralvivia.TypedRuleSet.SqlScriptReader.New(this, (TreeNode)writableNode);

return result;
        }

        /// <summary>
        /// Info for SqlScriptReader, read as a LinkNode.
        /// </summary>
        public SqlScriptReaderInfo SqlScriptReaderInfo(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.SqlScriptReaderInfo))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'SqlScriptReaderInfo' Node as expected.");

            var result = Norrizo.Ralvivia.TypedRuleSet.SqlScriptReaderInfo.New(this, (LinkNode)writableNode);

return result;
        }

        /// <summary>
        /// Service structure, read as a TreeNode, like the procedures and scripts.
        /// </summary>
        public SqlService SqlService(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.SqlService))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'SqlService' Node as expected.");

            var result = Norrizo.Ralvivia.TypedRuleSet.SqlService.New(this, (TreeNode)writableNode);

return result;
        }

        /// <summary>
        /// Unlike the other Info methods here, SqlServiceInfo is read as a HeapNode, the only
        /// HeapNode cast in this group.
        /// </summary>
        public SqlServiceInfo SqlServiceInfo(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.SqlServiceInfo))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'SqlServiceInfo' Node as expected.");

            // A node tagged SqlServiceInfo that is not a HeapNode passes the check above and then
            // throws InvalidCastException here.
            var result = Norrizo.Ralvivia.TypedRuleSet.SqlServiceInfo.New(this, (HeapNode)writableNode);

return result;
        }

        /// <summary>
        /// State structure, read as a TreeNode.
        /// </summary>
        public State State(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.State))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'State' Node as expected.");

            var result = Norrizo.Ralvivia.TypedRuleSet.State.New(this, (TreeNode)writableNode);

return result;
        }

        /// <summary>
        /// StateColumn is read as a LinkNode.
        /// </summary>
        public StateColumn StateColumn(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.StateColumn))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'StateColumn' Node as expected.");

            var result = Norrizo.Ralvivia.TypedRuleSet.StateColumn.New(this, (LinkNode)writableNode);

return result;
        }

        /// <summary>
        /// Edges are not built by a static New on their own type. The shared
        /// _InterfaceManager.TypedEdgeNew builds them from an OnlyNode, and the result is downcast
        /// to StateEdge.
        /// </summary>
        public StateEdge StateEdge(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.StateEdge))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'StateEdge' Node as expected.");

            // The downcast throws InvalidCastException if TypedEdgeNew returns a TypedEdge that is
            // not a StateEdge for this node.
            var result = (StateEdge)_InterfaceManager.TypedEdgeNew(this, (OnlyNode)writableNode);

return result;
        }

        /// <summary>
        /// StateEditor, read as a TreeNode.
        /// </summary>
        public StateEditor StateEditor(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.StateEditor))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'StateEditor' Node as expected.");

            var result = Norrizo.Ralvivia.TypedRuleSet.StateEditor.New(this, (TreeNode)writableNode);

return result;
        }

        /// <summary>
        /// StateEvaluator is read as a LinkNode, like StateColumn.
        /// </summary>
        public StateEvaluator StateEvaluator(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.StateEvaluator))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'StateEvaluator' Node as expected.");

            var result = Norrizo.Ralvivia.TypedRuleSet.StateEvaluator.New(this, (LinkNode)writableNode);

return result;
        }

        /// <summary>
        /// StorageMode, read as a TreeNode.
        /// </summary>
        public StorageMode StorageMode(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.StorageMode))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'StorageMode' Node as expected.");

            var result = Norrizo.Ralvivia.TypedRuleSet.StorageMode.New(this, (TreeNode)writableNode);

return result;
        }

        /// <summary>
        /// StringField, read as a TreeNode.
        /// </summary>
        public StringField StringField(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.StringField))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'StringField' Node as expected.");

            var result = Norrizo.Ralvivia.TypedRuleSet.StringField.New(this, (TreeNode)writableNode);

return result;
        }

        /// <summary>
        /// StringFieldEditor, read as a TreeNode, like the field it pairs with by name.
        /// </summary>
        public StringFieldEditor StringFieldEditor(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.StringFieldEditor))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'StringFieldEditor' Node as expected.");

            var result = Norrizo.Ralvivia.TypedRuleSet.StringFieldEditor.New(this, (TreeNode)writableNode);

return result;
        }

        /// <summary>
        /// Kinds come from _InterfaceManager.KindNew on a TreeNode. The factory result is downcast
        /// to StringTreeKind, and TreeKind further down is handled the same way.
        /// </summary>
        public StringTreeKind StringTreeKind(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.StringTreeKind))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'StringTreeKind' Node as expected.");

            // The downcast fails with InvalidCastException if KindNew returns a kind object of
            // another type for this node.
            var result = (StringTreeKind)_InterfaceManager.KindNew(this, (TreeNode)writableNode);

return result;
        }

        /// <summary>
        /// SystemIncomingEvent is read as a TreeNode, as is TimeBasedIncomingEvent, while
        /// UpdatingIncomingEvent at the end is read as an OnlyNode.
        /// </summary>
        public SystemIncomingEvent SystemIncomingEvent(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.SystemIncomingEvent))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'SystemIncomingEvent' Node as expected.");

            var result = Norrizo.Ralvivia.TypedRuleSet.SystemIncomingEvent.New(this, (TreeNode)writableNode);

return result;
        }

        /// <summary>
        /// TextAlignment, read as a TreeNode.
        /// </summary>
        public TextAlignment TextAlignment(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.TextAlignment))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'TextAlignment' Node as expected.");

            var result = Norrizo.Ralvivia.TypedRuleSet.TextAlignment.New(this, (TreeNode)writableNode);

return result;
        }

        /// <summary>
        /// TextStyle, read as a TreeNode.
        /// </summary>
        public TextStyle TextStyle(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.TextStyle))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'TextStyle' Node as expected.");

            var result = Norrizo.Ralvivia.TypedRuleSet.TextStyle.New(this, (TreeNode)writableNode);

return result;
        }

        /// <summary>
        /// Theme, read as a TreeNode.
        /// </summary>
        public Theme Theme(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.Theme))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'Theme' Node as expected.");

            var result = Norrizo.Ralvivia.TypedRuleSet.Theme.New(this, (TreeNode)writableNode);

return result;
        }

        /// <summary>
        /// TimeBasedIncomingEvent, read as a TreeNode.
        /// </summary>
        public TimeBasedIncomingEvent TimeBasedIncomingEvent(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.TimeBasedIncomingEvent))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'TimeBasedIncomingEvent' Node as expected.");

            var result = Norrizo.Ralvivia.TypedRuleSet.TimeBasedIncomingEvent.New(this, (TreeNode)writableNode);

return result;
        }

        /// <summary>
        /// Takes the same route as StateEdge: TypedEdgeNew on an OnlyNode, then a downcast, here to
        /// TreeEdge.
        /// </summary>
        public TreeEdge TreeEdge(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.TreeEdge))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'TreeEdge' Node as expected.");

            var result = (TreeEdge)_InterfaceManager.TypedEdgeNew(this, (OnlyNode)writableNode);

return result;
        }

        /// <summary>
        /// TreeGuiVertex calls its own static New on a TreeNode, unlike TreeVertex, which is built
        /// by the interface manager.
        /// </summary>
        public TreeGuiVertex TreeGuiVertex(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.TreeGuiVertex))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'TreeGuiVertex' Node as expected.");

            var result = Norrizo.Ralvivia.TypedRuleSet.TreeGuiVertex.New(this, (TreeNode)writableNode);

return result;
        }

        /// <summary>
        /// TreeKeyColumn reads an OnlyNode, as do TreeKeyEvaluator and TreeParentNodeColumn.
        /// </summary>
        public TreeKeyColumn TreeKeyColumn(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.TreeKeyColumn))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'TreeKeyColumn' Node as expected.");

            var result = Norrizo.Ralvivia.TypedRuleSet.TreeKeyColumn.New(this, (OnlyNode)writableNode);

return result;
        }

        /// <summary>
        /// TreeKeyEvaluator, read as an OnlyNode and built by its own New.
        /// </summary>
        public TreeKeyEvaluator TreeKeyEvaluator(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.TreeKeyEvaluator))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'TreeKeyEvaluator' Node as expected.");

            var result = Norrizo.Ralvivia.TypedRuleSet.TreeKeyEvaluator.New(this, (OnlyNode)writableNode);

return result;
        }

        /// <summary>
        /// TreeKind is built by _InterfaceManager.KindNew on a TreeNode, then downcast, the same as
        /// StringTreeKind.
        /// </summary>
        public TreeKind TreeKind(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.TreeKind))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'TreeKind' Node as expected.");

            var result = (TreeKind)_InterfaceManager.KindNew(this, (TreeNode)writableNode);

return result;
        }

        /// <summary>
        /// Node actions come from _InterfaceManager.TypedNodeActionNew on an OnlyNode, and the
        /// result is downcast to TreeNodeAction.
        /// </summary>
        public TreeNodeAction TreeNodeAction(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.TreeNodeAction))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'TreeNodeAction' Node as expected.");

            var result = (TreeNodeAction)_InterfaceManager.TypedNodeActionNew(this, (OnlyNode)writableNode);

return result;
        }

        /// <summary>
        /// TreeParentNodeColumn, read as an OnlyNode.
        /// </summary>
        public TreeParentNodeColumn TreeParentNodeColumn(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.TreeParentNodeColumn))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'TreeParentNodeColumn' Node as expected.");

            var result = Norrizo.Ralvivia.TypedRuleSet.TreeParentNodeColumn.New(this, (OnlyNode)writableNode);

return result;
        }

        /// <summary>
        /// TreeVertex goes through _InterfaceManager.VertexNew on a TreeNode, whereas TreeGuiVertex
        /// and TreeWayVertex call their own static New.
        /// </summary>
        public TreeVertex TreeVertex(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.TreeVertex))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'TreeVertex' Node as expected.");

            // VertexNew is the only vertex factory used here. Its result is downcast, so any other
            // vertex type it returns for this node throws InvalidCastException.
            var result = (TreeVertex)_InterfaceManager.VertexNew(this, (TreeNode)writableNode);

return result;
        }

        /// <summary>
        /// TreeView is read as a LinkNode.
        /// </summary>
        public TreeView TreeView(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.TreeView))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'TreeView' Node as expected.");

            var result = Norrizo.Ralvivia.TypedRuleSet.TreeView.New(this, (LinkNode)writableNode);

return result;
        }

        /// <summary>
        /// TreeWayVertex is read as a TreeNode and built by its own New.
        /// </summary>
        public TreeWayVertex TreeWayVertex(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.TreeWayVertex))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'TreeWayVertex' Node as expected.");

            var result = Norrizo.Ralvivia.TypedRuleSet.TreeWayVertex.New(this, (TreeNode)writableNode);

return result;
        }

        /// <summary>
        /// Trigger, read as a TreeNode.
        /// </summary>
        public Trigger Trigger(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.Trigger))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'Trigger' Node as expected.");

            var result = Norrizo.Ralvivia.TypedRuleSet.Trigger.New(this, (TreeNode)writableNode);

return result;
        }

        /// <summary>
        /// TriggerColumn is read as a LinkNode, following the same column pattern as StateColumn.
        /// </summary>
        public TriggerColumn TriggerColumn(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.TriggerColumn))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'TriggerColumn' Node as expected.");

            var result = Norrizo.Ralvivia.TypedRuleSet.TriggerColumn.New(this, (LinkNode)writableNode);

return result;
        }

        /// <summary>
        /// TriggerEditor, read as a TreeNode.
        /// </summary>
        public TriggerEditor TriggerEditor(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.TriggerEditor))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'TriggerEditor' Node as expected.");

            var result = Norrizo.Ralvivia.TypedRuleSet.TriggerEditor.New(this, (TreeNode)writableNode);

return result;
        }

        /// <summary>
        /// TriggerEvaluator is read as a LinkNode, like StateEvaluator.
        /// </summary>
        public TriggerEvaluator TriggerEvaluator(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.TriggerEvaluator))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'TriggerEvaluator' Node as expected.");

            var result = Norrizo.Ralvivia.TypedRuleSet.TriggerEvaluator.New(this, (LinkNode)writableNode);

return result;
        }

        /// <summary>
        /// For the general TypedEdge structure, the factory result is returned with no downcast.
        /// </summary>
        public TypedEdge TypedEdge(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.TypedEdge))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'TypedEdge' Node as expected.");

            // Whatever TypedEdge subtype TypedEdgeNew builds reaches the caller as its declared
            // TypedEdge type.
            var result = _InterfaceManager.TypedEdgeNew(this, (OnlyNode)writableNode);

return result;
        }

        /// <summary>
        /// Like TypedEdge, the general TypedNodeAction structure returns the result of
        /// TypedNodeActionNew with no downcast.
        /// </summary>
        public TypedNodeAction TypedNodeAction(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.TypedNodeAction))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'TypedNodeAction' Node as expected.");

            var result = _InterfaceManager.TypedNodeActionNew(this, (OnlyNode)writableNode);

return result;
        }

        /// <summary>
        /// UniqueChildMergedViewColumn is read as a LinkNode.
        /// </summary>
        public UniqueChildMergedViewColumn UniqueChildMergedViewColumn(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.UniqueChildMergedViewColumn))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'UniqueChildMergedViewColumn' Node as expected.");

            var result = Norrizo.Ralvivia.TypedRuleSet.UniqueChildMergedViewColumn.New(this, (LinkNode)writableNode);

return result;
        }

        /// <summary>
        /// UpdatingHeapNodeAction calls its own static New on an OnlyNode instead of the manager's
        /// TypedNodeActionNew used for TreeNodeAction.
        /// </summary>
        public UpdatingHeapNodeAction UpdatingHeapNodeAction(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.UpdatingHeapNodeAction))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'UpdatingHeapNodeAction' Node as expected.");

            var result = Norrizo.Ralvivia.TypedRuleSet.UpdatingHeapNodeAction.New(this, (OnlyNode)writableNode);

return result;
        }

        /// <summary>
        /// UpdatingIncomingEvent is read as an OnlyNode, the only incoming-event structure here not
        /// read as a TreeNode.
        /// </summary>
        public UpdatingIncomingEvent UpdatingIncomingEvent(Node writableNode)
        {
            if (writableNode == null)
                return null;
            if (!writableNode.Is(Structure.UpdatingIncomingEvent))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'UpdatingIncomingEvent' Node as expected.");

            var result = Norrizo.Ralvivia.TypedRuleSet.UpdatingIncomingEvent.New(this, (OnlyNode)writableNode);

return result;
        }
    }
}
