/*
 * Projects a collection of PublicRoleKind items from one TypedRuleSet onto the Root and Kind each
 * item refers to, returning each as a typed collection bound to the same rule set.
 */
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
#pragma warning disable 108
	public class PublicRoleKinds : __TypedRuleSetObjectList<PublicRoleKind>
	{
		// generic constructor

		internal PublicRoleKinds(TypedRuleSet typedRuleSet, UniqueLinkedList<PublicRoleKind> enumerator) : base(typedRuleSet, enumerator) {}
		internal PublicRoleKinds(TypedRuleSet typedRuleSet, List<PublicRoleKind> enumerator) : base(typedRuleSet, enumerator) {}

		public Roots Roots
		{
			get
			{
				UniqueLinkedList<Root> ret = new UniqueLinkedList<Root>();
				foreach (PublicRoleKind obj in this)
				{
					// Reads each item's own Root, unlike the Root properties of PlugIns and
					// RankFieldEditors, which return the rule set's.
					ret.Add(obj.Root);
				}
				return new Roots(typedRuleSet, ret);
			}
		}

		public Kinds Kinds
		{
			get
			{
				UniqueLinkedList<Kind> ret = new UniqueLinkedList<Kind>();
				foreach (PublicRoleKind obj in this)
				{
					ret.Add(obj.Kind);
				}
				return new Kinds(typedRuleSet, ret);
			}
		}
	}
}
