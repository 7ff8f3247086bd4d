/*
 * Declares the contract for a link kind: a Kind with a settable flag, command methods that take
 * string parameter arrays, its key parent kinds, links to mode link kinds, and path-keyed way, gui
 * and plain link vertices plus views keyed by a way vertex.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
	public interface LinkKind: Kind
	{
		bool BreaksOnSuccessfulCombinationChecking
		{
			set;
			get;
		}
		void SmartDefaultNamingClick(params string[] parameters);
		void CreateParentGettersClick(params string[] parameters);
		void InsertFirstModesClick(params string[] parameters);
		void DeleteModesClick(params string[] parameters);
		Kinds KeyParentKinds
		{
			get;
		}
		LinkBetweenModeAndCore_Link_Link LinkBetweenModeAndCore_Link_LinkBeingCoreLinkKind(ModeLinkKind modeLinkKind);
		LinksBetweenModeAndCore_Link_Link LinksBetweenModeAndCore_Link_LinkBeingCoreLinkKind
		{
			get;
		}
		
		LinkWayVertex LinkWayVertex(string path);
		LinkWayVertices LinkWayVertices
		{
			get;
		}
		LinkWayVertex InsertLinkWayVertex(string path);
		LinkGuiVertex LinkGuiVertex(string path);
		LinkGuiVertices LinkGuiVertices
		{
			get;
		}
		/// <summary>
		/// Inserting a gui vertex also needs the WayVertex it refers to, whereas a way vertex needs
		/// only a path; plain link vertices can be looked up and listed but not inserted here.
		/// </summary>
		LinkGuiVertex InsertLinkGuiVertex(string path, WayVertex referencedWayVertex);
		LinkVertex LinkVertex(string path);
		LinkVertices LinkVertices
		{
			get;
		}
		LinkView LinkView(LinkWayVertex linkWayVertex);
		LinkViews LinkViews
		{
			get;
		}
	}
}
