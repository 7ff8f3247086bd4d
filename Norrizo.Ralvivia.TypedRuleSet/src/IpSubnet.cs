/*
 * Wraps a tree node of the IP-subnet kind and stores its network and mask as plain strings on the
 * node.
 */
using System;

using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class IpSubnet : Ip
	{
        protected IpSubnet(Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet, TreeNode ipSubnetTreeNode)
            : base(typedRuleSet, ipSubnetTreeNode)
        { }

        internal new static IpSubnet New(TypedRuleSet typedRuleSet, TreeNode ipSubnetTreeNode)
        {
            if (ipSubnetTreeNode == null) { return null; }
            else if (ipSubnetTreeNode.Is(typedRuleSet.Structure.IpSubnet)) { return new IpSubnet(typedRuleSet, ipSubnetTreeNode); }
            else throw new ArgumentException("Unexpected type of TreeNode.");
        }







        /// <summary>
        /// Network and Mask are written exactly as given, with no parsing or format check here. An
        /// invalid address, or a mask that does not fit the network, is stored unchanged.
        /// </summary>
        public string Network
		{
			get { return TreeNode[typedRuleSet.Structure.IpSubnet__Network]; }
			set { TreeNode[typedRuleSet.Structure.IpSubnet__Network, typedRuleSet.RoleNode] = value; }
		}

		public string Mask
		{
			get { return TreeNode[typedRuleSet.Structure.IpSubnet__Mask]; }
			set { TreeNode[typedRuleSet.Structure.IpSubnet__Mask, typedRuleSet.RoleNode] = value; }
		}

	}
}
