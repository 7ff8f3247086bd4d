// TypedRuleSet Role declaration file.
// coding: utf-8 

namespace Norrizo.Ralvivia.TypedRuleSet { 

using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;

// Instance class Role.
public class Role : __TypedRuleSetObject {

	// HeapNode.

	public HeapNode HeapNode {
		get {
			// The cast relies on the node being a HeapNode, which holds for instances built
			// through New because it only accepts a HeapNode.
			return (HeapNode)Node;
		}
	}



	// Instantiation, access.

	protected Role(TypedRuleSet typedRuleSet, HeapNode roleHeapNode)
		: base(typedRuleSet, roleHeapNode) {
	}


	// Delete.

	public void Delete() {
		// Every call throws, so removing a role has to go through the node that Contributor
		// returns.
		throw new Exception("A HeapNode cannot be directly deleted. You should delete its contributor instead.");
	}


	// Create a new Instance class Role object given a Role type Node.

	internal static Role New(TypedRuleSet typedRuleSet, HeapNode roleHeapNode) {
		// Null gives null, a node of type Role is wrapped, and any other node type throws
		// ArgumentException.
		if (roleHeapNode == null)
			return null;
		else if (roleHeapNode.Is(typedRuleSet.Structure.Role))
			return new Role(typedRuleSet, roleHeapNode);
		else throw new ArgumentException("Unexpected type of HeapNode.");
	}


	// Contributor.

	public __TypedRuleSetObject Contributor {
		get {
			// The types are tested in a fixed order, and the first match picks the wrapper. A
			// contributor of none of these four types is not rejected but wrapped as a plain
			// __TypedRuleSetObject.
			Node node = HeapNode.Contributor;
			{
				if (node.Is(typedRuleSet.Structure.Administrator)) {
					return Administrator.New(typedRuleSet, (TreeNode)node);
				}
				else if (node.Is(typedRuleSet.Structure.AppliArchitect)) {
					return AppliArchitect.New(typedRuleSet, (TreeNode)node);
				}
				else if (node.Is(typedRuleSet.Structure.DataSupervisor)) {
					return DataSupervisor.New(typedRuleSet, (TreeNode)node);
				}
				else if (node.Is(typedRuleSet.Structure.WebServer)) {
					// WebServer contributors are cast to OnlyNode, while the other three branches
					// cast to TreeNode.
					return WebServer.New(typedRuleSet, (OnlyNode)node);
				}
				else return new __TypedRuleSetObject(typedRuleSet, node);
			}
		}
	}


	// AdministratorContributor.

	public Administrator AdministratorContributor {
		get {
			// The result is the contributor only when it is an Administrator, and null otherwise.
			Node node = HeapNode.Contributor;
			{
				if (node.Is(typedRuleSet.Structure.Administrator)) {
					return Administrator.New(typedRuleSet, (TreeNode)node);
				}
				else
					{ return null; }
			}
		}
	}


	// AppliArchitectContributor.

	public AppliArchitect AppliArchitectContributor {
		get {
			// The result is null for any contributor that is not an AppliArchitect, including ones
			// Contributor would wrap under another type.
			Node node = HeapNode.Contributor;
			{
				if (node.Is(typedRuleSet.Structure.AppliArchitect)) {
					return AppliArchitect.New(typedRuleSet, (TreeNode)node);
				}
				else
					{ return null; }
			}
		}
	}


	// DataSupervisorContributor.

	public DataSupervisor DataSupervisorContributor {
		get {
			Node node = HeapNode.Contributor;
			{
				if (node.Is(typedRuleSet.Structure.DataSupervisor)) {
					return DataSupervisor.New(typedRuleSet, (TreeNode)node);
				}
				else
					{ return null; }
			}
		}
	}


	// WebServerContributor.

	public WebServer WebServerContributor {
		get {
			// The cast here is to OnlyNode, matching the WebServer branch of Contributor.
			Node node = HeapNode.Contributor;
			{
				if (node.Is(typedRuleSet.Structure.WebServer)) {
					return WebServer.New(typedRuleSet, (OnlyNode)node);
				}
				else
					{ return null; }
			}
		}
	}


	// Name.

	public string Name {
		get {
			return (string)HeapNode[typedRuleSet.Structure.Role__Name];
		}
		set {
			HeapNode[typedRuleSet.Structure.Role__Name, typedRuleSet.RoleNode] = value;
		}
	}


	// Logged.

	public bool Logged {
		get {
			return (bool)HeapNode[typedRuleSet.Structure.Role__Logged];
		}
		set {
			HeapNode[typedRuleSet.Structure.Role__Logged, typedRuleSet.RoleNode] = value;
		}
	}


	// Theme.

	public Theme Theme {
		get {
			// The theme is stored as a node reference, so the getter casts and wraps it. The
			// setter stores value.Node, and a null Theme clears the reference.
			TreeNode treeNode = (TreeNode)HeapNode[typedRuleSet.Structure.Role__Theme];
			return Theme.New(typedRuleSet, treeNode);
		}
		set {
			if (value == null)
				HeapNode[typedRuleSet.Structure.Role__Theme, typedRuleSet.RoleNode] = null;
			else
				HeapNode[typedRuleSet.Structure.Role__Theme, typedRuleSet.RoleNode] = value.Node;
		}
	}


