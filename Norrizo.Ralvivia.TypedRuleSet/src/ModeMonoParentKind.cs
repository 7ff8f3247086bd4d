/*
 * Declares a kind that is both a ModeKind and a MonoParentKind, with a settable BaseMonoParentKind
 * and mode geneses keyed by an ApplyingOfInheritance; inserting one also takes a ModePrefix.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
	public interface ModeMonoParentKind: ModeKind, MonoParentKind
	{
		BaseMonoParentKind BaseMonoParentKind
		{
			set;
			get;
		}
		ModeGenesis ModeGenesis(ApplyingOfInheritance applyingOfInheritance);
		ModeGeneses ModeGeneses
		{
			get;
		}
		ModeGenesis InsertModeGenesis(ApplyingOfInheritance applyingOfInheritance, ModePrefix modePrefix);
	}
}
