/*
 * Declares a MonoParentKind that adds its own path-keyed way, gui and plain vertex families, views
 * and evaluators.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
	public interface OnlyKind: MonoParentKind
	{
		
		OnlyWayVertex OnlyWayVertex(string path);
		OnlyWayVertices OnlyWayVertices
		{
			get;
		}
		OnlyWayVertex InsertOnlyWayVertex(string path);
		OnlyGuiVertex OnlyGuiVertex(string path);
		OnlyGuiVertices OnlyGuiVertices
		{
			get;
		}
		OnlyGuiVertex InsertOnlyGuiVertex(string path, WayVertex referencedWayVertex);
		OnlyVertex OnlyVertex(string path);
		OnlyVertices OnlyVertices
		{
			get;
		}
		/// <summary>
		/// Views are looked up by an OnlyWayVertex rather than by a path.
		/// </summary>
		OnlyView OnlyView(OnlyWayVertex onlyWayVertex);
		OnlyViews OnlyViews
		{
			get;
		}
		
		/// <summary>
		/// Evaluators are keyed by an InsertingUpdatingOutgoingNodeAction; there is no insert
		/// method for them here.
		/// </summary>
		OnlyEvaluator OnlyEvaluator(InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction);
		OnlyEvaluators OnlyEvaluators
		{
			get;
		}
	}
}
