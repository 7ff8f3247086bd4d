/*
 * Declares an OnlyKind with two settable text descriptions, one for inserting and one for deleting
 * a node, and lookup and listing of its links to ModeOptionalOnlyKind values.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
	public interface OptionalOnlyKind: OnlyKind
	{
		string NodeInsertingDescription
		{
			set;
			get;
		}
		string NodeDeletingDescription
		{
			set;
			get;
		}
		LinkBetweenModeAndCore_OptionalOnly_OptionalOnly LinkBetweenModeAndCore_OptionalOnly_OptionalOnlyBeingCoreOptionalOnlyKind(ModeOptionalOnlyKind modeOptionalOnlyKind);
		LinksBetweenModeAndCore_OptionalOnly_OptionalOnly LinksBetweenModeAndCore_OptionalOnly_OptionalOnlyBeingCoreOptionalOnlyKind
		{
			get;
		}
	}
}
