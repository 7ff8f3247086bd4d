/*
 * Wraps a list of ClientAddOnRoleKind links in one TypedRuleSet and maps each link to its two
 * ends, the ClientAddOn or the Kind. Each result is gathered in list order into a new wrapper
 * bound to the same rule set.
 */
using System.Collections.Generic;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class ClientAddOnRoleKinds : __TypedRuleSetObjectList<ClientAddOnRoleKind>
	{
		internal ClientAddOnRoleKinds(TypedRuleSet typedRuleSet, UniqueLinkedList<ClientAddOnRoleKind> enumerator) :
			base(typedRuleSet, enumerator) { }

		internal ClientAddOnRoleKinds(TypedRuleSet typedRuleSet, List<ClientAddOnRoleKind> enumerator) :
			base(typedRuleSet, enumerator) { }

		public ClientAddOns ClientAddOns
		{
			get
			{
				// One Add runs per link, so an empty list gives an empty ClientAddOns.
				var clientAddOns = new UniqueLinkedList<ClientAddOn>();
				foreach (var link in this) { clientAddOns.Add(link.ClientAddOn); }
				return new ClientAddOns(typedRuleSet, clientAddOns);
			}
		}

		public Kinds Kinds
		{
			get
			{
				var kinds = new UniqueLinkedList<Kind>();
				foreach (var link in this) { kinds.Add(link.Kind); }
				return new Kinds(typedRuleSet, kinds);
			}
		}
	}
}
