/*
 * Bundles a node-set event's raw arguments with the rule set the handler belongs to, and turns the
 * event's role node, when there is one, into a typed Role once, at construction.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet {
	public class EventContextArgs {
		public readonly NodeSetEventArgs NodeSetEventArgs;
		public TypedRuleSet TypedRuleSet {
			get {
				return this.typedRuleSet;
			}
		}
		protected readonly TypedRuleSet typedRuleSet;
		public readonly Role Role;
		private Role SetNullableRole(HeapNode RoleHeapNode, TypedRuleSet typedRuleSet) {
			// A missing role node gives a null Role rather than a wrapper around nothing.
			if ((Node) RoleHeapNode == null) {
				return null;
			}
			else {
				return Role.New(typedRuleSet, RoleHeapNode);
			}
		}
		public EventContextArgs(NodeSetEventArgs nodeSetEventArgs, TypedRuleSet typedRuleSet) {
			NodeSetEventArgs = nodeSetEventArgs;
			this.typedRuleSet = typedRuleSet;
			Role = SetNullableRole(nodeSetEventArgs.RoleNode, this.typedRuleSet);
		}
	}
}
