/*
 * Offers bulk views over LinkBetweenModeAndCore items. Getters gather each item's ModeKind or
 * CoreKind into new typed collections bound to the same rule set, or each Rank into a fresh
 * List<int>, all in enumeration order. SetRankAcrossList writes one rank to every item inside a
 * TypedRuleSetBuffer and calls Send once after the loop.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class
		LinksBetweenModeAndCore
		:
			__TypedRuleSetObjectList<LinkBetweenModeAndCore>
	{
		internal	LinksBetweenModeAndCore(TypedRuleSet typedRuleSet, Tools.Common.UniqueLinkedList<LinkBetweenModeAndCore		> enumerator) : base(typedRuleSet, enumerator)
		{
		}
		internal	LinksBetweenModeAndCore(TypedRuleSet typedRuleSet, System.Collections.Generic.List           <LinkBetweenModeAndCore>        enumerator) : base(typedRuleSet, enumerator)
		{
		}
		public new ModeKinds ModeKinds
		{
			get
			{
				Tools.Common.UniqueLinkedList<ModeKind> enumerator=new Tools.Common.UniqueLinkedList<ModeKind>();
				foreach(LinkBetweenModeAndCore linkBetweenModeAndCore in this)
				{
					enumerator.Add(linkBetweenModeAndCore.ModeKind);
				}
				return (new ModeKinds(typedRuleSet, enumerator));
			}
		}
		/// <summary>
		/// Core kinds are wrapped in the general Kinds collection, one entry per item, with no null
		/// check.
		/// </summary>
		public new Kinds CoreKinds
		{
			get
			{
				Tools.Common.UniqueLinkedList<Kind> enumerator=new Tools.Common.UniqueLinkedList<Kind>();
				foreach(LinkBetweenModeAndCore linkBetweenModeAndCore in this)
				{
					enumerator.Add(linkBetweenModeAndCore.CoreKind);
				}
				return (new Kinds(typedRuleSet, enumerator));
			}
		}
		public			System.Collections.Generic.List<System.Int32> Ranks
		{
			get
			{
				System.Collections.Generic.List<System.Int32> properties=new System.Collections.Generic.List<System.Int32>();
				foreach(LinkBetweenModeAndCore linkBetweenModeAndCore in this)
				{
					properties.Add(linkBetweenModeAndCore.Rank);
				}
				return (properties);
			}
		}
		/// <summary>
		/// If a Rank setter throws, Send is skipped and the using block only disposes the buffer.
		/// An empty list still creates the buffer and sends.
		/// </summary>
		public			void SetRankAcrossList(System.Int32 value)
		{
			using(TypedRuleSetBuffer typedRuleSetBuffer=new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(LinkBetweenModeAndCore linkBetweenModeAndCore in this)
				{
					linkBetweenModeAndCore.Rank=value;
				}
				typedRuleSetBuffer.Send();
			}
		}
	}
}
