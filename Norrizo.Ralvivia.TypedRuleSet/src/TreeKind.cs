/*
 * Declares a MonoParentKind for trees with one key-updating incoming event, links to mode tree
 * kinds, path-keyed way, gui and plain tree vertices, views keyed by a tree way vertex, and one
 * SqlFunctionsReader.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
	public interface TreeKind: MonoParentKind
	{
		KeyUpdatingIncomingEvent KeyUpdatingIncomingEvent
		{
			get;
		}
		/// <summary>
		/// The event is exposed as a single value rather than a collection, and it is inserted
		/// without any arguments.
		/// </summary>
		KeyUpdatingIncomingEvent InsertKeyUpdatingIncomingEvent();
		LinkBetweenModeAndCore_Tree_Tree LinkBetweenModeAndCore_Tree_TreeBeingCoreTreeKind(ModeTreeKind modeTreeKind);
		LinksBetweenModeAndCore_Tree_Tree LinksBetweenModeAndCore_Tree_TreeBeingCoreTreeKind
		{
			get;
		}
		
		TreeWayVertex TreeWayVertex(string path);
		TreeWayVertices TreeWayVertices
		{
			get;
		}
		TreeWayVertex InsertTreeWayVertex(string path);
		TreeGuiVertex TreeGuiVertex(string path);
		TreeGuiVertices TreeGuiVertices
		{
			get;
		}
		/// <summary>
		/// As with the other kinds, a gui vertex insert needs the WayVertex it refers to, while
		/// plain tree vertices can only be looked up and listed.
		/// </summary>
		TreeGuiVertex InsertTreeGuiVertex(string path, WayVertex referencedWayVertex);
		TreeVertex TreeVertex(string path);
		TreeVertices TreeVertices
		{
			get;
		}
		TreeView TreeView(TreeWayVertex treeWayVertex);
		TreeViews TreeViews
		{
			get;
		}
		
		SqlFunctionsReader SqlFunctionsReader_By_Target
		{
			get;
		}
	}
}
