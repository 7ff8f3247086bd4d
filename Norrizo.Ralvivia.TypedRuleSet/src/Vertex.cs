/*
 * Declares the base vertex contract: a deletable wrapper of a Node in a TypedRuleSet with a
 * settable path, its Kind, tree display flags, command methods, related vertex sets, a
 * GuiWayBuilder, and edges to next and previous vertices.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public interface Vertex
	{
		TypedRuleSet TypedRuleSet
		{
			get;
		}
		
		Node Node
		{
			get;
		}
		void Delete();
		
		bool Equals(
			object obj);
		
		int GetHashCode();
		string Path
		{
			set;
			get;
		}
		
		Kind Kind
		{
			get;
		}
		/// <summary>
		/// The nullable bool leaves room for a third, unset state besides true and false.
		/// </summary>
		System.Nullable<bool> VertexIsReadonly
		{
			set;
			get;
		}
		void RemoveChildrenWaysClick(params string[] parameters);
		void CreateWaysToRootClick(params string[] parameters);
		bool UseLabelInTreeView
		{
			set;
			get;
		}
		bool UseIconInTreeView
		{
			set;
			get;
		}
		bool IsStartVertex
		{
			get;
		}
		Kind StartingPointKind
		{
			get;
		}
		
		/// <summary>
		/// Both neighbourhood and subtree vertices are returned as a Vertices collection; how they
		/// are filled is left to implementations.
		/// </summary>
		Vertices NeighborhoodVertices
		{
			get;
		}
		
		Vertices SubTreeVertices
		{
			get;
		}
		
		GuiWayBuilder GuiWayBuilder
		{
			get;
		}
		
		GuiWayBuilder InsertGuiWayBuilder();
		
		/// <summary>
		/// Next and previous edges are each looked up by the vertex at the other end, and inserting
		/// one also takes a version string.
		/// </summary>
		Edge NextEdge(Vertex nextVertex);
		Edges NextEdges
		{
			get;
		}
		Edge InsertNextEdge(Vertex nextVertex, string version);
		
		Edge PreviousEdge(Vertex previousVertex);
		Edges PreviousEdges
		{
			get;
		}
		Edge InsertPreviousEdge(Vertex previousVertex, string version);
	}
}
