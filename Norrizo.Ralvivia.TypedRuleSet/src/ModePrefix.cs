/*
 * Wraps a heap node recognised as a mode prefix and gives typed access to its contributor, its
 * text value and the mode geneses that link to it. Instances come only from New, which checks the
 * node's type first. Every property reads or writes through the wrapped node on each access, so
 * nothing is cached here.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
	using System;
	using System.Collections.Generic;
	using Norrizo.Ralvivia.WritableNodeSet;

	public class ModePrefix: __TypedRuleSetObject
	{
		public HeapNode HeapNode
		{
			get
			{
					return (HeapNode)Node;
			}
		}
		protected ModePrefix
		(
			TypedRuleSet typedRuleSet,
			HeapNode modePrefixHeapNode
		)
			:
			base
			(
				typedRuleSet,
				modePrefixHeapNode
			)
		{
		}
		/// <summary>
		/// Always throws, whatever the state of the node; removal has to go through the node that
		/// contributed this heap node.
		/// </summary>
		public void Delete()
		{
			throw new System.Exception("A HeapNode cannot be directly deleted. You should delete its contributor instead.");
		}
		/// <summary>
		/// A null node gives null, a node passing the mode-prefix type check is wrapped, and any
		/// other node raises ArgumentException.
		/// </summary>
		internal static ModePrefix New(TypedRuleSet typedRuleSet, HeapNode modePrefixHeapNode)
		{
			if (modePrefixHeapNode == null)
			{
				return null;
			}
			if (modePrefixHeapNode.Is(typedRuleSet.Structure.ModePrefix))
			{
				return new ModePrefix
				(
					typedRuleSet,
					modePrefixHeapNode
				);
			}
			throw new ArgumentException("Unexpected type of HeapNode.");
		}
		public __TypedRuleSetObject Contributor
		{
			get
			{
				Node contributorNode = this.HeapNode.Contributor;
				return new __TypedRuleSetObject(this.typedRuleSet,contributorNode);
			}
		}
		public string Value
		{
			get
			{
				return this.HeapNode[this.typedRuleSet.Structure.ModePrefix__Value];
			}
			set
			{
				this.HeapNode[this.typedRuleSet.Structure.ModePrefix__Value, this.typedRuleSet.RoleNode] = value;
			}
		}
		public ModeGeneses ModeGeneses
		{
			get
			{
				// The children attached under the genesis-to-prefix role are collected into a
				// fresh list on every read.
				return new ModeGeneses(this.typedRuleSet, this.ModeGeneses_Convert(this.Node.Children(this.typedRuleSet.Structure.ModeGenesis__ModePrefix)));
			}
		}
		private List<ModeGenesis> ModeGeneses_Convert(IEnumerable<Node> kindNodes)
		{
			List<ModeGenesis> modeGeneses = new List<ModeGenesis>();
			foreach (Node kindNode in kindNodes)
			{
				// Each child is cast to LinkNode, so a child of another node class makes the cast
				// throw InvalidCastException.
				modeGeneses.Add(ModeGenesis.New(this.typedRuleSet, (LinkNode)kindNode));
			}
			return modeGeneses;
		}
	}
}
