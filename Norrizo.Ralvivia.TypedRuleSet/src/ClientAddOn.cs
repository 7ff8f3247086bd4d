/*
 * Wraps a tree node of the ClientAddOn type as a typed rule-set object. The static New factory
 * checks the node's type before wrapping it. Each property then reads or writes one field of that
 * node through the descriptors in typedRuleSet.Structure: reads pass only the field, and writes
 * also pass typedRuleSet.RoleNode. The node's key is exposed as Rank, which CompareTo sorts by.
 * The role-kind members look up, list or insert link children that tie this add-on to a Kind.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class ClientAddOn : __TypedRuleSetObject, IComparable
	{
		public TreeNode TreeNode {
			get {
				// The cast holds because New only ever constructs this class from a TreeNode.
				return (TreeNode)Node;
			}
		}

		#region ClientAddOn interface
		protected ClientAddOn(TypedRuleSet typedRuleSet, TreeNode clientAddOnTreeNode)
			: base(typedRuleSet, clientAddOnTreeNode)
		{
		}

		internal static ClientAddOn New(TypedRuleSet typedRuleSet, TreeNode clientAddOnTreeNode)
		{
			// A null node gives null, so a caller can pass a lookup result straight through
			// without checking it first.
			if (clientAddOnTreeNode == null) {
				return null;
			} else if (clientAddOnTreeNode.Is(typedRuleSet.Structure.ClientAddOn)) {
				return new ClientAddOn(typedRuleSet, clientAddOnTreeNode);
			}

			// Any node that is not of the ClientAddOn type is refused here rather than wrapped.
			throw new ArgumentException("Unexpected type of TreeNode.");
		}

		public int Rank {
			get {
				// A key that is not a boxed int, including a missing key, yields -1; a key of 3
				// gives a Rank of 3.
				return (TreeNode.Key as int?) ?? -1;
			}
			set {
				// The key itself is replaced, so the new value is what later Rank reads and
				// CompareTo see.
				TreeNode.UpdateKey(value);
			}
		}
		public AddOnManager AddOnManager {
			get {
				OnlyNode managerOnlyNode = TreeNode.ParentOnlyNode;
				// A fresh wrapper is built from the parent OnlyNode on every read.
				AddOnManager manager = Norrizo.Ralvivia.TypedRuleSet.AddOnManager.New(typedRuleSet, managerOnlyNode);

				return manager;
			}
		}
		public string Name {
			get {
				return TreeNode[typedRuleSet.Structure.ClientAddOn__Name];
			}
			set {
				// The setter pairs the field with typedRuleSet.RoleNode, the same pattern every
				// setter in this class follows.
				TreeNode[typedRuleSet.Structure.ClientAddOn__Name, typedRuleSet.RoleNode] = value;
			}
		}
		public string FileName {
			get {
				return TreeNode[typedRuleSet.Structure.ClientAddOn__FileName];
			}
			set {
				TreeNode[typedRuleSet.Structure.ClientAddOn__FileName, typedRuleSet.RoleNode] = value;
			}
		}
		public string Description {
			get {
				return TreeNode[typedRuleSet.Structure.ClientAddOn__Description];
			}
			set {
				TreeNode[typedRuleSet.Structure.ClientAddOn__Description, typedRuleSet.RoleNode] = value;
			}
		}
		public bool Mandatory {
			get {
				return TreeNode[typedRuleSet.Structure.ClientAddOn__Mandatory];
			}
			set {
				TreeNode[typedRuleSet.Structure.ClientAddOn__Mandatory, typedRuleSet.RoleNode] = value;
			}
		}
		/// <summary>
		/// Implementation of the IComparable interface
		/// </summary>
		/// <param name="obj">The ClientAddOn to compare with</param>
		/// <returns>The comparison of this.Rank with obj.Rank</returns>
		public int CompareTo(Object obj)
		{
			if (obj is ClientAddOn) {
				// Sorts by Rank in ascending order. With ranks 1 and 4, 1.CompareTo(4) is -1, so
				// the rank-1 add-on comes first. Add-ons without an int key have rank -1 and sort
				// before every rank of 0 or more.
				return this.Rank.CompareTo(((ClientAddOn)obj).Rank);
			} else {
				throw new ArgumentException("Cannot compare a ClientAddOn with a " + obj.GetType().ToString());
			} // if (obj is ClientAddOn)
		} // CompareTo

		public ClientAddOnRoleKind ClientAddOnRoleKind(Kind kind)
		{
			// Finds the link child whose key is the given kind's node. The kind must not be null,
			// since kind.Node is read first.
			LinkNode node = Node.Child(typedRuleSet.Structure.ClientAddOnRoleKind__ClientAddOn, kind.Node);
			ClientAddOnRoleKind clOut = Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(typedRuleSet, (LinkNode)node);
			return clOut;
		}

		public ClientAddOnRoleKinds ClientAddOnRoleKinds {
			get
			{
				List<ClientAddOnRoleKind> instances = new List<ClientAddOnRoleKind>();
				// The list is rebuilt on each read, one wrapper per link child, so the returned
				// collection does not follow later inserts.
				foreach(LinkNode linkNode in Node.Children(typedRuleSet.Structure.ClientAddOnRoleKind__ClientAddOn)) {
					instances.Add(Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(typedRuleSet, linkNode));
				}
				return new ClientAddOnRoleKinds(typedRuleSet, instances);
			}
		}

		public ClientAddOnRoleKind InsertClientAddOnRoleKind(Kind kind)
		{
			// Adds a link child of type ClientAddOnRoleKind under the
			// ClientAddOnRoleKind__ClientAddOn role, keyed by the kind's node, and then wraps the
			// new child.
			LinkNode node = Node.InsertChild(typedRuleSet.Structure.ClientAddOnRoleKind, typedRuleSet.Structure.ClientAddOnRoleKind__ClientAddOn, new Node[]{kind.Node});
			
			return Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(typedRuleSet, node);
		}
		#endregion
	}
}
