/*
 * Wraps a tree node that stands for a named data supervisor. The node's key is the supervisor's
 * name, and the Config and Role children are found by structure type and wrapped fresh on each
 * read. Root comes from the rule set itself and not from this node.
 */
namespace Norrizo.Ralvivia.TypedRuleSet {
	using System;

	public class DataSupervisor:
		__TypedRuleSetObject
	{
		public Norrizo.Ralvivia.WritableNodeSet.TreeNode TreeNode {
			get {
				return (Norrizo.Ralvivia.WritableNodeSet.TreeNode)this.Node;
			}
		}

		protected DataSupervisor(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode dataSupervisorTreeNode):
			base(typedRuleSet, dataSupervisorTreeNode)
		{
		}

		/// <summary>
		/// Null gives null; a node of any other structure type throws ArgumentException.
		/// </summary>
		internal static DataSupervisor New(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode dataSupervisorTreeNode)
		{
			if (dataSupervisorTreeNode == null) {
				return null;
			} else if (dataSupervisorTreeNode.Is(typedRuleSet.Structure.DataSupervisor)) {
				return new DataSupervisor(typedRuleSet, dataSupervisorTreeNode);
			} else {
				throw new ArgumentException("Unexpected type of TreeNode.");
			}
		}

		public string Name {
			get {
				// The key is cast to string, so a missing key reads as null and a key of another
				// type throws InvalidCastException.
				return (string)this.TreeNode.Key;
			}
			set {
				// Renaming rewrites the node's key, which is the same value that Name reads back.
				this.TreeNode.UpdateKey(value);
			}
		}

		public Norrizo.Ralvivia.TypedRuleSet.Root Root {
			get {
				// Every supervisor in one rule set returns the same Root, because it is taken from
				// the shared rule set.
				return this.typedRuleSet.Root;
			}
		}
		public Norrizo.Ralvivia.TypedRuleSet.Config Config {
			get {
				Norrizo.Ralvivia.WritableNodeSet.HeapNode HeapNode = this.Node.Child(this.typedRuleSet.Structure.Config);
				Norrizo.Ralvivia.TypedRuleSet.Config config = Norrizo.Ralvivia.TypedRuleSet.Config.New(this.typedRuleSet, HeapNode);
				return config;
			}
		}
		public Norrizo.Ralvivia.TypedRuleSet.Role Role {
			get {
				Norrizo.Ralvivia.WritableNodeSet.HeapNode HeapNode = this.Node.Child(this.typedRuleSet.Structure.Role);
				Norrizo.Ralvivia.TypedRuleSet.Role role = Norrizo.Ralvivia.TypedRuleSet.Role.New(this.typedRuleSet, HeapNode);
				return role;
			}
		}
	}
}