	// CreateDefaultAccess.

	public void CreateDefaultAccessClick(params string[] parameters) {
		// This runs the CreateDefaultAccess action on the heap node with the caller's parameters
		// and the rule set's RoleNode. With no arguments, params passes an empty array.
		HeapNode.Click(typedRuleSet.Structure.Role__CreateDefaultAccess, parameters, typedRuleSet.RoleNode);
	}


	// IsApplicationRole.

	public bool IsApplicationRole {
		get {
			bool? result;
			// The expression is evaluated inside a readable transaction on the underlying NodeSet,
			// and that transaction is disposed before the result is checked. A null result is
			// raised as ApplicationErrorException rather than treated as false.
			using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
				result = typedRuleSet.Global.Role.IsApplicationRoleExpression.Evaluate(Node, transaction);
			}
			if (result != null) return result.Value; else throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationRole should not return null");
		}
	}


	// ConfigPriority.

	public ConfigPriority ConfigPriority(int rank) {
		TreeNode childTreeNode = Node.Child(typedRuleSet.Structure.ConfigPriority, rank);
		// The type is fully qualified because inside Role the simple name ConfigPriority resolves
		// to this method, not to the class.
		return Norrizo.Ralvivia.TypedRuleSet.ConfigPriority.New(typedRuleSet, childTreeNode);
	}


	// FindConfigPriorityByConfig.

	public ConfigPriority FindConfigPriorityByConfig(Config config) {
		// The search returns the ConfigPriority child whose ConfigPriority__Config attribute
		// matches config.
		TreeNode foundChildTreeNode = Node.FindChild(typedRuleSet.Structure.ConfigPriority, typedRuleSet.Structure.ConfigPriority__Config, config);
		return Norrizo.Ralvivia.TypedRuleSet.ConfigPriority.New(typedRuleSet, foundChildTreeNode);
	}


	// ConfigPriorities.

	public ConfigPriorities ConfigPriorities {
		get {
			List<ConfigPriority> list = new List<ConfigPriority>();
			// Each read enumerates the children again and builds a new list of wrappers.
			foreach (TreeNode childTreeNode in Node.Children(typedRuleSet.Structure.ConfigPriority))
				list.Add(Norrizo.Ralvivia.TypedRuleSet.ConfigPriority.New(typedRuleSet, childTreeNode));
			System.Collections.Generic.List<ConfigPriority> list2 = list;
			return new ConfigPriorities(typedRuleSet, list2);
		}
	}


	// InsertConfigPriority.

	public ConfigPriority InsertConfigPriority(Config config) {
		// The null second argument leaves no link key. The initial StateNode sets Config to
		// config.Node, or to null when config is null, so the new priority exists already bound.
		TreeNode insertedTreeNode = Node.InsertChild(typedRuleSet.Structure.ConfigPriority, null, new StateNode(TypedRuleSet.Structure.ConfigPriority__Config, config == null ? null : config.Node));
		return Norrizo.Ralvivia.TypedRuleSet.ConfigPriority.New(typedRuleSet, insertedTreeNode);
	}


	// LinkBetweenAccessAndRole.

	public LinkBetweenAccessAndRole LinkBetweenAccessAndRole(Access access) {
		// access.Node is dereferenced with no check, so a null access throws
		// NullReferenceException. The link is looked up under the Role end key with access as the
		// other end.
		LinkNode childLinkNode = Node.Child(typedRuleSet.Structure.LinkBetweenAccessAndRole__Role, new Node[] {access.Node});
		LinkBetweenAccessAndRole result = Norrizo.Ralvivia.TypedRuleSet.LinkBetweenAccessAndRole.New(typedRuleSet, childLinkNode);
		return result;
	}


	// LinksBetweenAccessAndRole.

	public LinksBetweenAccessAndRole LinksBetweenAccessAndRole {
		get {
			List<LinkBetweenAccessAndRole> list = new List<LinkBetweenAccessAndRole>();
			// The enumeration uses the same LinkBetweenAccessAndRole__Role key as the single-link
			// lookup above.
			foreach (LinkNode childLinkNode in Node.Children(typedRuleSet.Structure.LinkBetweenAccessAndRole__Role))
				list.Add(Norrizo.Ralvivia.TypedRuleSet.LinkBetweenAccessAndRole.New(typedRuleSet, childLinkNode));
			System.Collections.Generic.List<LinkBetweenAccessAndRole> list2 = list;
			return new LinksBetweenAccessAndRole(typedRuleSet, list2);
		}
	}


	// InsertLinkBetweenAccessAndRole.

	public LinkBetweenAccessAndRole InsertLinkBetweenAccessAndRole(Access access) {
		// Insertion names both the link type and the Role end key, and access.Node supplies the
		// other end, so access must be non-null.
		LinkNode insertedLinkNode = Node.InsertChild(typedRuleSet.Structure.LinkBetweenAccessAndRole, typedRuleSet.Structure.LinkBetweenAccessAndRole__Role, new Node[] {access.Node});
		return Norrizo.Ralvivia.TypedRuleSet.LinkBetweenAccessAndRole.New(typedRuleSet, insertedLinkNode);
	}
}
}
