/*
 * Typed wrapper for an IP range node, adding the First and Last string fields to what Ip provides.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class IpRange : Ip
	{
		#region Constructor
		protected IpRange(TypedRuleSet typedRuleSet, TreeNode ipRangeTreeNode): base(typedRuleSet, ipRangeTreeNode) {}

		/// <summary>
		/// Accepts only nodes of the IpRange structure type, which is how Ip.New routes range nodes
		/// here. A null node yields null and other types throw ArgumentException.
		/// </summary>
		internal static IpRange New(TypedRuleSet typedRuleSet, TreeNode ipRangeTreeNode)
		{
			if(ipRangeTreeNode == null)
			{
				return null;
			}
			else if(((Node)ipRangeTreeNode).Is(typedRuleSet.Structure.IpRange))
			{
				return new IpRange(typedRuleSet, ipRangeTreeNode);
			}
			else throw new System.ArgumentException("Unexpected type of TreeNode.");
		}
		#endregion
		#region Properties

		public string First
		{
			get
			{
				// The bounds are stored as strings and returned exactly as stored; no address
				// parsing happens here.
				return (string)((Node)TreeNode)[typedRuleSet.Structure.IpRange__First];
			}
			set
			{
				((Node)TreeNode)[typedRuleSet.Structure.IpRange__First, typedRuleSet.RoleNode] = value;
			}
		}

		public string Last
		{
			get
			{
				return (string)((Node)TreeNode)[typedRuleSet.Structure.IpRange__Last];
			}
			set
			{
				((Node)TreeNode)[typedRuleSet.Structure.IpRange__Last, typedRuleSet.RoleNode] = value;
			}
		}
		#endregion
		#region Targets

		#endregion
	}
}
