/*
 * Produces node labels by first asking a configuration column for a display name, and falls back
 * to a wrapped baptizer when the column returns null. Node names always come from the wrapped
 * baptizer. The label overload taking Data nodes converts its arguments into writable nodes and
 * reuses the writable path.
 */
using System;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.RuleSetProcessor.GuiWay
{
    /// <summary>
    /// Node baptizer using the display name of a config column when available
    /// </summary>
    internal class ColumnNodeBaptizer : WritableNodeSet.IWritableNodeBaptizer, Data.IDataNodeBaptizer
    {
        private ConfigColumn configColumn;
        private NodeLabelBaptizer originalBaptizer;

        public ColumnNodeBaptizer(ConfigColumn configColumn, NodeLabelBaptizer originalBaptizer)
        {
            this.configColumn = configColumn;
            this.originalBaptizer = originalBaptizer;
            // The field is assigned before the check, but the throw keeps the instance from ever
            // being returned.
            if (this.originalBaptizer == null)
                throw new ArgumentNullException("originalBaptizer");
        }

        public string GetNodeLabelByRuleSet(WritableNodeSet.HeapNode wRoleNode, WritableNodeSet.Node wNode, BaseTransaction transaction)
        {
            // Any non-null display name wins; only null defers to the wrapped baptizer's rule-set
            // label.
            string displayName = configColumn.GetDisplayName(wNode, wRoleNode, transaction);
            if (displayName != null)
                return displayName;

            return originalBaptizer.GetNodeLabelByRuleSet(wRoleNode, wNode, transaction);
        }

        public string GetNodeLabel(WritableNodeSet.HeapNode wRoleNode, WritableNodeSet.Node wNode, Data.Node fromNode, BaseTransaction transaction)
        {
            string displayName = configColumn.GetDisplayName(wNode, wRoleNode, transaction);
            if (displayName != null)
                return displayName;

            return originalBaptizer.GetNodeLabel(wRoleNode, wNode, fromNode, transaction);
        }

        /// <summary>
        /// Both Data nodes are converted through the column's explorer's writable node set and
        /// labelled with no fromNode. The role node is converted as a plain Data.Node and cast back
        /// to HeapNode.
        /// </summary>
        public string GetNodeLabel(Data.HeapNode dRoleNode, Data.Node dNode, BaseTransaction transaction)
        {
            WritableNodeSet.Node wNode = configColumn.Explorer.WritableNodeSet.Convert(dNode);
            WritableNodeSet.HeapNode wRoleNode = (WritableNodeSet.HeapNode)configColumn.Explorer.WritableNodeSet.Convert((Data.Node)dRoleNode);
            return GetNodeLabel(wRoleNode, wNode, null, transaction);
        }

        public string GetNodeName(WritableNodeSet.Node wNode, BaseTransaction transaction)
        {
            return originalBaptizer.GetNodeName(wNode, transaction);
        }

        public string GetNodeName(Data.Node dNode, BaseTransaction transaction)
        {
            return originalBaptizer.GetNodeName(dNode, transaction);
        }
    }
}
