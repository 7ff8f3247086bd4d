/*
 * Wraps a TreeNode of the ServerAddOn structure type. Its name, file name, description and
 * mandatory flag are stored attributes, and its rank is the tree node's key. Instances compare by
 * Rank, so a list of them sorts into rank order. The owning AddOnManager is reached through the
 * parent OnlyNode.
 */
using System;
using WritableNodeSet = Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet {
	public class ServerAddOn: __TypedRuleSetObject, IComparable
	{
		#region Constructors
		
		protected ServerAddOn(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode serverAddOnTreeNode)
		: base(typedRuleSet, serverAddOnTreeNode) {}
		
		internal new static ServerAddOn New(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode serverAddOnTreeNode) {
			if (serverAddOnTreeNode == null) {
				return null;
			} else if (serverAddOnTreeNode.Is(typedRuleSet.Structure.ServerAddOn)) {
				return new ServerAddOn(typedRuleSet, serverAddOnTreeNode);
			} else {
				throw new System.ArgumentException("Unexpected type of TreeNode.");
			}
		}
		
		#endregion Constructors
		#region Wrappers (0)
		
		#region TreeNode
		
		public WritableNodeSet.TreeNode TreeNode {
			get {
				return (WritableNodeSet.TreeNode)Node;
			}
		}
		
		#endregion TreeNode
		
		#endregion Wrappers
		#region Properties (5)
		
		#region Rank
		public int Rank {
			get {
				// A key that is not a boxed int, including a null key, reads as -1. Add-ons
				// without a rank therefore sort before any with a non-negative rank.
				return TreeNode.Key as int? ?? -1;
			}
			set {
				// The rank is the node's key itself, so setting it goes through UpdateKey rather
				// than an attribute write.
				TreeNode.UpdateKey(value);
			}
		}
		#endregion Rank
		#region AddOnManager
		public AddOnManager AddOnManager {
			get {
				WritableNodeSet.OnlyNode OnlyNode = TreeNode.ParentOnlyNode;
				AddOnManager result = AddOnManager.New(typedRuleSet, OnlyNode);
				return result;
			}
		}
		#endregion AddOnManager
		#region Name
		public string Name {
			get {
				return TreeNode[typedRuleSet.Structure.ServerAddOn__Name];
			}
			set {
				TreeNode[typedRuleSet.Structure.ServerAddOn__Name, typedRuleSet.RoleNode] = value;
			}
		}
		#endregion Name
		#region FileName
		public string FileName {
			get {
				return TreeNode[typedRuleSet.Structure.ServerAddOn__FileName];
			}
			set {
				TreeNode[typedRuleSet.Structure.ServerAddOn__FileName, typedRuleSet.RoleNode] = value;
			}
		}
		#endregion FileName
		#region Description
		public string Description {
			get {
				return TreeNode[typedRuleSet.Structure.ServerAddOn__Description];
			}
			set {
				TreeNode[typedRuleSet.Structure.ServerAddOn__Description, typedRuleSet.RoleNode] = value;
			}
		}
		#endregion Description
		#region Mandatory
		public bool Mandatory {
			get {
				return TreeNode[typedRuleSet.Structure.ServerAddOn__Mandatory];
			}
			set {
				TreeNode[typedRuleSet.Structure.ServerAddOn__Mandatory, typedRuleSet.RoleNode] = value;
			}
		}
		#endregion Mandatory
		#endregion Properties
		
		#region IComparable Implementation
		
		/// <summary>
		/// Compares by Rank alone: for example, ranks 2 and 5 give a negative result, and equal
		/// ranks give 0. An argument that is not a ServerAddOn throws ArgumentException naming its
		/// type.
		/// </summary>
		public Int32 CompareTo(Object obj) {
			if (obj is ServerAddOn) {
				return this.Rank.CompareTo(((ServerAddOn)obj).Rank);
			} else {
				throw new ArgumentException("Cannot compare a ServerAddOn with a " + obj.GetType().ToString());
			}
		}
		
		#endregion
	}
}
