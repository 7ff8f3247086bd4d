/*
 * Icon manager that wraps another IGenericIconManager and forwards almost every request to it,
 * changing one case. A data node for which GetKind(...).Is(the kind named "Kind") holds gets the
 * plural icon of the kind its key names. Writable-node requests are unwrapped to the underlying
 * data node, so they pass through the same check. Disposing this wrapper disposes the wrapped
 * manager, so the wrapper owns it.
 */
using System;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using System.Drawing;
using Norrizo.Ralvivia.Multithreading;

namespace ExternalFunctions
{
    public class ExportIconManager 
        : IGenericIconManager, IDisposable
    {
        IGenericIconManager iconManager;
        NodeSet nodeSet;

        public ExportIconManager(NodeSet nodeSet, IGenericIconManager classicIconManager)
            : base()
        {
            this.nodeSet = nodeSet;
            this.iconManager = classicIconManager;
        }
        /// <summary>
        /// Example: a matching node whose key is "Order" returns the plural icon of
        /// FindKind("Order"). Any other node gets the wrapped manager's ordinary icon.
        /// </summary>
        public Icon GetIcon(Norrizo.Ralvivia.Data.Node sourceNode, BaseTransaction transaction)
        {
            Norrizo.Ralvivia.Data.Kind kindsKind = nodeSet.FindKind("Kind", transaction);
            if (sourceNode.GetKind(transaction).Is(kindsKind, transaction))
            {
                // Any exception here is swallowed and the wrapped manager's ordinary icon is
                // returned instead. This covers a node that is not a TreeNode, a key that is not a
                // string, and a failing lookup or plural-icon call.
                try
                {
                    string kindCode = (string)((Norrizo.Ralvivia.Data.TreeNode)(sourceNode)).GetKey(transaction);
                    Norrizo.Ralvivia.Data.Kind kind = nodeSet.FindKind(kindCode, transaction);

                    return iconManager.GetPluralIcon(kind, transaction);
                }
                catch (Exception)
                {
                    return iconManager.GetIcon(sourceNode, transaction);
                }
            }
            return iconManager.GetIcon(sourceNode, transaction);
        }

        public Icon GetIcon(Norrizo.Ralvivia.WritableNodeSet.Node sourceNode, BaseTransaction transaction)
        {
            Norrizo.Ralvivia.NodeSetWriter.Cell iconCell;
            // The cell is discarded; the out overload always sets it to null.
            return GetIcon(sourceNode, out iconCell, transaction);
        }
        public Icon GetIcon(Norrizo.Ralvivia.WritableNodeSet.Node sourceNode, out Norrizo.Ralvivia.NodeSetWriter.Cell iconCell, BaseTransaction transaction)
        {
            iconCell = null;
            // Passes the underlying data node, so writable nodes get the same kind-node
            // substitution as data nodes.
            return GetIcon(sourceNode.Node_, transaction);
        }
        public Icon GetIcon(Norrizo.Ralvivia.WritableNodeSet.Node sourceNode, Norrizo.Ralvivia.RuleSetProcessor.IGuiVertex vertex, IKindRelation fromParent, BaseTransaction transaction)
        {
            // vertex and fromParent are ignored; the result depends only on the node.
            return GetIcon(sourceNode, transaction);
        }

        /// <summary>
        /// This and the kind, ellipsis and size members below forward unchanged to the wrapped
        /// manager.
        /// </summary>
        public Icon GetNodeIcon(Norrizo.Ralvivia.Data.Kind sourceKind, BaseTransaction transaction)
        {
            return iconManager.GetNodeIcon(sourceKind, transaction);
        }

        public Icon GetNodeIcon(Norrizo.Ralvivia.WritableNodeSet.Kind sourceKind, BaseTransaction transaction)
        {
            return iconManager.GetNodeIcon(sourceKind, transaction);
        }

        public Icon GetPluralIcon(Norrizo.Ralvivia.Data.Kind sourceKind, BaseTransaction transaction)
        {
            return iconManager.GetPluralIcon(sourceKind, transaction);
        }

        public Icon GetPluralIcon(Norrizo.Ralvivia.WritableNodeSet.Kind sourceKind, BaseTransaction transaction)
        {
            return iconManager.GetPluralIcon(sourceKind, transaction);
        }

        public Icon GetPluralIcon(Norrizo.Ralvivia.WritableNodeSet.Kind sourceKind, IGuiEdge edge, IKindRelation fromParent, BaseTransaction transaction)
        {
            return iconManager.GetPluralIcon(sourceKind, edge, fromParent, transaction);
        }

        public Icon GetEllipsisIcon()
        {
            return iconManager.GetEllipsisIcon();
        }

        public GuiSize IconSize
        {
            get
            {
                return iconManager.IconSize;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The wrapped manager must implement IDisposable, otherwise this cast throws
            // InvalidCastException. Nothing is released when called with false.
            if (disposing)
            {
                ((IDisposable)iconManager).Dispose();
            }
        }
    }
}
