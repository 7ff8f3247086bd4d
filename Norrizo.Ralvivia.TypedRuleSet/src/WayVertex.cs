/*
 * Declares a Vertex that marks a way: besides Vertex it has commands for building, viewing,
 * printing and cloning ways, a settable TargetWayVertex, one-to-one neighbour vertices, a
 * WayBuilder, views keyed by Kind, and the collections of objects that refer to or wrap this way
 * vertex.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
	public interface WayVertex: Vertex
	{
		void BuildChildrenWaysClick(params string[] parameters);
		/// <summary>
		/// Like VertexIsReadonly, this nullable flag allows an unset state besides true and false.
		/// </summary>
		System.Nullable<bool> ViewsAreReadonly
		{
			set;
			get;
		}
		bool FavoriteWrappingWayVertex
		{
			set;
			get;
		}
		void CreateDefaultViewClick(params string[] parameters);
		void CreateDefaultModeViewsClick(params string[] parameters);
		void CreatePrintingWaysClick(params string[] parameters);
		/// <summary>
		/// TargetWayVertex is settable here, and WayVertices_By_Target lists way vertices reached
		/// through that same target relation.
		/// </summary>
		WayVertex TargetWayVertex
		{
			set;
			get;
		}
		void CloneWaysClick(params string[] parameters);
		
		Vertices PreviousOneToOneVertices
		{
			get;
		}
		
		Vertices NextOneToOneVertices
		{
			get;
		}
		
		WayBuilder WayBuilder
		{
			get;
		}
		
		WayBuilder InsertWayBuilder();
		
		View View(Kind kind);
		Views Views
		{
			get;
		}
		
		/// <summary>
		/// Views are keyed by Kind; View returns one view for a given kind and InsertView adds one
		/// for that kind.
		/// </summary>
		View InsertView(Kind kind);
		
		WayVertices WayVertices_By_Target
		{
			get;
		}
		
		/// <summary>
		/// ReferencingGuiVertices lists gui vertices that refer to this way vertex, the same
		/// reference passed when a gui vertex is inserted.
		/// </summary>
		GuiVertices ReferencingGuiVertices
		{
			get;
		}
		
		GuiWayBuilders GuiWayBuilders_By_ParameterReference
		{
			get;
		}
		
		/// <summary>
		/// Each Wrapped property returns a separate typed collection of columns or contributors
		/// that wrap this way vertex, one per column family.
		/// </summary>
		TreeParentNodeColumns WrappedTreeParentNodeColumns
		{
			get;
		}
		
		OnlyParentNodeColumns WrappedOnlyParentNodeColumns
		{
			get;
		}
		
		KeyParentNodeColumns WrappedKeyParentNodeColumns
		{
			get;
		}
		
		ChildLinkNodesColumns WrappedChildLinkNodesColumns
		{
			get;
		}
		
		ContributorNodeColumnContributors WrappedContributorNodeColumnContributors
		{
			get;
		}
		
		StateColumns WrappedStateColumns
		{
			get;
		}
	}
}
