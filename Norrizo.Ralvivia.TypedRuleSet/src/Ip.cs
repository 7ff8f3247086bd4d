/*
 * Abstract typed wrapper over an IP entry tree node. New picks the concrete subclass from the
 * node's structural type, and instances sort by Rank, which is the tree node key.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public abstract class Ip : __TypedRuleSetObject, IComparable
	{
		#region Object, FieldNode and Event Management
		public new TreeNode TreeNode
		{
			get
			{
				return (TreeNode)Node;
			}
		}
		#endregion
		#region Constructor
		protected Ip(TypedRuleSet typedRuleSet, TreeNode ipTreeNode): base(typedRuleSet, ipTreeNode) {}

		/// <summary>
		/// Tests IpAddress, IpRange and IpSubnet in that order and delegates to that subclass's
		/// New. A null node gives null, and any other node type throws ArgumentException.
		/// </summary>
		internal static Ip New(TypedRuleSet typedRuleSet, TreeNode ipTreeNode)
		{
			if(ipTreeNode == null)
			{
				return null;
			}
			else if(((Node)ipTreeNode).Is(typedRuleSet.Structure.IpAddress))
			{
				return IpAddress.New(typedRuleSet, ipTreeNode);
			}
			else if(((Node)ipTreeNode).Is(typedRuleSet.Structure.IpRange))
			{
				return IpRange.New(typedRuleSet, ipTreeNode);
			}
			else if(((Node)ipTreeNode).Is(typedRuleSet.Structure.IpSubnet))
			{
				return IpSubnet.New(typedRuleSet, ipTreeNode);
			}
			else throw new System.ArgumentException("Unexpected type of TreeNode.");
		}
		#endregion
		#region Queries

		public IpFiltering IpFiltering
		{
			get
			{
				// The owning IpFiltering is the parent tree node of this entry.
				TreeNode TreeNode = this.TreeNode.ParentTreeNode; 
				IpFiltering Result = Norrizo.Ralvivia.TypedRuleSet.IpFiltering.New(typedRuleSet, TreeNode);
				return Result;
			}
		}
		#endregion
		#region Properties

		public int Rank
		{
			get
			{
				// The key is read through as int?, so a key of 5 gives 5, while a non-int key
				// gives null and therefore -1.
				int? Result = TreeNode.Key as int?;
				return Result.HasValue ? Result.Value : -1;
			}
			set
			{
				TreeNode.UpdateKey(value);
			}
		}

		public bool Authorized
		{
			get
			{
				return (bool)((Node)TreeNode)[typedRuleSet.Structure.Ip__Authorized];
			}
			set
			{
				((Node)TreeNode)[typedRuleSet.Structure.Ip__Authorized, typedRuleSet.RoleNode] = value;
			}
		}
		#endregion
		#region Targets

		#endregion
		#region ImplementationOfIComparable
		public int CompareTo(object obj)
		{
			// Ordering compares only Rank, so two entries with equal ranks compare as 0; a non-Ip
			// argument throws ArgumentException.
			if(obj is Ip)
			{
				return Rank.CompareTo(((Ip)obj).Rank);
			}
			else
			{
				throw new System.ArgumentException("Cannot compare a Ip with a " + obj.GetType().ToString());
			}
		}
		#endregion
	}
}
