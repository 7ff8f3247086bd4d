/*
 * Builds the kind section of a rule-set editor's navigation tree as lettered subcategories A to G,
 * each usually with a config category. Way vertices for kinds are inserted under these and linked
 * to their parent by an edge. Each vertex is stored in a field so that later methods can hang
 * child vertices or views off it, so a subcategory method must run before the methods that read
 * its fields, and a parent vertex's method before its children's. Edges are then tuned through
 * their typed edge: a filtering condition held as expression text over a candidate object, insert
 * and delete permissions, hidden next vertices, and alternative grouping labels and icons. Link
 * edges also choose which key kind of a link they follow, which lets the mode-and-core vertices
 * walk a link from either end, and the external service part adds views and columns to vertices
 * held in fields that these methods read but do not assign.
 */
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.NodeSetWriter;
using Norrizo.Ralvivia.TypedRuleSet;


namespace Norrizo.Ralvivia.RuleSetProcessor
{
    internal partial class SubCategoryOfCreatingWays
    {

#region BaseKinds

/// <summary>
/// Base kind vertex of subcategory A, reached from its config category at the subcategory path plus
/// ".Config.GetBaseKind". Delete is allowed on this edge. The filter admits only kinds that are
/// application kinds and not rule-set kinds, so a kind flagged as both is left out.
/// </summary>
private void BaseKinds__BaseKind()
{
	this.baseKinds_BaseKindVertex=ruleSet.Global.Kind.BaseKind.InsertWayVertex(baseKinds_SubCategory.Path+".Config.GetBaseKind");
Edge baseKinds__BaseKind_BaseKind=baseKinds_BaseKindVertex.InsertPreviousEdge(baseKinds_ConfigCategory,"");

((ForwardEdge)baseKinds__BaseKind_BaseKind.TypedEdge).AllowDelete=true;
((ForwardEdge)baseKinds__BaseKind_BaseKind.TypedEdge).FilteringCondition="candidateBaseKind.IsApplicationKind && !candidateBaseKind.IsRuleSetKind";

}

/// <summary>
/// Hangs the auto-increment tree key properties under the base kind vertex, so BaseKinds__BaseKind
/// must already have set baseKinds_BaseKindVertex; the key kind and contribution link methods below
/// depend on it in the same way.
/// </summary>
private void BaseKinds___AutoIncrementTreeKeyPropertiesVertex()
{
	this.baseKinds_AutoIncrementTreeKeyPropertiesVertex=tools.CreateWay(baseKinds_BaseKindVertex,ruleSet.Global.Kind.AutoIncrementTreeKeyProperties,baseKinds_SubCategory.Path+".AutoIncrementTreeKeyProperties");
}

private void BaseKinds___KeyKind()
{
	this.baseKinds_KeyKindVertex=tools.CreateWay(baseKinds_BaseKindVertex,ruleSet.Global.Kind.KeyKind,baseKinds_SubCategory.Path+".KeyKind");

}

private void BaseKinds___ContributionLink()
{
	this.baseKinds_ContributionLinkVertex=tools.CreateWay(baseKinds_BaseKindVertex,ruleSet.Global.Kind.ContributionLink,baseKinds_SubCategory.Path+".ContributionLink");

}

/// <summary>
/// Icon vertex for subcategory A is attached straight to the subcategory rather than to its config
/// category, and its path is a literal rather than one built from the subcategory path.
/// </summary>
private void BaseKinds__Icon()
{
	this.baseKinds_IconVertex=ruleSet.Global.Kind.Icon.InsertWayVertex("AppliArchitect.Root_A.Config.Icon");
Edge baseKinds__Icon=baseKinds_IconVertex.InsertPreviousEdge(baseKinds_SubCategory,"");
// Hides the vertex this edge leads to and sets the filter to null, leaving this edge with no
// condition text.
baseKinds__Icon.IsNextVertexHidden=true;
((ForwardEdge)baseKinds__Icon.TypedEdge).FilteringCondition=null;
}

#endregion
#region InheritanceLayer

/// <summary>
/// Creates subcategory B and its config category; InheritanceLayer__InheritanceLayer reads both
/// fields, so this must run first.
/// </summary>
private void InheritanceLayer_SubCategory()
{
	this.inheritanceLayer_SubCategory=tools.CreateSubCategory("AppliArchitect.Root_B","B) Inheritance Layers","B",ruleSet.Global.Icon.InheritanceLayer);
// The tooltip is wrapped in escaped quotes so it reads as a string literal inside the expression
// text, whereas the contribution link node label holds a bare member path.
inheritanceLayer_SubCategory.View(inheritanceLayer_SubCategory.Kind).AlternativeNodeTooltip="\"Create,modify or delete an Inheritance Layer for Kinds\"";
	this.inheritanceLayer_ConfigCategory=tools.CreateConfigCategory(inheritanceLayer_SubCategory);
}

/// <summary>
/// Admits an inheritance layer if it is an application layer or the root layer; a layer that is
/// neither does not appear under the config category.
/// </summary>
private void InheritanceLayer__InheritanceLayer()
{
	this.inheritanceLayer_InheritanceLayerVertex=ruleSet.Global.Kind.InheritanceLayer.InsertWayVertex(inheritanceLayer_SubCategory.Path+".Config.InheritanceLayer");
Edge inheritanceLayer__InheritanceLayer=inheritanceLayer_InheritanceLayerVertex.InsertPreviousEdge(inheritanceLayer_ConfigCategory,"");
((ForwardEdge)inheritanceLayer__InheritanceLayer.TypedEdge).FilteringCondition="candidateInheritanceLayer.IsApplicationInheritanceLayer || candidateInheritanceLayer.IsRootInheritanceLayer";
}


#endregion
#region ModePrefix
/// <summary>
/// Subcategory C gets only a caption, icon and tooltip: no config category is created for it and no
/// vertices hang under it in these methods.
/// </summary>
private void ModePrefix_SubCategory()
{
modePrefix_SubCategoryVertex=tools.CreateSubCategory("AppliArchitect.Root_C","C) Mode Prefixes","C",ruleSet.Global.Icon.ABC_C__ModePrefix);
modePrefix_SubCategoryVertex.View(modePrefix_SubCategoryVertex.Kind).AlternativeNodeTooltip="\"Create,modify or delete the ModePrefix for the Inheritance Layers\"";
}
#endregion
#region InheritanceApplying

/// <summary>
/// Creates subcategory D and its config category, which the base mono-parent kind method reads.
/// </summary>
private void InheritanceApplying_SubCategory()
{
	this.inheritanceApplying_SubCategory=tools.CreateSubCategory("AppliArchitect.Root_D","D) Applying of Inheritances","D",ruleSet.Global.Icon.ApplyingOfInheritance);
	inheritanceApplying_SubCategory.View(inheritanceApplying_SubCategory.Kind).AlternativeNodeTooltip="\"Apply the Inheritance Layer to a Kind\"";
	this.inheritanceApplying_ConfigCategory=tools.CreateConfigCategory(inheritanceApplying_SubCategory);
}
/// <summary>
/// Base mono-parent kinds sit at the subcategory path plus ".BaseMonoParentKind", without a
/// ".Config" segment, although the edge still leads from the config category. The filter keeps
/// application, non-rule-set kinds, and insert and delete are off, so kinds listed here cannot be
/// added or removed through this edge.
/// </summary>
private void InheritanceApplying__BaseMonoParentKind()
{
	this.inheritanceApplying_BaseMonoParentKindVertex=ruleSet.Global.Kind.BaseMonoParentKind.InsertWayVertex(inheritanceApplying_SubCategory.Path+".BaseMonoParentKind");
Edge inheritanceApplying__BaseMonoParentKind=inheritanceApplying_BaseMonoParentKindVertex.InsertPreviousEdge(inheritanceApplying_ConfigCategory,"");
((ForwardEdge)inheritanceApplying__BaseMonoParentKind.TypedEdge).FilteringCondition="candidateBaseMonoParentKind.IsApplicationKind && !candidateBaseMonoParentKind.IsRuleSetKind";
((ForwardEdge)inheritanceApplying__BaseMonoParentKind.TypedEdge).AllowInsert=false;
((ForwardEdge)inheritanceApplying__BaseMonoParentKind.TypedEdge).AllowDelete=false;
}

/// <summary>
/// The path builds on the parent vertex's path, so a base mono-parent kind vertex at path P gives
/// P.ApplyingOfInheritance.
/// </summary>
private void InheritanceApplying___ApplyingOfInheritance()
{
	this.inheritanceApplying_ApplyingOfInheritanceVertex=tools.CreateWay(inheritanceApplying_BaseMonoParentKindVertex,ruleSet.Global.Kind.ApplyingOfInheritance,inheritanceApplying_BaseMonoParentKindVertex.Path+".ApplyingOfInheritance");
}

#endregion
#region ModeMonoParentKinds

/// <summary>
/// Creates subcategory E and its config category, which ModeMonoParentKinds__ModeMonoParentKind
/// reads.
/// </summary>
private void ModeMonoParentKinds_SubCategory()
{
	this.modeMonoParentKinds_SubCategory=tools.CreateSubCategory("AppliArchitect.Root_E","E) Modes of Mono-parent Kinds","E",ruleSet.Global.Icon.MonoParentKind);
modeMonoParentKinds_SubCategory.View(modeMonoParentKinds_SubCategory.Kind).AlternativeNodeTooltip="\"The modes of Mono-parent Kinds which are generated by applying the Inheritance Layer on Base Mono-parent Kinds,whose PropertyView can be modified and whose Core-Kind are showed.\"";
	this.modeMonoParentKinds_ConfigCategory=tools.CreateConfigCategory(modeMonoParentKinds_SubCategory);
}

/// <summary>
/// Mode mono-parent kinds at P.Config.ModeMonoParentKind are filtered to application, non-rule-set
/// kinds with at least one core kind. A kind whose GetCoreKinds count is 0 is left out. Insert and
/// delete are off.
/// </summary>
private void ModeMonoParentKinds__ModeMonoParentKind()
{
	this.modeMonoParentKinds_ModeMonoParentKindVertex=ruleSet.Global.Kind.MonoParentKind.InsertWayVertex(modeMonoParentKinds_SubCategory.Path+".Config.ModeMonoParentKind");
Edge modeMonoParentKinds__ModeMonoParentKind=modeMonoParentKinds_ModeMonoParentKindVertex.InsertPreviousEdge(modeMonoParentKinds_ConfigCategory,"");
((ForwardEdge)modeMonoParentKinds__ModeMonoParentKind.TypedEdge).FilteringCondition="candidateMonoParentKind.IsApplicationKind && !candidateMonoParentKind.IsRuleSetKind && candidateMonoParentKind.GetCoreKinds.Count != 0";
((ForwardEdge)modeMonoParentKinds__ModeMonoParentKind.TypedEdge).AllowInsert=false;
((ForwardEdge)modeMonoParentKinds__ModeMonoParentKind.TypedEdge).AllowDelete=false;
}

/// <summary>
/// Walks from a mode mono-parent kind to its links with core kinds. The key kind
/// LinkBetweenModeAndCore_ModeKind selects the links in which this kind is the mode side. The next
/// vertex stays visible and is grouped under an icon with the literal label Cores, and insert and
/// delete are off.
/// </summary>
private void ModeMonoParentKinds___LinkBetweenModeAndCore()
{
	this.modeMonoParentKinds_LinkBetweenModeAndCoreVertex=ruleSet.Global.Kind.LinkBetweenModeAndCore.InsertWayVertex(modeMonoParentKinds_ModeMonoParentKindVertex.Path+".LinkBetweenModeAndCore");
// Both casts target the same typed edge, so it must be both a LinkEdge and a ForwardEdge, or the
// cast throws InvalidCastException.
Edge modeMonoParentKinds___LinkBetweenModeAndCore=modeMonoParentKinds_LinkBetweenModeAndCoreVertex.InsertPreviousEdge(modeMonoParentKinds_ModeMonoParentKindVertex,"");
((LinkEdge)modeMonoParentKinds___LinkBetweenModeAndCore.TypedEdge).KeyKind=ruleSet.Global.KeyKind.LinkBetweenModeAndCore_ModeKind;
modeMonoParentKinds___LinkBetweenModeAndCore.IsNextVertexHidden=false;
((ForwardEdge)modeMonoParentKinds___LinkBetweenModeAndCore.TypedEdge).AlternativeGroupingNodeIcon=ruleSet.Global.Icon.LinkBetweenModeAndCore;
((ForwardEdge)modeMonoParentKinds___LinkBetweenModeAndCore.TypedEdge).AllowDelete=false;
((ForwardEdge)modeMonoParentKinds___LinkBetweenModeAndCore.TypedEdge).AllowInsert=false;
((ForwardEdge)modeMonoParentKinds___LinkBetweenModeAndCore.TypedEdge).AlternativeGroupingNodeLabel="\"Cores\"";
}

/// <summary>
/// Mode genesis child of each mode mono-parent kind, grouped under the literal label Mode Genesis,
/// with insert and delete off.
/// </summary>
private void ModeMonoParentKinds___ModeGenesis()
{
	this.modeMonoParentKinds_ModeGenesisVertex=ruleSet.Global.Kind.ModeGenesis.InsertWayVertex(modeMonoParentKinds_ModeMonoParentKindVertex.Path+".ModeGenesis");
Edge modeMonoParentKinds___ModeGenesis=modeMonoParentKinds_ModeGenesisVertex.InsertPreviousEdge(modeMonoParentKinds_ModeMonoParentKindVertex,"");
((ForwardEdge)modeMonoParentKinds___ModeGenesis.TypedEdge).AlternativeGroupingNodeLabel="\"Mode Genesis\"";
((ForwardEdge)modeMonoParentKinds___ModeGenesis.TypedEdge).AllowInsert=false;
((ForwardEdge)modeMonoParentKinds___ModeGenesis.TypedEdge).AllowDelete=false;

}

#endregion
#region ModeLinkKind-1a hand-made mode link kinds

/// <summary>
/// Subcategory F is shared by the hand-made and the button-generated mode link kinds; both attach
/// their first vertex under its config category.
/// </summary>
private void ModeLinkKinds1a_SubCategory()
{
	this.modeLinkKinds1a_SubCategory=tools.CreateSubCategory("AppliArchitect.Root_F","F) Mode Link Kinds","F",ruleSet.Global.Icon.LinkKind);
modeLinkKinds1a_SubCategory.View(modeLinkKinds1a_SubCategory.Kind).AlternativeNodeTooltip="\"The Mode Link Kinds whose Core-Kind and the KeykindConstraint are showed\"";
	this.modeLinkKinds1a_ConfigCategory=tools.CreateConfigCategory(modeLinkKinds1a_SubCategory);
}
/// <summary>
/// Hand-made mode link kinds use an edge named "ModeLinkKind" and filter on
/// IsApplicationModeLinkKind without rule-set kinds. They are grouped under their own icon and
/// label, and insert and delete keep whatever defaults the edge has.
/// </summary>
private void ModeLinkKinds1a__ModeLinkKind()
{
	this.modeLinkKinds1a_ModeLinkKindVertex=ruleSet.Global.Kind.LinkKind.InsertWayVertex(modeLinkKinds1a_SubCategory.Path+".Config.ModeLinkKind");
Edge modeLinkKinds1a__ModeLinkKind=modeLinkKinds1a_ModeLinkKindVertex.InsertPreviousEdge(modeLinkKinds1a_ConfigCategory,"ModeLinkKind");
((ForwardEdge)modeLinkKinds1a__ModeLinkKind.TypedEdge).FilteringCondition="candidateLinkKind.IsApplicationModeLinkKind && !candidateLinkKind.IsRuleSetKind";
((ForwardEdge)modeLinkKinds1a__ModeLinkKind.TypedEdge).AlternativeGroupingNodeIcon=ruleSet.Global.Icon.ABC_F1__HandMadeModeLinkKind;
((ForwardEdge)modeLinkKinds1a__ModeLinkKind.TypedEdge).AlternativeGroupingNodeLabel="\"Hand-Made Mode Link Kinds\"";
}

/// <summary>
/// Key kind constraint child of each hand-made mode link kind; no edge settings are changed after
/// InsertPreviousEdge.
/// </summary>
private void ModeLinkKinds1a___KeyKindConstraint()
{
	this.modeLinkKinds1a_KeyKindConstraintVertex=ruleSet.Global.Kind.KeyKindConstraint.InsertWayVertex(modeLinkKinds1a_ModeLinkKindVertex.Path+".KeyKindConstraint");
Edge modeLinkKinds1a___KeyKindConstraint=modeLinkKinds1a_KeyKindConstraintVertex.InsertPreviousEdge(modeLinkKinds1a_ModeLinkKindVertex,"");
}

/// <summary>
/// Core links of a hand-made mode link kind at path P.Cores follow the ModeKind key, as for
/// mono-parent kinds, but the next vertex is hidden and no grouping icon is set.
/// </summary>
private void ModeLinkKinds1a___Cores()
{
	this.modeLinkKinds1a_LinkBetweenModeAndCoreVertex=ruleSet.Global.Kind.LinkBetweenModeAndCore.InsertWayVertex(modeLinkKinds1a_ModeLinkKindVertex.Path+".Cores");
Edge modeLinkKinds1a___Cores=modeLinkKinds1a_LinkBetweenModeAndCoreVertex.InsertPreviousEdge(modeLinkKinds1a_ModeLinkKindVertex,"");
((LinkEdge)modeLinkKinds1a___Cores.TypedEdge).KeyKind=ruleSet.Global.KeyKind.LinkBetweenModeAndCore_ModeKind;
modeLinkKinds1a___Cores.IsNextVertexHidden=true;
((ForwardEdge)modeLinkKinds1a___Cores.TypedEdge).AlternativeGroupingNodeLabel="\"Cores\"";
((ForwardEdge)modeLinkKinds1a___Cores.TypedEdge).AllowInsert=false;
((ForwardEdge)modeLinkKinds1a___Cores.TypedEdge).AllowDelete=false;
}

#endregion
#region ModeLinkKind 1b : Mode Link Kind generated by Inheritance Layer

/// <summary>
/// Button-generated mode link kinds start from a base link kind, listed in the same F config
/// category through a second edge named "BaseLinkKind". A candidate is admitted only if it is a
/// BaseKind, an application and non-rule-set kind, and the core side of at least one link between
/// mode and core among its key parent kinds; a count of 0 excludes it.
/// </summary>
private void ModeLinkKinds2__BaseLinkKind()
{
	this.modeLinkKinds2_LinkKindVertex=ruleSet.Global.Kind.LinkKind.InsertWayVertex(modeLinkKinds1a_SubCategory.Path+".Config.BaseLinkKind");
	Edge modeLinkKinds2__BaseLinkKind=modeLinkKinds2_LinkKindVertex.InsertPreviousEdge(modeLinkKinds1a_ConfigCategory,"BaseLinkKind");
	((ForwardEdge)modeLinkKinds2__BaseLinkKind.TypedEdge).FilteringCondition="candidateLinkKind is BaseKind && candidateLinkKind.IsApplicationKind  && !candidateLinkKind.IsRuleSetKind && candidateLinkKind.KeyParentKinds.LinksBetweenModeAndCoreBeingCoreKind.Count != 0";
	((ForwardEdge)modeLinkKinds2__BaseLinkKind.TypedEdge).AlternativeGroupingNodeIcon=ruleSet.Global.Icon.ABC_F2__ButtonGeneratedModeLinkKind;
	((ForwardEdge)modeLinkKinds2__BaseLinkKind.TypedEdge).AlternativeGroupingNodeLabel="\"Button-Generated Mode Link Kinds\"";
	((ForwardEdge)modeLinkKinds2__BaseLinkKind.TypedEdge).AllowDelete=false;
	((ForwardEdge)modeLinkKinds2__BaseLinkKind.TypedEdge).AllowInsert=false;

}

/// <summary>
/// From the base link kind, the CoreKind key follows the links in which it is the core. The name is
/// appended with no separating dot, so a parent path P gives PLinkBetweenModeAndCore.
/// </summary>
private void ModeLinkKinds2___LinkBetweenModeAndCore()
{
	modeLinkKinds2_LinkBetweenModeAndCoreVertex=ruleSet.Global.Kind.LinkBetweenModeAndCore.InsertWayVertex(modeLinkKinds2_LinkKindVertex.Path+"LinkBetweenModeAndCore");
	Edge modeLinkKinds2___LinkBetweenModeAndCore=modeLinkKinds2_LinkBetweenModeAndCoreVertex.InsertPreviousEdge(modeLinkKinds2_LinkKindVertex,"");
	((LinkEdge)modeLinkKinds2___LinkBetweenModeAndCore.TypedEdge).KeyKind=ruleSet.Global.KeyKind.LinkBetweenModeAndCore_CoreKind;
	((ForwardEdge)modeLinkKinds2___LinkBetweenModeAndCore.TypedEdge).AllowInsert=false;
	((ForwardEdge)modeLinkKinds2___LinkBetweenModeAndCore.TypedEdge).AllowDelete=false;

}

/// <summary>
/// From each such link the ModeKind key leads to the generated mode link kind, giving the chain
/// base link kind, link, mode link kind. KeyKindConstraint, Cores and Modes hang off this vertex,
/// so this method must run before theirs.
/// </summary>
private void ModeLinkKinds2____ModeLinkKind()
{
	this.modeLinkKinds2_ModeLinkKindVertex=ruleSet.Global.Kind.LinkKind.InsertWayVertex(modeLinkKinds2_LinkBetweenModeAndCoreVertex.Path+".ModeLinkKind");
	Edge modeLinkKinds2____ModeLinkKind=modeLinkKinds2_ModeLinkKindVertex.InsertPreviousEdge(modeLinkKinds2_LinkBetweenModeAndCoreVertex,"");
	((LinkEdge)modeLinkKinds2____ModeLinkKind.TypedEdge).KeyKind=ruleSet.Global.KeyKind.LinkBetweenModeAndCore_ModeKind;
}
/// <summary>
/// Key kind constraint of a generated mode link kind, read-only here unlike the hand-made branch.
/// </summary>
private void ModeLinkKinds2___KeyKindConstraint()
{
	modeLinkKinds2_KeyKindConstraintVertex=ruleSet.Global.Kind.KeyKindConstraint.InsertWayVertex(modeLinkKinds2_ModeLinkKindVertex.Path+".KeyKindConstraint");
	Edge modeLinkKinds2___KeyKindConstraint=modeLinkKinds2_KeyKindConstraintVertex.InsertPreviousEdge(modeLinkKinds2_ModeLinkKindVertex,"");
	((ForwardEdge)modeLinkKinds2___KeyKindConstraint.TypedEdge).AllowInsert=false;
	((ForwardEdge)modeLinkKinds2___KeyKindConstraint.TypedEdge).AllowDelete=false;
}

/// <summary>
/// Cores and Modes are both LinkBetweenModeAndCore vertices under the generated mode link kind and
/// differ by key kind. Cores follows ModeKind, the links in which this kind is the mode; Modes
/// follows CoreKind, the links in which it is the core. Both are read-only and leave the next
/// vertex visible.
/// </summary>
private void ModeLinkKinds2___Cores()
{
	modeLinkKinds2_LinkBetweenCoreAndModeVertex=ruleSet.Global.Kind.LinkBetweenModeAndCore.InsertWayVertex(modeLinkKinds2_ModeLinkKindVertex.Path+".Cores");
	Edge modeLinkKinds2___Cores=modeLinkKinds2_LinkBetweenCoreAndModeVertex.InsertPreviousEdge(modeLinkKinds2_ModeLinkKindVertex,"");
	((ForwardEdge)modeLinkKinds2___Cores.TypedEdge).AlternativeGroupingNodeLabel="\"Cores\"";
	((ForwardEdge)modeLinkKinds2___Cores.TypedEdge).AllowInsert=false;
	((ForwardEdge)modeLinkKinds2___Cores.TypedEdge).AllowDelete=false;
	((LinkEdge)modeLinkKinds2___Cores.TypedEdge).KeyKind=ruleSet.Global.KeyKind.LinkBetweenModeAndCore_ModeKind;
	modeLinkKinds2___Cores.IsNextVertexHidden=false;
}

/// <summary>
/// Modes uses an edge named "Modes" and the LinkBetweenCoreAndMode grouping icon; the Cores edge
/// sets no grouping icon.
/// </summary>
private void ModeLinkKinds2___Modes()
{
	this.modeLinkKinds2_ModesVertex=ruleSet.Global.Kind.LinkBetweenModeAndCore.InsertWayVertex(modeLinkKinds2_ModeLinkKindVertex.Path+".Modes");
	Edge modeLinkKinds2___Modes=modeLinkKinds2_ModesVertex.InsertPreviousEdge(modeLinkKinds2_ModeLinkKindVertex,"Modes");
	((ForwardEdge)modeLinkKinds2___Modes.TypedEdge).AlternativeGroupingNodeLabel="\"Modes\"";
	((ForwardEdge)modeLinkKinds2___Modes.TypedEdge).AllowInsert=false;
	((ForwardEdge)modeLinkKinds2___Modes.TypedEdge).AllowDelete=false;
	((ForwardEdge)modeLinkKinds2___Modes.TypedEdge).AlternativeGroupingNodeIcon=ruleSet.Global.Icon.LinkBetweenCoreAndMode;
	((LinkEdge)modeLinkKinds2___Modes.TypedEdge).KeyKind=ruleSet.Global.KeyKind.LinkBetweenModeAndCore_CoreKind;
	modeLinkKinds2___Modes.IsNextVertexHidden=false;
}

#endregion

#region PropertyGroup

/// <summary>
/// Subcategory G also gets a DataType vertex on a literal path, attached straight to the
/// subcategory with its next vertex hidden, before its config category is created.
/// </summary>
private void Properties_SubCategory()
{
	this.properties_SubCategory=tools.CreateSubCategory("AppliArchitect.Root_G","G) Properties of Kinds","G",ruleSet.Global.Icon.PropertyGroup);
properties_SubCategory.View(properties_SubCategory.Kind).AlternativeNodeTooltip="\"Insert,modify or delete a Property of a Kind\"";
this.properties_DataType=ruleSet.Global.Kind.DataType.InsertWayVertex("AppliArchitect.Root_G.DataType");
Edge properties__DataType=properties_DataType.InsertPreviousEdge(properties_SubCategory,"");
properties__DataType.IsNextVertexHidden=true;

this.properties_ConfigCategory=tools.CreateConfigCategory(properties_SubCategory);
}

/// <summary>
/// Editor vertex is attached the same way as DataType: a literal path under the subcategory with a
/// hidden next vertex.
/// </summary>
private void Properties__EditorVertex()
{
	this.properties_EditorVertex=ruleSet.Global.Kind.Editor.InsertWayVertex("AppliArchitect.Root_G.Editor");
Edge properties__Editor=properties_EditorVertex.InsertPreviousEdge(properties_SubCategory,"");
properties__Editor.IsNextVertexHidden=true;
}
/// <summary>
/// Kind vertex at P.Config.Kind lists application, non-rule-set kinds, read-only and with the next
/// vertex hidden; PropertyGroup and then Property hang below it in that order.
/// </summary>
private void Properties__Kind()
{
	this.properties_KindVertex=ruleSet.Global.Kind.Kind.InsertWayVertex(properties_SubCategory.Path+".Config.Kind");
Edge properties__Kind=properties_KindVertex.InsertPreviousEdge(properties_ConfigCategory,"");
properties__Kind.IsNextVertexHidden=true;
((ForwardEdge)properties__Kind.TypedEdge).FilteringCondition="candidateKind.IsApplicationKind && !candidateKind.IsRuleSetKind";
((ForwardEdge)properties__Kind.TypedEdge).AllowInsert=false;
((ForwardEdge)properties__Kind.TypedEdge).AllowDelete=false;
}

/// <summary>
/// tools.GetEdge is called once per setting to reach the edge belonging to the vertex that
/// CreateWay returned, and insert and delete are turned off on it.
/// </summary>
private void Properties___PropertyGroupVertex()
{
	this.properties_PropertyGroupVertex=tools.CreateWay(properties_KindVertex,ruleSet.Global.Kind.PropertyGroup,properties_KindVertex.Path+".PropertyGroup");
	((ForwardEdge)tools.GetEdge(properties_PropertyGroupVertex)).AllowInsert=false;
	((ForwardEdge)tools.GetEdge(properties_PropertyGroupVertex)).AllowDelete=false;

}

/// <summary>
/// The filter evaluates to false when the property's group belongs to a root kind and to true
/// otherwise. For example, a property whose PropertyGroup.Kind.IsRoot is true is filtered out.
/// Insert and delete keep their defaults.
/// </summary>
private void Properties____PropertyVertex()
{
	this.properties_PropertyVertex=tools.CreateWay(properties_PropertyGroupVertex,ruleSet.Global.Kind.Property,properties_PropertyGroupVertex.Path+".Property");
((ForwardEdge)tools.GetEdge(properties_PropertyVertex)).FilteringCondition="candidateProperty.PropertyGroup.Kind.IsRoot?false:true";

}

#endregion

#region ExternalService

/// <summary>
/// Public entry that adds the external service views in a fixed order: the base heap kind view,
/// then the contribution link view, the external service view, and the function and Sql views. Each
/// step reads vertex fields that must already be set.
/// </summary>
public void AppliArchitect_ExternalServiceViews()
{
ExternalServices__BaseHeapKindViews();
ExternalServices___ContributionLinkViews();
ExternalServices___ExternalServiceView();
ExternalServices____ExternalFunctionView();
ExternalServices_____SqlArgumentView();
ExternalServices_____SqlFunctionNonQueryView();
ExternalServices_____SqlFunctionReaderView();
}
/// <summary>
/// Gives the base heap kind vertex a view for its own kind, with the SqlService icon as node icon.
/// </summary>
private void ExternalServices__BaseHeapKindViews()
{
View  externalServices__BaseHeapKindViews=externalServices_BaseHeapKindVertex.InsertView(externalServices_BaseHeapKindVertex.Kind);
externalServices__BaseHeapKindViews.AlternativeNodeIcon=ruleSet.Global.Icon.SqlService;
}

/// <summary>
/// Contribution link view with two key parent columns, one for each key of the link, each wrapping
/// a way vertex from which the parent is picked.
/// </summary>
private void ExternalServices___ContributionLinkViews()
{
LinkView externalServices___ContributionLinkViews=(LinkView)externalServices_ContributionLinkVertex.InsertView(ruleSet.Global.Kind.ContributionLink);
KeyParentNodeColumn externalServices_BaseHeapKind=externalServices___ContributionLinkViews.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.ContributionLink_BaseHeapKind);
externalServices_BaseHeapKind.WrappingWayVertex=externalServices_BaseHeapKindVertex;
// The base heap kind column offers only candidates whose Code equals "SqlServiceInfo".
externalServices_BaseHeapKind.FilteringCondition="candidateBaseHeapKind.Code == \"SqlServiceInfo\"";
KeyParentNodeColumn externalServices_ContributorDsetaClass=externalServices___ContributionLinkViews.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.ContributionLink_ContributorDsetaClass);
externalServices_ContributorDsetaClass.WrappingWayVertex=baseKinds_DsetaClassVertex;
// The contributor column offers a DsetaClass only if its Kind is not null, differs from the link's
// own BaseHeapKind, and the class is an application class and not a rule-set class; the column is
// shown under the name Contributor.
externalServices_ContributorDsetaClass.FilteringCondition="candidateDsetaClass.Kind != sourceContributionLink.BaseHeapKind && candidateDsetaClass.Kind != null && candidateDsetaClass.IsApplicationDsetaClass && !candidateDsetaClass.IsRuleSetDsetaClass";
externalServices_ContributorDsetaClass.Column.AlternativeName="Contributor";
// The node label is an expression rather than a literal: each contribution link shows the Code of
// its contributor's Kind.
externalServices___ContributionLinkViews.AlternativeNodeLabel= "sourceContributionLink.ContributorDsetaClass.Kind.Code";
}

