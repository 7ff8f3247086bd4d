/*
 * Declares an OnlyKind that can look up, from a given ModeMandatoryOnlyKind, the link joining that
 * mode kind to this core kind, and can list all such links.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
	public interface MandatoryOnlyKind: OnlyKind
	{
		
		LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnlyBeingCoreMandatoryOnlyKind(ModeMandatoryOnlyKind modeMandatoryOnlyKind);
		LinksBetweenModeAndCore_MandatoryOnly_MandatoryOnly LinksBetweenModeAndCore_MandatoryOnly_MandatoryOnlyBeingCoreMandatoryOnlyKind
		{
			get;
		}
	}
}
