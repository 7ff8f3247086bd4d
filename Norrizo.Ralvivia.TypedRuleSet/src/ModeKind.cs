/*
 * Declares a mode kind with a settable Implemented flag, and lookup, listing and insertion of its
 * links to core kinds, each keyed by the core Kind.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
	public interface ModeKind: Kind
	{
		bool Implemented
		{
			set;
			get;
		}
		LinkBetweenModeAndCore LinkBetweenModeAndCoreBeingModeKind(Kind coreKind);
		LinksBetweenModeAndCore LinksBetweenModeAndCoreBeingModeKind
		{
			get;
		}
		LinkBetweenModeAndCore InsertLinkBetweenModeAndCoreBeingModeKind(Kind coreKind);
	}
}
