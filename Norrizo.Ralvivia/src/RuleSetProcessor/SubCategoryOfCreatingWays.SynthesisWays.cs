/*
 * Builds the Synthesis branch of the rule-set graph. Synthesis_SubCategory creates the root
 * sub-category vertex, and most other methods add a way vertex of a global Kind, link it under an
 * existing vertex with an edge, and tune that edge (hidden next vertices, locked insert and
 * delete, grouping labels and icons, filtering expressions). Vertices are kept in instance fields
 * that later methods read, so call order matters: parents come before children, for example
 * Synthesis__AddOnManager before Synthesis___ClientAddOn, and Synthesis___Kind and
 * Synthesis___InheritanceLayer before Synthesis___RalviviaClass. Most paths are the parent's Path
 * plus a suffix, while several are fixed literals. Labels and filters are stored as expression
 * text, as the Column label shows, so plain words inside them carry their own escaped quotes.
 */
using System;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
	partial class SubCategoryOfCreatingWays
	{
		/// <summary>
		/// Every other method reads synthesis_SubCategoryVertex, directly or through a vertex
		/// derived from it, so this runs first. It also builds two locked branches, Administrator
		/// and DataSupervisor, each with its own Role child.
		/// </summary>
		void Synthesis_SubCategory()
		{
			synthesis_SubCategoryVertex =
				tools.CreateSubCategory("AppliArchitect.Synthesis_Kind", "Synthesis", "Synthesis", ruleSet.Global.Icon.Synthesis);
			// The tooltip is set on the view of the vertex's own Kind. Because the value is
			// expression text, the sentence is wrapped in escaped quotes to make it a string
			// literal.
			synthesis_SubCategoryVertex.View(synthesis_SubCategoryVertex.Kind).AlternativeNodeTooltip = "\"Synthesis of a Kind, which means that you can create,"
				+ "modify or delete a Kind, Way,View and NodeAction under the same node.\"";

			// If the sub-category path is P, this vertex gets P + ".Administrator", and its role
			// child below gets P + ".Administrator.Role".
			synthesis_AdministratorVertex = ruleSet.Global.Kind.Administrator.InsertWayVertex(synthesis_SubCategoryVertex.Path + ".Administrator");
			// InsertPreviousEdge is called on the child with the parent as argument, which links
			// the sub-category to the administrator vertex and returns the edge that the next
			// lines configure.
			Norrizo.Ralvivia.TypedRuleSet.Edge synthesis_AdministratorVertexEdge = synthesis_AdministratorVertex.InsertPreviousEdge(synthesis_SubCategoryVertex, "");
			// The same three settings repeat on all four edges in this method: the next vertex is
			// hidden, and insert and delete are both switched off on the forward edge.
			synthesis_AdministratorVertexEdge.IsNextVertexHidden = true;
			synthesis_AdministratorVertexEdge.ForwardEdge.AllowInsert = false;
			synthesis_AdministratorVertexEdge.ForwardEdge.AllowDelete = false;

			synthesis_AdministratorRoleVertex = ruleSet.Global.Kind.Role.InsertWayVertex(synthesis_SubCategoryVertex.Path + ".Administrator.Role");
			// Here the link is made from the parent side with InsertNextEdge, attaching the role
			// vertex under the administrator vertex.
			Norrizo.Ralvivia.TypedRuleSet.Edge synthesis_AdministratorRoleVertexEdge = synthesis_AdministratorVertex.InsertNextEdge(synthesis_AdministratorRoleVertex, "");
			synthesis_AdministratorRoleVertexEdge.IsNextVertexHidden = true;
			synthesis_AdministratorRoleVertexEdge.ForwardEdge.AllowInsert = false;
			synthesis_AdministratorRoleVertexEdge.ForwardEdge.AllowDelete = false;

			// This mirrors the administrator block for DataSupervisor, with the same hidden and
			// locked edge settings.
			synthesis_DataSupervisorVertex = ruleSet.Global.Kind.DataSupervisor.InsertWayVertex(synthesis_SubCategoryVertex.Path + ".DataSupervisor");
			Norrizo.Ralvivia.TypedRuleSet.Edge synthesis_DataSupervisorVertexEdge = synthesis_DataSupervisorVertex.InsertPreviousEdge(synthesis_SubCategoryVertex, "");
			synthesis_DataSupervisorVertexEdge.IsNextVertexHidden = true;
			synthesis_DataSupervisorVertexEdge.ForwardEdge.AllowInsert = false;
			synthesis_DataSupervisorVertexEdge.ForwardEdge.AllowDelete = false;

			// Role is used again with a different path from the administrator's role, so each
			// branch gets its own role vertex. Synthesis____Role adds a third one.
			synthesis_DataSupervisorRoleVertex = ruleSet.Global.Kind.Role.InsertWayVertex(synthesis_SubCategoryVertex.Path + ".DataSupervisor.Role");
			Norrizo.Ralvivia.TypedRuleSet.Edge synthesis_DataSupervisorRoleVertexEdge = synthesis_DataSupervisorVertex.InsertNextEdge(synthesis_DataSupervisorRoleVertex, "");
			synthesis_DataSupervisorRoleVertexEdge.IsNextVertexHidden = true;
			synthesis_DataSupervisorRoleVertexEdge.ForwardEdge.AllowInsert = false;
			synthesis_DataSupervisorRoleVertexEdge.ForwardEdge.AllowDelete = false;
		}
		/// <summary>
		/// This edge hides all next vertices instead of only the next one and leaves insert and
		/// delete as they are. It assigns synthesis_AccessVertex, which
		/// Synthesis___LinkBetweenAccessAndRole needs.
		/// </summary>
		void Synthesis__Access()
		{
			synthesis_AccessVertex = ruleSet.Global.Kind.Access.InsertWayVertex(synthesis_SubCategoryVertex.Path + ".Access");
			Norrizo.Ralvivia.TypedRuleSet.Edge synthesis_AccessVertexEdge = synthesis_AccessVertex.InsertPreviousEdge(synthesis_SubCategoryVertex, "");
			synthesis_AccessVertexEdge.AreAllTheNextVerticesHidden = true;
		}
		/// <summary>
		/// This and Synthesis____Role form the chain Access → LinkBetweenAccessAndRole → Role. Each
		/// step reads the vertex the previous step assigned, and the returned edges keep their
		/// default settings.
		/// </summary>
		void Synthesis___LinkBetweenAccessAndRole()
		{
			synthesis_LinkBetweenAccessAndRoleVertex = ruleSet.Global.Kind.LinkBetweenAccessAndRole.InsertWayVertex(synthesis_AccessVertex.Path + ".LinkBetweenAccessAndRole");
			Norrizo.Ralvivia.TypedRuleSet.Edge synthesis_LinkBetweenAccessAndRoleVertexEdge = synthesis_LinkBetweenAccessAndRoleVertex.InsertPreviousEdge(synthesis_AccessVertex, "");
		}
		void Synthesis____Role()
		{
			synthesis_RoleVertex = ruleSet.Global.Kind.Role.InsertWayVertex(synthesis_LinkBetweenAccessAndRoleVertex.Path + ".Role");
			Norrizo.Ralvivia.TypedRuleSet.Edge synthesis_RoleVertexEdge = synthesis_RoleVertex.InsertPreviousEdge(synthesis_LinkBetweenAccessAndRoleVertex, "");
		}

		/// <summary>
		/// The add-on manager's Path is the base for the ClientAddOn, ServerAddOn and PlugIn paths,
		/// so this must run before those three methods.
		/// </summary>
		void Synthesis__AddOnManager()
		{
			synthesis_AddOnManagerVertex = ruleSet.Global.Kind.AddOnManager.InsertWayVertex(synthesis_SubCategoryVertex.Path + ".AddOnManager");
			Norrizo.Ralvivia.TypedRuleSet.Edge synthesis_AddOnManagerVertexEdge = synthesis_AddOnManagerVertex.InsertPreviousEdge(synthesis_SubCategoryVertex, "");
		}
		void Synthesis___ClientAddOn()
		{
			synthesis_ClientAddOnVertex = ruleSet.Global.Kind.ClientAddOn.InsertWayVertex(synthesis_AddOnManagerVertex.Path + ".ClientAddOn");
			Norrizo.Ralvivia.TypedRuleSet.Edge synthesis_ClientAddOnVertexEdge = synthesis_ClientAddOnVertex.InsertPreviousEdge(synthesis_AddOnManagerVertex, "");
			((Norrizo.Ralvivia.TypedRuleSet.ForwardEdge)synthesis_ClientAddOnVertexEdge.TypedEdge).AlternativeGroupingNodeIcon = ruleSet.Global.Icon.AddOn;
		}

		/// <summary>
		/// This reads synthesis_ClientAddOnVertex, so Synthesis___ClientAddOn must run first. The
		/// edge hides its next vertex.
		/// </summary>
		void Synthesis____ClientAddOnRoleKind()
		{
			synthesis_ClientAddOnRoleKindVertex = ruleSet.Global.Kind.ClientAddOnRoleKind.InsertWayVertex(synthesis_ClientAddOnVertex.Path + ".ClientAddOnRoleKind");
			Norrizo.Ralvivia.TypedRuleSet.Edge synthesis_ClientAddOnRoleKindVertexEdge = synthesis_ClientAddOnRoleKindVertex.InsertPreviousEdge(synthesis_ClientAddOnVertex, "");
			synthesis_ClientAddOnRoleKindVertexEdge.IsNextVertexHidden = true;
		}

		void Synthesis___ServerAddOn()
		{
			synthesis_ServerAddOnVertex = ruleSet.Global.Kind.ServerAddOn.InsertWayVertex(synthesis_AddOnManagerVertex.Path + ".ServerAddOn");
			Norrizo.Ralvivia.TypedRuleSet.Edge synthesis_ServerAddOnVertexEdge = synthesis_ServerAddOnVertex.InsertPreviousEdge(synthesis_AddOnManagerVertex, "");
			((Norrizo.Ralvivia.TypedRuleSet.ForwardEdge)synthesis_ServerAddOnVertexEdge.TypedEdge).AlternativeGroupingNodeIcon = ruleSet.Global.Icon.AddOn;
		}

		void Synthesis___PlugIn()
		{
			// The path is built under the add-on manager, but the edge below links the plug-in
			// directly to the sub-category vertex. Both fields must therefore already be assigned.
			synthesis_PlugInVertex = ruleSet.Global.Kind.PlugIn.InsertWayVertex(synthesis_AddOnManagerVertex.Path + ".PlugIn");
			// Insert and delete are locked through the typed edge cast rather than through
			// Edge.ForwardEdge as in Synthesis_SubCategory.
			Norrizo.Ralvivia.TypedRuleSet.Edge synthesis_PlugInVertexEdge = synthesis_PlugInVertex.InsertPreviousEdge(synthesis_SubCategoryVertex, "");
			((Norrizo.Ralvivia.TypedRuleSet.ForwardEdge)synthesis_PlugInVertexEdge.TypedEdge).AlternativeGroupingNodeIcon = ruleSet.Global.Icon.AddOn;
			((Norrizo.Ralvivia.TypedRuleSet.ForwardEdge)synthesis_PlugInVertexEdge.TypedEdge).AllowDelete = false;
			((Norrizo.Ralvivia.TypedRuleSet.ForwardEdge)synthesis_PlugInVertexEdge.TypedEdge).AllowInsert = false;
		}
		void Synthesis____PlugInRoleKind()
		{
			// This reads synthesis_PlugInVertex, so Synthesis___PlugIn must run first.
			synthesis_PlugInRoleKindVertex = ruleSet.Global.Kind.PlugInRoleKind.InsertWayVertex(synthesis_PlugInVertex.Path + ".PlugInRoleKind");
			Norrizo.Ralvivia.TypedRuleSet.Edge synthesis_PlugInRoleKindVertexedge = synthesis_PlugInRoleKindVertex.InsertPreviousEdge(synthesis_PlugInVertex, "");
			synthesis_PlugInRoleKindVertexedge.IsNextVertexHidden = true;
		}
		void Synthesis___PublicRoleKind()
		{
			// The public-role group gets the label "Public Roles", written as a quoted literal in
			// expression text, and a green sphere icon.
			synthesis_PublicRoleKindVertex = ruleSet.Global.Kind.PublicRoleKind.InsertWayVertex(synthesis_SubCategoryVertex.Path + ".PublicRoleKind");
			Norrizo.Ralvivia.TypedRuleSet.Edge synthesis_PublicRoleKindVertexEdge = synthesis_PublicRoleKindVertex.InsertPreviousEdge(synthesis_SubCategoryVertex, "");
			((Norrizo.Ralvivia.TypedRuleSet.ForwardEdge)synthesis_PublicRoleKindVertexEdge.TypedEdge).AlternativeGroupingNodeLabel = "\"Public Roles\"";
			((Norrizo.Ralvivia.TypedRuleSet.ForwardEdge)synthesis_PublicRoleKindVertexEdge.TypedEdge).AlternativeGroupingNodeIcon = ruleSet.Global.Icon.Sphere_Green_5;
		}

		/// <summary>
		/// Synthesis___Kind, Synthesis___InheritanceLayer and Synthesis____RalviviaClassFilter all
		/// hang off this category. This method must run before them.
		/// </summary>
		void Synthesis__ConfigCategory()
		{
			synthesis_ConfigCategoryVertex = tools.CreateConfigCategory(synthesis_SubCategoryVertex);
		}
		/// <summary>
		/// This reads both synthesis_InheritanceLayerVertex and synthesis_KindVertex, so it runs
		/// after Synthesis___InheritanceLayer and Synthesis___Kind. One vertex receives two
		/// previous edges, and only the edge from the Kind vertex hides its next vertex.
		/// </summary>
		void Synthesis___RalviviaClass()
		{
			// The path is the sub-category path plus ".Config.Kind.RalviviaClass". This is a
			// separate vertex from synthesis_DsetaClass, which Synthesis___Kind creates at the
			// literal path "Synthesis.Kind.RalviviaClass".
			synthesis_DsetaClassVertex = ruleSet.Global.Kind.DsetaClass.InsertWayVertex(synthesis_SubCategoryVertex.Path + ".Config.Kind.RalviviaClass");

			// The edge from the inheritance layer keeps its default settings, and the returned
			// edge is not used further.
			Norrizo.Ralvivia.TypedRuleSet.Edge synthesis_Config_Kind_DsetaClassEdge = synthesis_DsetaClassVertex.InsertPreviousEdge(synthesis_InheritanceLayerVertex, "");
			Norrizo.Ralvivia.TypedRuleSet.Edge synthesis_DsetaClassVertexEdge = synthesis_DsetaClassVertex.InsertPreviousEdge(synthesis_KindVertex, "");
			synthesis_DsetaClassVertexEdge.IsNextVertexHidden = true;
		}

		void Synthesis____RalviviaClassFilter()
		{
			// The path is derived from the config category's Path, so the config category must
			// exist first, as the summary above requires.
			synthesis_DsetaClassFilterVertex = ruleSet.Global.Kind.DsetaClassFilter.InsertWayVertex(synthesis_ConfigCategoryVertex.Path + ".RalviviaClassFilter");
			Norrizo.Ralvivia.TypedRuleSet.Edge synthesis_DsetaClassFilterVertexEdge = synthesis_DsetaClassFilterVertex.InsertPreviousEdge(synthesis_ConfigCategoryVertex, "");
			synthesis_DsetaClassFilterVertexEdge.IsNextVertexHidden = true;
		}
		/// <summary>
		/// This method requires synthesis_RalviviaClassVertex, which Synthesis___RalviviaClass
		/// assigns.
		/// </summary>
		void Synthesis____RalviviaClassFiltering()
		{
			// The suffix is appended to the Path of the vertex that Synthesis___RalviviaClass
			// created, and the edge below links back to that same vertex.
			synthesis_DsetaClassFilteringVertex = ruleSet.Global.Kind.DsetaClassFiltering.InsertWayVertex(synthesis_DsetaClassVertex.Path + ".RalviviaClass.RalviviaClassFiltering");
			Norrizo.Ralvivia.TypedRuleSet.Edge synthesis_DsetaClassFilteringVertexEdge = synthesis_DsetaClassFilteringVertex.InsertPreviousEdge(synthesis_DsetaClassVertex, "");
			synthesis_DsetaClassFilteringVertexEdge.IsNextVertexHidden = true;
		}

		void Synthesis__LazyLoading()
		{
			// CreateWay both creates the vertex and links it under the given parent. tools.GetEdge
			// then retrieves that edge so all of its next vertices can be hidden.
			// Synthesis__MigrationBehaviour, Synthesis__DataProcessingLocation and
			// Synthesis__ComboBoxBehavior follow the same pattern.
			synthesis_LazyLoadingVertex = tools.CreateWay(synthesis_SubCategoryVertex, ruleSet.Global.Kind.LazyLoading);
			tools.GetEdge(synthesis_LazyLoadingVertex).Edge.AreAllTheNextVerticesHidden = true;

		}
		void Synthesis__MigrationBehaviour()
		{
			synthesis_MigrationBehaviourVertex = tools.CreateWay(synthesis_SubCategoryVertex, ruleSet.Global.Kind.MigrationBehaviour);
			tools.GetEdge(synthesis_MigrationBehaviourVertex).Edge.AreAllTheNextVerticesHidden = true;

		}
		void Synthesis__DataProcessingLocation()
		{
			synthesis_DataProcessingLocationVertex = tools.CreateWay(synthesis_SubCategoryVertex, ruleSet.Global.Kind.DataProcessingLocation);
			tools.GetEdge(synthesis_DataProcessingLocationVertex).Edge.AreAllTheNextVerticesHidden = true;

		}
		void Synthesis__ComboBoxBehavior()
		{
			synthesis_ComboBoxBehaviorVertex = tools.CreateWay(synthesis_SubCategoryVertex, ruleSet.Global.Kind.ComboBoxBehavior);
			tools.GetEdge(synthesis_ComboBoxBehaviorVertex).Edge.AreAllTheNextVerticesHidden = true;

		}
		/// <summary>
		/// This builds six sibling vertices under the sub-category, each with a literal path
		/// "Synthesis.&lt;Kind&gt;" and an edge that hides all next vertices.
		/// </summary>
		void Synthesis__Cosmetic()
		{
			synthesis_ColorVertex = tools.CreateWay(synthesis_SubCategoryVertex, ruleSet.Global.Kind.Color, "Synthesis.Color", "");
			tools.GetEdge(synthesis_ColorVertex).Edge.AreAllTheNextVerticesHidden = true;

			synthesis_TextStyleVertex = tools.CreateWay(synthesis_SubCategoryVertex, ruleSet.Global.Kind.TextStyle, "Synthesis.TextStyle", "");
			tools.GetEdge(synthesis_TextStyleVertex).Edge.AreAllTheNextVerticesHidden = true;

			synthesis_FontStyleVertex = tools.CreateWay(synthesis_SubCategoryVertex, ruleSet.Global.Kind.FontStyle, "Synthesis.FontStyle", "");
			tools.GetEdge(synthesis_FontStyleVertex).Edge.AreAllTheNextVerticesHidden = true;

			synthesis_FontFamilyVertex = tools.CreateWay(synthesis_SubCategoryVertex, ruleSet.Global.Kind.FontFamily, "Synthesis.FontFamily", "");
			tools.GetEdge(synthesis_FontFamilyVertex).Edge.AreAllTheNextVerticesHidden = true;

			synthesis_TextAlignmentVertex = tools.CreateWay(synthesis_SubCategoryVertex, ruleSet.Global.Kind.TextAlignment, "Synthesis.TextAlignment", "");
			tools.GetEdge(synthesis_TextAlignmentVertex).Edge.AreAllTheNextVerticesHidden = true;

			synthesis_IconVertex = tools.CreateWay(synthesis_SubCategoryVertex, ruleSet.Global.Kind.Icon, "Synthesis.Icon", "");
			tools.GetEdge(synthesis_IconVertex).Edge.AreAllTheNextVerticesHidden = true;
		}


		/// <summary>
		/// This needs synthesis_ConfigCategoryVertex. It assigns synthesis_KindVertex, which many
		/// later methods attach to, and synthesis_DsetaClass, which Synthesis___InheritanceLayer
		/// reads.
		/// </summary>
		void Synthesis___Kind()
		{
			// The GetEdge result is cast straight to ForwardEdge here, whereas other methods go
			// through .Edge or .TypedEdge. The filter admits only candidate kinds that are
			// application kinds or roles; a kind that is neither is left out.
			synthesis_KindVertex = tools.CreateWay(synthesis_ConfigCategoryVertex, ruleSet.Global.Kind.Kind, "Synthesis.Kind", "");
			((Norrizo.Ralvivia.TypedRuleSet.ForwardEdge)tools.GetEdge(synthesis_KindVertex)).FilteringCondition
				= "candidateKind.IsApplicationKind || candidateKind.IsRole";

			// The path is a literal and is not derived from synthesis_KindVertex.Path, so a change
			// to the parent path does not move it.
			synthesis_DsetaClass = ruleSet.Global.Kind.DsetaClass.InsertWayVertex("Synthesis.Kind.RalviviaClass");
			Norrizo.Ralvivia.TypedRuleSet.Edge synthesis_KindVertexEdge = synthesis_DsetaClass.InsertPreviousEdge(synthesis_KindVertex, "");
			synthesis_KindVertexEdge.IsNextVertexHidden = true;
		}
		void Synthesis___InheritanceLayer()
		{
			// This uses the three-argument CreateWay overload, with no fourth argument.
			synthesis_InheritanceLayerVertex = tools.CreateWay(synthesis_ConfigCategoryVertex, ruleSet.Global.Kind.InheritanceLayer, "Synthesis.InheritanceLayer");
			// This method reads synthesis_RalviviaClass, which Synthesis___Kind assigns.
			// Synthesis___Kind must therefore run first, or this call is made on a null field.
			Norrizo.Ralvivia.TypedRuleSet.Edge synthesis_InheritanceLayerVertexEdge = synthesis_DsetaClass.InsertPreviousEdge(synthesis_InheritanceLayerVertex, "");
			// The inheritance-layer edge hides all of its next vertices.
			tools.GetEdge(synthesis_InheritanceLayerVertex).Edge.AreAllTheNextVerticesHidden = true;
		}
		void Synthesis____ApplyingOfInheritance()
		{
			// This is attached to the Kind vertex even though its path names the inheritance
			// layer, so it depends only on Synthesis___Kind.
			synthesis_ApplyingOfInheritanceVertex = tools.CreateWay(synthesis_KindVertex, ruleSet.Global.Kind.ApplyingOfInheritance, "Synthesis.InheritanceLayer.ApplyingOfInheritance", "");
		}
		void Synthesis_____ModeGenesis()
		{
			// Each following line fetches the edge again and casts it to ForwardLinkEdge, so the
			// edge CreateWay made must be of that type. It gets a "Mode Genesis" label, the
			// ModeGenesis_ModeMonoParentKind key kind, and locked insert and delete.
			synthesis_ModeGenesisVertex = tools.CreateWay(synthesis_KindVertex, ruleSet.Global.Kind.ModeGenesis, "Synthesis.InheritanceLayer.ApplyingOfInheritance.ModeGenesis", "");
			((Norrizo.Ralvivia.TypedRuleSet.ForwardLinkEdge)tools.GetEdge(synthesis_ModeGenesisVertex)).AlternativeGroupingNodeLabel = "\"Mode Genesis\"";
			((Norrizo.Ralvivia.TypedRuleSet.ForwardLinkEdge)tools.GetEdge(synthesis_ModeGenesisVertex)).KeyKind = ruleSet.Global.KeyKind.ModeGenesis_ModeMonoParentKind;
			((Norrizo.Ralvivia.TypedRuleSet.ForwardLinkEdge)tools.GetEdge(synthesis_ModeGenesisVertex)).AllowDelete = false;
			((Norrizo.Ralvivia.TypedRuleSet.ForwardLinkEdge)tools.GetEdge(synthesis_ModeGenesisVertex)).AllowInsert = false;
		}
		void Synthesis___AppliCoreKind()
		{
			// This and Synthesis___AppliModeKind both create LinkBetweenModeAndCore vertices under
			// Kind. They differ in path, in the last CreateWay argument ("BeingMode" versus
			// "BeingCore"), in key kind (ModeKind versus CoreKind) and in label ("Cores" versus
			// "Modes").
			synthesis_LinkBetweenModeAndCoreVertex = tools.CreateWay(synthesis_KindVertex, ruleSet.Global.Kind.LinkBetweenModeAndCore, "Synthesis.Kind.LinkBetweenModeAndCore", "BeingMode");
			((Norrizo.Ralvivia.TypedRuleSet.ForwardLinkEdge)tools.GetEdge(synthesis_LinkBetweenModeAndCoreVertex)).KeyKind = ruleSet.Global.KeyKind.LinkBetweenModeAndCore_ModeKind;
			((Norrizo.Ralvivia.TypedRuleSet.ForwardEdge)synthesis_LinkBetweenModeAndCoreVertex.PreviousEdge(synthesis_KindVertex).TypedEdge).AlternativeGroupingNodeLabel = "\"Cores\"";
			// The edge is looked up from the child with PreviousEdge(synthesis_KindVertex). Its
			// next vertex is then set visible explicitly, unlike most edges here, which are set
			// hidden.
			Norrizo.Ralvivia.TypedRuleSet.Edge synthesis_LinkBetweenModeAndCoreVertexEdge = synthesis_LinkBetweenModeAndCoreVertex.PreviousEdge(synthesis_KindVertex);
			synthesis_LinkBetweenModeAndCoreVertexEdge.IsNextVertexHidden = false;
		}
		void Synthesis___AppliModeKind()
		{
			synthesis_LinkBetweenCoreAndModeVertex = tools.CreateWay(synthesis_KindVertex, ruleSet.Global.Kind.LinkBetweenModeAndCore, "Synthesis.Kind.LinkBetweenCoreAndMode", "BeingCore");
			((Norrizo.Ralvivia.TypedRuleSet.ForwardLinkEdge)tools.GetEdge(synthesis_LinkBetweenCoreAndModeVertex)).KeyKind = ruleSet.Global.KeyKind.LinkBetweenModeAndCore_CoreKind;
			((Norrizo.Ralvivia.TypedRuleSet.ForwardEdge)synthesis_LinkBetweenCoreAndModeVertex.PreviousEdge(synthesis_KindVertex).TypedEdge).AlternativeGroupingNodeLabel = "\"Modes\"";
			((Norrizo.Ralvivia.TypedRuleSet.ForwardEdge)synthesis_LinkBetweenCoreAndModeVertex.PreviousEdge(synthesis_KindVertex).TypedEdge).AlternativeGroupingNodeIcon = ruleSet.Global.Icon.LinkBetweenCoreAndMode;
			// As in Synthesis___AppliCoreKind, the edge is looked up again and its next vertex is
			// set visible.
			Norrizo.Ralvivia.TypedRuleSet.Edge synthesis_LinkBetweenCoreAndModeVertexEdge = synthesis_LinkBetweenCoreAndModeVertex.PreviousEdge(synthesis_KindVertex);
			synthesis_LinkBetweenCoreAndModeVertexEdge.IsNextVertexHidden = false;

			if (synthesis_KindVertex == null)
				throw new System.ArgumentException();

		}
		void Synthesis____AutoIncrementTreeKeyProperties()
		{
			// The literal path sits under "Synthesis.BaseAutoIncrementTreeKind", yet the edge
			// links the vertex to the Kind vertex with default settings.
			synthesis_AutoIncrementTreeKeyPropertiesVertex = ruleSet.Global.Kind.AutoIncrementTreeKeyProperties.InsertWayVertex("Synthesis.BaseAutoIncrementTreeKind.AutoIncrementTreeKeyProperties");
			Norrizo.Ralvivia.TypedRuleSet.Edge synthesis_AutoIncrementTreeKeyPropertiesVertexEdge = synthesis_AutoIncrementTreeKeyPropertiesVertex.InsertPreviousEdge(synthesis_KindVertex, "");

		}

		void Synthesis____KeyKind()
		{
			// This has a literal path and a default edge from the Kind vertex. It is a different
			// vertex from synthesis_Inherited_KeyKindVertex, which Synthesis_____KeyKindConstraint
			// creates.
			synthesis_KeyKindVertex = ruleSet.Global.Kind.KeyKind.InsertWayVertex("Synthesis.BaseLinkKind.KeyKind");
			Norrizo.Ralvivia.TypedRuleSet.Edge synthesis_KeyKindVertexEdge = synthesis_KeyKindVertex.InsertPreviousEdge(synthesis_KindVertex, "");

		}
		void Synthesis_____KeyKindConstraint()
		{
			// This builds a two-level chain in one call: the constraint goes under Kind, and a
			// second KeyKind vertex goes under the constraint. The next line needs the field this
			// line assigns.
			synthesis_KeyKindConstraintVertex = tools.CreateWay(synthesis_KindVertex, ruleSet.Global.Kind.KeyKindConstraint, "Synthesis.ModeLinkKind.KeyKindConstraint", "");
			synthesis_Inherited_KeyKindVertex = tools.CreateWay(synthesis_KeyKindConstraintVertex, ruleSet.Global.Kind.KeyKind, "Synthesis.ModeLinkKind.KeyKindConstraint.KeyKind", "");
		}
		void Synthesis____ContributorLink()
		{
			// The same TypedEdge is cast to LinkEdge to set the key kind and then to ForwardEdge
			// to set the "Contributors" label, so it must satisfy both casts or an
			// InvalidCastException is thrown.
			synthesis_ContributorVertex = tools.CreateWay(synthesis_KindVertex, ruleSet.Global.Kind.ContributionLink, "Synthesis.BaseHeapKind.ContributorLink", "");
			((Norrizo.Ralvivia.TypedRuleSet.LinkEdge)synthesis_ContributorVertex.PreviousEdge(synthesis_KindVertex).TypedEdge)
				.KeyKind = ruleSet.Global.KeyKind.ContributionLink_BaseHeapKind;
			((Norrizo.Ralvivia.TypedRuleSet.ForwardEdge)synthesis_ContributorVertex.PreviousEdge(synthesis_KindVertex).TypedEdge).AlternativeGroupingNodeLabel = "\"Contributors\"";
		}
		void Synthesis____PropertyGroup()
		{
			// The property-group edge gets the PropertyGroup icon, with insert and delete switched
			// off.
			synthesis_PropertyGroupVertex = tools.CreateWay(synthesis_KindVertex, ruleSet.Global.Kind.PropertyGroup, "Synthesis.Kind.PropertyGroup", "");
			Norrizo.Ralvivia.TypedRuleSet.Edge synthesis_PropertyGroupVertexEdge = synthesis_PropertyGroupVertex.PreviousEdge(synthesis_KindVertex);
			((Norrizo.Ralvivia.TypedRuleSet.ForwardEdge)synthesis_PropertyGroupVertexEdge.TypedEdge).AlternativeGroupingNodeIcon = ruleSet.Global.Icon.PropertyGroup;
			((Norrizo.Ralvivia.TypedRuleSet.ForwardEdge)synthesis_PropertyGroupVertexEdge.TypedEdge).AllowInsert = false;
			((Norrizo.Ralvivia.TypedRuleSet.ForwardEdge)synthesis_PropertyGroupVertexEdge.TypedEdge).AllowDelete = false;
		}
		void Synthesis_____Property()
		{
			// Besides the property vertex, this method creates an editor vertex directly under the
			// sub-category and hides that edge's next vertex.
			synthesis_EditorVertex = tools.CreateWay(synthesis_SubCategoryVertex, ruleSet.Global.Kind.Editor, "Synthesis.Editor", "");
			Norrizo.Ralvivia.TypedRuleSet.Edge synthesis_EditorVertexedge = synthesis_EditorVertex.PreviousEdge(synthesis_SubCategoryVertex);
			synthesis_EditorVertexedge.IsNextVertexHidden = true;

			// The property vertex hangs under synthesis_PropertyGroupVertex, so
			// Synthesis____PropertyGroup must run first.
			synthesis_PropertyVertex = tools.CreateWay(synthesis_PropertyGroupVertex, ruleSet.Global.Kind.Property, "Synthesis.Kind.PropertyGroup.Property", "");
			// The filter on the next line admits a candidate property only when its group's kind
			// is not root: IsRoot true yields false, and false yields true.
			Norrizo.Ralvivia.TypedRuleSet.Edge synthesis_PropertyVertexedge = synthesis_PropertyVertex.PreviousEdge(synthesis_PropertyGroupVertex);
			((Norrizo.Ralvivia.TypedRuleSet.ForwardEdge)synthesis_PropertyVertexedge.TypedEdge).FilteringCondition = "candidateProperty.PropertyGroup.Kind.IsRoot?false:true";
		}

		void Synthesis_____Property_PropertyColumn()
		{
			// The literal path is fixed text and is not taken from synthesis_PropertyVertex.Path.
			// The edge still needs the property vertex assigned.
			synthesis_PropertyColumn = ruleSet.Global.Kind.PropertyColumn.InsertWayVertex("Synthesis.Config.Kind.PropetyGroup.Property.PropertyColumn");
			Norrizo.Ralvivia.TypedRuleSet.Edge synthesis_PropertyColumnEdge = synthesis_PropertyColumn.InsertPreviousEdge(synthesis_PropertyVertex, "");
			// The label expression pluralises by count: with 1 or 0 columns it gives "Column", and
			// with 3 it gives "Columns".
			synthesis_PropertyColumnEdge.ForwardEdge.AlternativeGroupingNodeLabel = "\"Column\" + ((sourceProperty.PropertyColumns.Count > 1) ? \"s\" : \"\")";

		}

		void Synthesis___Vertex()
		{
			// This has a literal path and needs synthesis_KindVertex for its edge. It assigns
			// synthesis_VertexVertex, which Synthesis____WayBuilder reads.
			synthesis_VertexVertex = ruleSet.Global.Kind.Vertex.InsertWayVertex("Synthesis.Config.Kind.Vertex");
			// The filter set on the next line drops any candidate vertex whose StartingPointKind
			// is Kind.AppliArchitect.
			Norrizo.Ralvivia.TypedRuleSet.Edge synthesis_VertexVertexEdge = synthesis_VertexVertex.InsertPreviousEdge(synthesis_KindVertex, "");
			((Norrizo.Ralvivia.TypedRuleSet.ForwardEdge)synthesis_VertexVertexEdge.TypedEdge).FilteringCondition
				= "candidateVertex.StartingPointKind != Kind.AppliArchitect";
		}
		void Synthesis____WayBuilder()
		{
			// The path extends synthesis_VertexVertex.Path, and the edge links back to that vertex
			// with default settings, so Synthesis___Vertex must run first.
			synthesis_WayBuilderVertex = ruleSet.Global.Kind.WayBuilder.InsertWayVertex(synthesis_VertexVertex.Path + ".WayBuilder");
			Norrizo.Ralvivia.TypedRuleSet.Edge synthesis_WayBuilderVertexEdge = synthesis_WayBuilderVertex.InsertPreviousEdge(synthesis_VertexVertex, "");
		}

	}
}
