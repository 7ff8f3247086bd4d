/*
 * Supplies node labels that prefer the display name a GUI vertex gives for a node and its role
 * node, and fall back to the wrapped NodeLabelBaptizer whenever the vertex returns null.
 * Data-layer nodes are first converted into the explorer's writable node set, and plain names (as
 * opposed to labels) come straight from the wrapped baptizer.
 */
using System;
using System.Text;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.RuleSetProcessor.GuiWay
{
	internal class GuiVertexNodeBaptizer : IWritableNodeBaptizer, Norrizo.Ralvivia.Data.IDataNodeBaptizer
	{
		private GuiVertex vertex;
		private NodeLabelBaptizer originalBaptizer;

		public GuiVertexNodeBaptizer(GuiVertex vertex, NodeLabelBaptizer originalBaptizer)
		{
			this.vertex = vertex;
			this.originalBaptizer = originalBaptizer;
			// The wrapped baptizer is required because every label falls back to it and every name
			// comes from it.
			if (this.originalBaptizer == null)
			{
				throw new ArgumentNullException();
			}
		}

		public string GetNodeLabelByRuleSet(HeapNode wRoleNode, Node wNode, BaseTransaction transaction)
		{
			string result = vertex.GetDisplayName(wNode, wRoleNode, transaction);
			if (result != null)
				return result;
			else
				return originalBaptizer.GetNodeLabelByRuleSet(wRoleNode, wNode, transaction);
		}
		public string GetNodeLabel(HeapNode wRoleNode, Node wNode, Norrizo.Ralvivia.Data.Node fromNode, BaseTransaction transaction)
		{
			string result = vertex.GetDisplayName(wNode, wRoleNode, transaction);
			if (result != null)
				return result;
			else
				return originalBaptizer.GetNodeLabel(wRoleNode, wNode, fromNode, transaction);
		}
		/// <summary>
		/// Both data-layer nodes are converted through the vertex's explorer and passed to the
		/// writable overload with a null fromNode, so the vertex still gets the first chance to
		/// supply the label.
		/// </summary>
		public string GetNodeLabel(Norrizo.Ralvivia.Data.HeapNode dRoleNode, Norrizo.Ralvivia.Data.Node dNode, BaseTransaction transaction)
		{
			Node wNode = this.vertex.Explorer.WritableNodeSet.Convert(dNode);
			HeapNode wRoleNode = (HeapNode)this.vertex.Explorer.WritableNodeSet.Convert(dRoleNode);
			return GetNodeLabel(wRoleNode, wNode, null, transaction);
		}

		public string GetNodeName(Node wNode, BaseTransaction transaction)
		{
			return originalBaptizer.GetNodeName(wNode, transaction);
		}
		public string GetNodeName(Norrizo.Ralvivia.Data.Node dNode, BaseTransaction transaction)
		{
			return originalBaptizer.GetNodeName(dNode, transaction);
		}
	}
}
