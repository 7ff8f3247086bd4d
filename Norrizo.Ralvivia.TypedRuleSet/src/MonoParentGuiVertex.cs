namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Gui vertex whose kind has a single parent.
	/// </summary>
	public interface MonoParentGuiVertex: GuiVertex, MonoParentVertex
	{
	}
}
