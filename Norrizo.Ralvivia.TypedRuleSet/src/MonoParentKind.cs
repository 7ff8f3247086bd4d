/*
 * Declares a kind with a single settable parent Kind and three path-keyed vertex families: way
 * vertices, gui vertices and plain vertices.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
	public interface MonoParentKind: Kind
	{
		Kind ParentKind
		{
			set;
			get;
		}
		
		MonoParentWayVertex MonoParentWayVertex(string path);
		MonoParentWayVertices MonoParentWayVertices
		{
			get;
		}
		MonoParentWayVertex InsertMonoParentWayVertex(string path);
		MonoParentGuiVertex MonoParentGuiVertex(string path);
		MonoParentGuiVertices MonoParentGuiVertices
		{
			get;
		}
		/// <summary>
		/// A gui vertex is inserted against an existing WayVertex it references; plain vertices of
		/// this kind have lookup and listing but no insert method.
		/// </summary>
		MonoParentGuiVertex InsertMonoParentGuiVertex(string path, WayVertex referencedWayVertex);
		MonoParentVertex MonoParentVertex(string path);
		MonoParentVertices MonoParentVertices
		{
			get;
		}
	}
}