private void ExternalServices___ExternalServiceView()
{
	// External service tree view whose tree parent column wraps the config category vertex but is
	// not displayed, followed by a tree key column.
	TreeView externalServices___ExternalServiceViews=(TreeView)externalServices_ExternalServiceVertex.InsertView(ruleSet.Global.Kind.ExternalService);
	TreeParentNodeColumn externalServices_____ConfigCategory=externalServices___ExternalServiceViews.InsertTreeParentNodeColumn();
	externalServices_____ConfigCategory.WrappingWayVertex=externalServices__ConfigCategoryVertex;
	externalServices_____ConfigCategory.Column.Displayed=false;
	TreeKeyColumn externalServices______ObjectName=externalServices___ExternalServiceViews.InsertTreeKeyColumn();


	// A second view on the same vertex, for the SqlService kind, adds property columns for server,
	// database, login and password in that order.
	View externalSService______SqlServiceViews=externalServices_ExternalServiceVertex.InsertView(ruleSet.Global.Kind.SqlService);
	PropertyColumn externalServices_________Server=externalSService______SqlServiceViews.InsertPropertyColumn(ruleSet.Global.Property.SqlService_Server);
	PropertyColumn externalServices_________Database=externalSService______SqlServiceViews.InsertPropertyColumn(ruleSet.Global.Property.SqlService_Database);
	PropertyColumn externalServices_________Login=externalSService______SqlServiceViews.InsertPropertyColumn(ruleSet.Global.Property.SqlService_Login);
	PropertyColumn externalServices_________Password=externalSService______SqlServiceViews.InsertPropertyColumn(ruleSet.Global.Property.SqlService_Password);
}

#endregion
}
}
