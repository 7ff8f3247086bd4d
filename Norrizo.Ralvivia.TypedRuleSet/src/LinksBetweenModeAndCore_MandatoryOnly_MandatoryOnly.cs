/*
 * Mirrors LinksBetweenModeAndCore for the MandatoryOnly_MandatoryOnly item type. Getters collect
 * ModeKind, CoreKind or Rank from every item in enumeration order into newly built results that
 * share the same typedRuleSet. SetRankAcrossList writes one value to all items under a single
 * TypedRuleSetBuffer and calls Send after the loop.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class
		LinksBetweenModeAndCore_MandatoryOnly_MandatoryOnly
		:
			__TypedRuleSetObjectList<LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly>
	{
		internal	LinksBetweenModeAndCore_MandatoryOnly_MandatoryOnly(TypedRuleSet typedRuleSet, Tools.Common.UniqueLinkedList<LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly		> enumerator) : base(typedRuleSet, enumerator)
		{
		}
		internal	LinksBetweenModeAndCore_MandatoryOnly_MandatoryOnly(TypedRuleSet typedRuleSet, System.Collections.Generic.List           <LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly>        enumerator) : base(typedRuleSet, enumerator)
		{
		}
		/// <summary>
		/// Returns a new ModeKinds on each call, so changes to it do not affect the items.
		/// </summary>
		public new ModeKinds ModeKinds
		{
			get
			{
				Tools.Common.UniqueLinkedList<ModeKind> enumerator=new Tools.Common.UniqueLinkedList<ModeKind>();
				foreach(LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly linkBetweenModeAndCore_MandatoryOnly_MandatoryOnly in this)
				{
					enumerator.Add(linkBetweenModeAndCore_MandatoryOnly_MandatoryOnly.ModeKind);
				}
				return (new ModeKinds(typedRuleSet, enumerator));
			}
		}
		/// <summary>
		/// Each CoreKind goes into the general Kinds collection, not into a type tied to this item
		/// class.
		/// </summary>
		public new Kinds CoreKinds
		{
			get
			{
				Tools.Common.UniqueLinkedList<Kind> enumerator=new Tools.Common.UniqueLinkedList<Kind>();
				foreach(LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly linkBetweenModeAndCore_MandatoryOnly_MandatoryOnly in this)
				{
					enumerator.Add(linkBetweenModeAndCore_MandatoryOnly_MandatoryOnly.CoreKind);
				}
				return (new Kinds(typedRuleSet, enumerator));
			}
		}
		/// <summary>
		/// Ranks are kept per item and not merged: items ranked 2, 2 and 5 give [2, 2, 5].
		/// </summary>
		public			System.Collections.Generic.List<System.Int32> Ranks
		{
			get
			{
				System.Collections.Generic.List<System.Int32> properties=new System.Collections.Generic.List<System.Int32>();
				foreach(LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly linkBetweenModeAndCore_MandatoryOnly_MandatoryOnly in this)
				{
					properties.Add(linkBetweenModeAndCore_MandatoryOnly_MandatoryOnly.Rank);
				}
				return (properties);
			}
		}
		/// <summary>
		/// Every item ends with the same Rank, so afterwards Ranks returns that value repeated once
		/// per item. If a setter throws, Send is never reached.
		/// </summary>
		public			void SetRankAcrossList(System.Int32 value)
		{
			using(TypedRuleSetBuffer typedRuleSetBuffer=new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly linkBetweenModeAndCore_MandatoryOnly_MandatoryOnly in this)
				{
					linkBetweenModeAndCore_MandatoryOnly_MandatoryOnly.Rank=value;
				}
				typedRuleSetBuffer.Send();
			}
		}
	}
}
