/*
 * Resolves identifiers into typed wrapper objects for a TypedRuleSet. Guid-based lookups pass a
 * kind name and a Guid list to WritableNodeSet.FindNodes and turn each returned node into a
 * wrapper through the same-named overload that takes a node. Their plural variants bundle those
 * wrappers into a collection object. Key-based lookups ask the kind's member of Structure to find
 * a tree, only or link node by its key parts. They then build the wrapper through the type's
 * static New or, for some kinds and one edge type, through _InterfaceManager plus a cast. Each
 * New, factory call and collection constructor here receives this rule set.
 */
using System;
using System.Collections.Generic;

using Norrizo.Ralvivia;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public partial class TypedRuleSet : IDisposable
	{

		/// <summary>
		/// Looks up one UpdatingOnlyNodeAction by Guid and returns null when FindNodes gives back
		/// an empty list. The Guid goes into a one-element list so that the list-based FindNodes
		/// also serves single lookups.
		/// </summary>
		public UpdatingOnlyNodeAction UpdatingOnlyNodeAction(Guid guid)
		{
			List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("UpdatingOnlyNodeAction", new List<Guid>() { guid });
			// Only the first match is used, so any further nodes FindNodes returns are dropped.
			// Passing a Node selects the overload that takes a node, not this Guid one, so the
			// call does not recurse.
			if(nodes.Count > 0)
				return UpdatingOnlyNodeAction(nodes[0]);
			return null;
		}

		/// <summary>
		/// Builds a collection wrapper for the UpdatingOutgoingNodeAction nodes with the listed
		/// Guids. Its size follows the number of nodes FindNodes returns, not the number of Guids
		/// passed, and its elements keep the order FindNodes gives.
		/// </summary>
		public UpdatingOutgoingNodeActions UpdatingOutgoingNodeActions(List<Guid> guids)
		{
			List<UpdatingOutgoingNodeAction> updatingOutgoingNodeActions = new List<UpdatingOutgoingNodeAction>();
			// The string literal picks the kind FindNodes searches. The singular and plural
			// methods for a kind use the same literal, so renaming a kind means changing both
			// strings together.
			List<global::Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("UpdatingOutgoingNodeAction", guids);
			foreach(global::Norrizo.Ralvivia.WritableNodeSet.Node node in nodes)
			{
				// Each node is wrapped by the node overload, the same one the single-Guid method
				// below uses, so both paths give equal wrappers for one node.
				updatingOutgoingNodeActions.Add(UpdatingOutgoingNodeAction(node));
			}
			// The collection gets this rule set along with the list, even when the list is empty.
			return new UpdatingOutgoingNodeActions(this, updatingOutgoingNodeActions);
		}

		/// <summary>
		/// Follows the same single-Guid pattern as UpdatingOnlyNodeAction: first match or null.
		/// </summary>
		public UpdatingOutgoingNodeAction UpdatingOutgoingNodeAction(Guid guid)
		{
			List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("UpdatingOutgoingNodeAction", new List<Guid>() { guid });
			if(nodes.Count > 0)
				return UpdatingOutgoingNodeAction(nodes[0]);
			return null;
		}

		public UpdatingTreeNodeActions UpdatingTreeNodeActions(List<Guid> guids)
		{
			List<UpdatingTreeNodeAction> updatingTreeNodeActions = new List<UpdatingTreeNodeAction>();
			// Tree node actions follow the same collect-and-wrap pattern under the
			// "UpdatingTreeNodeAction" literal.
			List<global::Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("UpdatingTreeNodeAction", guids);
			foreach(global::Norrizo.Ralvivia.WritableNodeSet.Node node in nodes)
			{
				updatingTreeNodeActions.Add(UpdatingTreeNodeAction(node));
			}
			return new UpdatingTreeNodeActions(this, updatingTreeNodeActions);
		}

		public UpdatingTreeNodeAction UpdatingTreeNodeAction(Guid guid)
		{
			List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("UpdatingTreeNodeAction", new List<Guid>() { guid });
			if(nodes.Count > 0)
				return UpdatingTreeNodeAction(nodes[0]);
			return null;
		}

		public Vertices Vertices(List<Guid> guids)
		{
			List<Vertex> vertices = new List<Vertex>();
			// Vertex lookups search under "Vertex", and the singular method below uses the same
			// literal.
			List<global::Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("Vertex", guids);
			foreach(global::Norrizo.Ralvivia.WritableNodeSet.Node node in nodes)
			{
				vertices.Add(Vertex(node));
			}
			return new Vertices(this, vertices);
		}

		public Vertex Vertex(Guid guid)
		{
			// With several matches, nodes[0] wins and the others are ignored. With none, null is
			// returned rather than an exception.
			List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("Vertex", new List<Guid>() { guid });
			if(nodes.Count > 0)
				return Vertex(nodes[0]);
			return null;
		}

		public Views Views(List<Guid> guids)
		{
			List<View> views = new List<View>();
			// Views use the "View" literal, shared with the single View lookup.
			List<global::Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("View", guids);
			foreach(global::Norrizo.Ralvivia.WritableNodeSet.Node node in nodes)
			{
				views.Add(View(node));
			}
			return new Views(this, views);
		}

		public View View(Guid guid)
		{
			List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("View", new List<Guid>() { guid });
			if(nodes.Count > 0)
				return View(nodes[0]);
			return null;
		}

		public ViewConditionalNodeIcons ViewConditionalNodeIcons(List<Guid> guids)
		{
			List<ViewConditionalNodeIcon> viewConditionalNodeIcons = new List<ViewConditionalNodeIcon>();
			// Conditional node icon and label style lookups pair each plural method with a
			// singular one that shares its kind literal.
			List<global::Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("ViewConditionalNodeIcon", guids);
			foreach(global::Norrizo.Ralvivia.WritableNodeSet.Node node in nodes)
			{
				viewConditionalNodeIcons.Add(ViewConditionalNodeIcon(node));
			}
			return new ViewConditionalNodeIcons(this, viewConditionalNodeIcons);
		}

		public ViewConditionalNodeIcon ViewConditionalNodeIcon(Guid guid)
		{
			List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("ViewConditionalNodeIcon", new List<Guid>() { guid });
			if(nodes.Count > 0)
				return ViewConditionalNodeIcon(nodes[0]);
			return null;
		}

		public ViewConditionalNodeLabelStyles ViewConditionalNodeLabelStyles(List<Guid> guids)
		{
			List<ViewConditionalNodeLabelStyle> viewConditionalNodeLabelStyles = new List<ViewConditionalNodeLabelStyle>();
			List<global::Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("ViewConditionalNodeLabelStyle", guids);
			foreach(global::Norrizo.Ralvivia.WritableNodeSet.Node node in nodes)
			{
				viewConditionalNodeLabelStyles.Add(ViewConditionalNodeLabelStyle(node));
			}
			return new ViewConditionalNodeLabelStyles(this, viewConditionalNodeLabelStyles);
		}

		public ViewConditionalNodeLabelStyle ViewConditionalNodeLabelStyle(Guid guid)
		{
			List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("ViewConditionalNodeLabelStyle", new List<Guid>() { guid });
			if(nodes.Count > 0)
				return ViewConditionalNodeLabelStyle(nodes[0]);
			return null;
		}

		public WarningMessages WarningMessages(List<Guid> guids)
		{
			List<WarningMessage> warningMessages = new List<WarningMessage>();
			// Warning messages follow the same pattern, and a Guid with no matching node adds
			// nothing to the collection count returned by FindNodes.
			List<global::Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("WarningMessage", guids);
			foreach(global::Norrizo.Ralvivia.WritableNodeSet.Node node in nodes)
			{
				warningMessages.Add(WarningMessage(node));
			}
			return new WarningMessages(this, warningMessages);
		}

		public WarningMessage WarningMessage(Guid guid)
		{
			List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("WarningMessage", new List<Guid>() { guid });
			if(nodes.Count > 0)
				return WarningMessage(nodes[0]);
			return null;
		}

		public WayBuilders WayBuilders(List<Guid> guids)
		{
			List<WayBuilder> wayBuilders = new List<WayBuilder>();
			// Way builders, way vertices and web servers below repeat the pattern with their own
			// kind literals.
			List<global::Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("WayBuilder", guids);
			foreach(global::Norrizo.Ralvivia.WritableNodeSet.Node node in nodes)
			{
				wayBuilders.Add(WayBuilder(node));
			}
			return new WayBuilders(this, wayBuilders);
		}

		public WayBuilder WayBuilder(Guid guid)
		{
			List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("WayBuilder", new List<Guid>() { guid });
			if(nodes.Count > 0)
				return WayBuilder(nodes[0]);
			return null;
		}

		public WayVertices WayVertices(List<Guid> guids)
		{
			List<WayVertex> wayVertices = new List<WayVertex>();
			List<global::Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("WayVertex", guids);
			foreach(global::Norrizo.Ralvivia.WritableNodeSet.Node node in nodes)
			{
				wayVertices.Add(WayVertex(node));
			}
			return new WayVertices(this, wayVertices);
		}

		public WayVertex WayVertex(Guid guid)
		{
			List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("WayVertex", new List<Guid>() { guid });
			if(nodes.Count > 0)
				return WayVertex(nodes[0]);
			return null;
		}

		public WebServers WebServers(List<Guid> guids)
		{
			List<WebServer> webServers = new List<WebServer>();
			List<global::Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("WebServer", guids);
			foreach(global::Norrizo.Ralvivia.WritableNodeSet.Node node in nodes)
			{
				webServers.Add(WebServer(node));
			}
			return new WebServers(this, webServers);
		}

		public WebServer WebServer(Guid guid)
		{
			List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("WebServer", new List<Guid>() { guid });
			if(nodes.Count > 0)
				return WebServer(nodes[0]);
			return null;
		}

		/// <summary>
		/// This is the last Guid-based pair, for week-based incoming events. Its singular method
		/// returns null on an empty result, like the others.
		/// </summary>
		public WeekBasedIncomingEvents WeekBasedIncomingEvents(List<Guid> guids)
		{
			List<WeekBasedIncomingEvent> weekBasedIncomingEvents = new List<WeekBasedIncomingEvent>();
			List<global::Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("WeekBasedIncomingEvent", guids);
			foreach(global::Norrizo.Ralvivia.WritableNodeSet.Node node in nodes)
			{
				weekBasedIncomingEvents.Add(WeekBasedIncomingEvent(node));
			}
			return new WeekBasedIncomingEvents(this, weekBasedIncomingEvents);
		}

		public WeekBasedIncomingEvent WeekBasedIncomingEvent(Guid guid)
		{
			List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("WeekBasedIncomingEvent", new List<Guid>() { guid });
			if(nodes.Count > 0)
				return WeekBasedIncomingEvent(nodes[0]);
			return null;
		}

		/// <summary>
		/// From here on, lookups go by key rather than by Guid. The key parts go to the kind's
		/// Structure member, and the node it returns goes to the wrapper's New unchecked, so
		/// handling of an unknown key rests with the find call and New.
		/// </summary>
		public Access Access(System.String accessLogin0)
		{
			TreeNode node = Structure.Access.FindTreeNodeByPK(accessLogin0);
			global::Norrizo.Ralvivia.TypedRuleSet.Access instance = Norrizo.Ralvivia.TypedRuleSet.Access.New(this, node);
			return instance;
		}

		/// <summary>
		/// Finds an Access through its upper-case login attribute instead of its primary key.
		/// Nothing here changes the case of the argument before it is searched.
		/// </summary>
		public Access FindAccessByUpperCaseLogin(System.String upperCaseLogin)
		{
			// The attribute search returns a general node that is cast to TreeNode. A non-null
			// result of another node type throws InvalidCastException, while null passes through
			// the cast.
			TreeNode node = (TreeNode) WritableNodeSet.FindNodeByUniqueInKindAttribute(Structure.Access__UpperCaseLogin, upperCaseLogin);
			global::Norrizo.Ralvivia.TypedRuleSet.Access instance = Norrizo.Ralvivia.TypedRuleSet.Access.New(this, node);
			return instance;
		}

		public AddOnManager AddOnManager()
		{
			// The AddOnManager kind has no key parts, so the only-node lookup takes no arguments.
			OnlyNode node = Structure.AddOnManager.FindOnlyNodeByPK();
			global::Norrizo.Ralvivia.TypedRuleSet.AddOnManager instance = Norrizo.Ralvivia.TypedRuleSet.AddOnManager.New(this, node);
			return instance;
		}

		/// <summary>
		/// Administrator, AppliArchitect and AttributeEditor lookups each take a single string key.
		/// </summary>
		public Administrator Administrator(System.String administratorName0)
		{
			TreeNode node = Structure.Administrator.FindTreeNodeByPK(administratorName0);
			global::Norrizo.Ralvivia.TypedRuleSet.Administrator instance = Norrizo.Ralvivia.TypedRuleSet.Administrator.New(this, node);
			return instance;
		}

		public AppliArchitect AppliArchitect(System.String appliArchitectName0)
		{
			TreeNode node = Structure.AppliArchitect.FindTreeNodeByPK(appliArchitectName0);
			global::Norrizo.Ralvivia.TypedRuleSet.AppliArchitect instance = Norrizo.Ralvivia.TypedRuleSet.AppliArchitect.New(this, node);
			return instance;
		}

		/// <summary>
		/// Resolves an inheritance link by a four-part key that alternates contributor string and
		/// code: a base mono-parent kind code, then an inheritance layer code.
		/// </summary>
		public ApplyingOfInheritance ApplyingOfInheritance(
			System.String configContributorToString0
			, System.String baseMonoParentKindCode1
			, System.String configContributorToString2
			, System.String inheritanceLayerCode3)
			
		{
			// This kind is a link node, so FindLinkNodeByPK is used and New takes the link. The
			// key parts are positional strings, so swapping two of them still compiles but
			// searches for a different link.
			LinkNode link = Structure.ApplyingOfInheritance.FindLinkNodeByPK(
				configContributorToString0
				, baseMonoParentKindCode1
				, configContributorToString2
				, inheritanceLayerCode3);
			global::Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance instance = Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance.New(this, link);
			return instance;
		}

		public ApplyingOfInheritance_MandatoryOnly ApplyingOfInheritance_MandatoryOnly(
			System.String configContributorToString0
			, System.String baseMonoParentKindCode1
			, System.String configContributorToString2
			, System.String inheritanceLayerCode3)
			
		{
			// The MandatoryOnly, OptionalOnly and Tree variants take the same four key parts. Each
			// searches its own Structure member, so the same strings can resolve to different
			// links per variant.
			LinkNode link = Structure.ApplyingOfInheritance_MandatoryOnly.FindLinkNodeByPK(
				configContributorToString0
				, baseMonoParentKindCode1
				, configContributorToString2
				, inheritanceLayerCode3);
			global::Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_MandatoryOnly instance = Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_MandatoryOnly.New(this, link);
			return instance;
		}

		public ApplyingOfInheritance_OptionalOnly ApplyingOfInheritance_OptionalOnly(
			System.String configContributorToString0
			, System.String baseMonoParentKindCode1
			, System.String configContributorToString2
			, System.String inheritanceLayerCode3)
			
		{
			LinkNode link = Structure.ApplyingOfInheritance_OptionalOnly.FindLinkNodeByPK(
				configContributorToString0
				, baseMonoParentKindCode1
				, configContributorToString2
				, inheritanceLayerCode3);
			global::Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_OptionalOnly instance = Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_OptionalOnly.New(this, link);
			return instance;
		}

		public ApplyingOfInheritance_Tree ApplyingOfInheritance_Tree(
			System.String configContributorToString0
			, System.String baseMonoParentKindCode1
			, System.String configContributorToString2
			, System.String inheritanceLayerCode3)
			
		{
			LinkNode link = Structure.ApplyingOfInheritance_Tree.FindLinkNodeByPK(
				configContributorToString0
				, baseMonoParentKindCode1
				, configContributorToString2
				, inheritanceLayerCode3);
			global::Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_Tree instance = Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_Tree.New(this, link);
			return instance;
		}

		/// <summary>
		/// Attribute keys pair a contributor with a kind code, then a second contributor with the
		/// attribute code.
		/// </summary>
		public global::Norrizo.Ralvivia.TypedRuleSet.Attribute Attribute(
			System.String configContributorToString0
			, System.String kindCode1
			, System.String configContributorToString2
			, System.String attributeCode3)
			
		{
			TreeNode node = Structure.Attribute.FindTreeNodeByPK(
				configContributorToString0
				, kindCode1
				, configContributorToString2
				, attributeCode3);
			global::Norrizo.Ralvivia.TypedRuleSet.Attribute instance = Norrizo.Ralvivia.TypedRuleSet.Attribute.New(this, node);
			return instance;
		}

		public AttributeEditor AttributeEditor(System.String attributeEditorCode0)
		{
			TreeNode node = Structure.AttributeEditor.FindTreeNodeByPK(attributeEditorCode0);
			global::Norrizo.Ralvivia.TypedRuleSet.AttributeEditor instance = Norrizo.Ralvivia.TypedRuleSet.AttributeEditor.New(this, node);
			return instance;
		}

		public AutoIncrementTreeKeyProperties AutoIncrementTreeKeyProperties(
			System.String configContributorToString0
			, System.String baseAutoIncrementTreeKindCode1)
			
		{
			// Key properties are an only node keyed by the same two parts as
			// BaseAutoIncrementTreeKind below: contributor and base auto-increment tree kind code.
			OnlyNode node = Structure.AutoIncrementTreeKeyProperties.FindOnlyNodeByPK(
				configContributorToString0
				, baseAutoIncrementTreeKindCode1);
			global::Norrizo.Ralvivia.TypedRuleSet.AutoIncrementTreeKeyProperties instance = Norrizo.Ralvivia.TypedRuleSet.AutoIncrementTreeKeyProperties.New(this, node);
			return instance;
		}

		public AutoIncrementTreeKind AutoIncrementTreeKind(
			System.String configContributorToString0
			, System.String autoIncrementTreeKindCode1)
			
		{
			// This is keyed by contributor and auto-increment tree kind code, unlike the base-kind
			// code used for the key properties above.
			TreeNode node = Structure.AutoIncrementTreeKind.FindTreeNodeByPK(
				configContributorToString0
				, autoIncrementTreeKindCode1);
			// Unlike most lookups here, the object comes from _InterfaceManager.KindNew, which
			// returns a general type. The cast narrows it and throws InvalidCastException if the
			// created object is of another type.
			Norrizo.Ralvivia.TypedRuleSet.AutoIncrementTreeKind instance = (Norrizo.Ralvivia.TypedRuleSet.AutoIncrementTreeKind)_InterfaceManager.KindNew(this, node);
			return instance;
		}

		/// <summary>
		/// Backward edges are keyed by two contributor, kind code and vertex path triples. The
		/// first triple starts with a contributor and the second with a previous contributor, six
		/// strings in all.
		/// </summary>
		public BackwardEdge BackwardEdge(
			System.String configContributorToString0
			, System.String kindCode1
			, System.String vertexPath2
			, System.String previousConfigContributorToString3
			, System.String kindCode4
			, System.String vertexPath5)
			
		{
			// The edge is stored as an only node, hence FindOnlyNodeByPK even though it describes
			// an edge.
			OnlyNode node = Structure.BackwardEdge.FindOnlyNodeByPK(
				configContributorToString0
				, kindCode1
				, vertexPath2
				, previousConfigContributorToString3
				, kindCode4
				, vertexPath5);
			// BackwardEdge alone is built by TypedEdgeNew with a cast. The Heap, Link, Only, State
			// and Tree backward edges below take the same six-part key but call their own New.
			Norrizo.Ralvivia.TypedRuleSet.BackwardEdge instance = (Norrizo.Ralvivia.TypedRuleSet.BackwardEdge)_InterfaceManager.TypedEdgeNew(this, node);
			return instance;
		}

		public BackwardHeapEdge BackwardHeapEdge(
			System.String configContributorToString0
			, System.String kindCode1
			, System.String vertexPath2
			, System.String previousConfigContributorToString3
			, System.String kindCode4
			, System.String vertexPath5)
			
		{
			// The argument order mirrors the parameter order, so the previous contributor stays in
			// fourth place.
			OnlyNode node = Structure.BackwardHeapEdge.FindOnlyNodeByPK(
				configContributorToString0
				, kindCode1
				, vertexPath2
				, previousConfigContributorToString3
				, kindCode4
				, vertexPath5);
			global::Norrizo.Ralvivia.TypedRuleSet.BackwardHeapEdge instance = Norrizo.Ralvivia.TypedRuleSet.BackwardHeapEdge.New(this, node);
			return instance;
		}

		public BackwardLinkEdge BackwardLinkEdge(
			System.String configContributorToString0
			, System.String kindCode1
			, System.String vertexPath2
			, System.String previousConfigContributorToString3
			, System.String kindCode4
			, System.String vertexPath5)
			
		{
			OnlyNode node = Structure.BackwardLinkEdge.FindOnlyNodeByPK(
				configContributorToString0
				, kindCode1
				, vertexPath2
				, previousConfigContributorToString3
				, kindCode4
				, vertexPath5);
			global::Norrizo.Ralvivia.TypedRuleSet.BackwardLinkEdge instance = Norrizo.Ralvivia.TypedRuleSet.BackwardLinkEdge.New(this, node);
			return instance;
		}

		public BackwardOnlyEdge BackwardOnlyEdge(
			System.String configContributorToString0
			, System.String kindCode1
			, System.String vertexPath2
			, System.String previousConfigContributorToString3
			, System.String kindCode4
			, System.String vertexPath5)
			
		{
			OnlyNode node = Structure.BackwardOnlyEdge.FindOnlyNodeByPK(
				configContributorToString0
				, kindCode1
				, vertexPath2
				, previousConfigContributorToString3
				, kindCode4
				, vertexPath5);
			global::Norrizo.Ralvivia.TypedRuleSet.BackwardOnlyEdge instance = Norrizo.Ralvivia.TypedRuleSet.BackwardOnlyEdge.New(this, node);
			return instance;
		}

		public BackwardStateEdge BackwardStateEdge(
			System.String configContributorToString0
			, System.String kindCode1
			, System.String vertexPath2
			, System.String previousConfigContributorToString3
			, System.String kindCode4
			, System.String vertexPath5)
			
		{
			OnlyNode node = Structure.BackwardStateEdge.FindOnlyNodeByPK(
				configContributorToString0
				, kindCode1
				, vertexPath2
				, previousConfigContributorToString3
				, kindCode4
				, vertexPath5);
			global::Norrizo.Ralvivia.TypedRuleSet.BackwardStateEdge instance = Norrizo.Ralvivia.TypedRuleSet.BackwardStateEdge.New(this, node);
			return instance;
		}

		public BackwardTreeEdge BackwardTreeEdge(
			System.String configContributorToString0
			, System.String kindCode1
			, System.String vertexPath2
			, System.String previousConfigContributorToString3
			, System.String kindCode4
			, System.String vertexPath5)
			
		{
			OnlyNode node = Structure.BackwardTreeEdge.FindOnlyNodeByPK(
				configContributorToString0
				, kindCode1
				, vertexPath2
				, previousConfigContributorToString3
				, kindCode4
				, vertexPath5);
			global::Norrizo.Ralvivia.TypedRuleSet.BackwardTreeEdge instance = Norrizo.Ralvivia.TypedRuleSet.BackwardTreeEdge.New(this, node);
			return instance;
		}

		public BaseAutoIncrementTreeKind BaseAutoIncrementTreeKind(
			System.String configContributorToString0
			, System.String baseAutoIncrementTreeKindCode1)
			
		{
			// The BaseAutoIncrement, BaseDateTime, BaseDecimal, BaseHeap, BaseInt, BaseLink,
			// BaseMandatoryOnly, BaseOptionalOnly, BaseRank and BaseStringTreeKind lookups share a
			// two-part key of contributor and code. They build through New.
			TreeNode node = Structure.BaseAutoIncrementTreeKind.FindTreeNodeByPK(
				configContributorToString0
				, baseAutoIncrementTreeKindCode1);
			global::Norrizo.Ralvivia.TypedRuleSet.BaseAutoIncrementTreeKind instance = Norrizo.Ralvivia.TypedRuleSet.BaseAutoIncrementTreeKind.New(this, node);
			return instance;
		}

		public BaseDateTimeTreeKind BaseDateTimeTreeKind(
			System.String configContributorToString0
			, System.String baseDateTimeTreeKindCode1)
			
		{
			TreeNode node = Structure.BaseDateTimeTreeKind.FindTreeNodeByPK(
				configContributorToString0
				, baseDateTimeTreeKindCode1);
			global::Norrizo.Ralvivia.TypedRuleSet.BaseDateTimeTreeKind instance = Norrizo.Ralvivia.TypedRuleSet.BaseDateTimeTreeKind.New(this, node);
			return instance;
		}

		public BaseDecimalTreeKind BaseDecimalTreeKind(
			System.String configContributorToString0
			, System.String baseDecimalTreeKindCode1)
			
		{
			TreeNode node = Structure.BaseDecimalTreeKind.FindTreeNodeByPK(
				configContributorToString0
				, baseDecimalTreeKindCode1);
			global::Norrizo.Ralvivia.TypedRuleSet.BaseDecimalTreeKind instance = Norrizo.Ralvivia.TypedRuleSet.BaseDecimalTreeKind.New(this, node);
			return instance;
		}

		public BaseHeapKind BaseHeapKind(
			System.String configContributorToString0
			, System.String baseHeapKindCode1)
			
		{
			TreeNode node = Structure.BaseHeapKind.FindTreeNodeByPK(
				configContributorToString0
				, baseHeapKindCode1);
			global::Norrizo.Ralvivia.TypedRuleSet.BaseHeapKind instance = Norrizo.Ralvivia.TypedRuleSet.BaseHeapKind.New(this, node);
			return instance;
		}

		public BaseIntTreeKind BaseIntTreeKind(
			System.String configContributorToString0
			, System.String baseIntTreeKindCode1)
			
		{
			TreeNode node = Structure.BaseIntTreeKind.FindTreeNodeByPK(
				configContributorToString0
				, baseIntTreeKindCode1);
			global::Norrizo.Ralvivia.TypedRuleSet.BaseIntTreeKind instance = Norrizo.Ralvivia.TypedRuleSet.BaseIntTreeKind.New(this, node);
			return instance;
		}

		public BaseKind BaseKind(
			System.String configContributorToString0
			, System.String baseKindCode1)
			
		{
			TreeNode node = Structure.BaseKind.FindTreeNodeByPK(
				configContributorToString0
				, baseKindCode1);
			// BaseKind, BaseMonoParentKind, BaseOnlyKind and BaseTreeKind go through KindNew and a
			// cast like AutoIncrementTreeKind, so a node whose created object does not fit the
			// target type fails at the cast.
			Norrizo.Ralvivia.TypedRuleSet.BaseKind instance = (Norrizo.Ralvivia.TypedRuleSet.BaseKind)_InterfaceManager.KindNew(this, node);
			return instance;
		}

		public BaseLinkKind BaseLinkKind(
			System.String configContributorToString0
			, System.String baseLinkKindCode1)
			
		{
			TreeNode node = Structure.BaseLinkKind.FindTreeNodeByPK(
				configContributorToString0
				, baseLinkKindCode1);
			global::Norrizo.Ralvivia.TypedRuleSet.BaseLinkKind instance = Norrizo.Ralvivia.TypedRuleSet.BaseLinkKind.New(this, node);
			return instance;
		}

		public BaseMandatoryOnlyKind BaseMandatoryOnlyKind(
			System.String configContributorToString0
			, System.String baseMandatoryOnlyKindCode1)
			
		{
			TreeNode node = Structure.BaseMandatoryOnlyKind.FindTreeNodeByPK(
				configContributorToString0
				, baseMandatoryOnlyKindCode1);
			global::Norrizo.Ralvivia.TypedRuleSet.BaseMandatoryOnlyKind instance = Norrizo.Ralvivia.TypedRuleSet.BaseMandatoryOnlyKind.New(this, node);
			return instance;
		}

		public BaseMonoParentKind BaseMonoParentKind(
			System.String configContributorToString0
			, System.String baseMonoParentKindCode1)
			
		{
			TreeNode node = Structure.BaseMonoParentKind.FindTreeNodeByPK(
				configContributorToString0
				, baseMonoParentKindCode1);
			// This type is also the one named by the base mono-parent kind code in the
			// ApplyingOfInheritance keys above.
			Norrizo.Ralvivia.TypedRuleSet.BaseMonoParentKind instance = (Norrizo.Ralvivia.TypedRuleSet.BaseMonoParentKind)_InterfaceManager.KindNew(this, node);
			return instance;
		}

		public BaseOnlyKind BaseOnlyKind(
			System.String configContributorToString0
			, System.String baseOnlyKindCode1)
			
		{
			TreeNode node = Structure.BaseOnlyKind.FindTreeNodeByPK(
				configContributorToString0
				, baseOnlyKindCode1);
			Norrizo.Ralvivia.TypedRuleSet.BaseOnlyKind instance = (Norrizo.Ralvivia.TypedRuleSet.BaseOnlyKind)_InterfaceManager.KindNew(this, node);
			return instance;
		}

		public BaseOptionalOnlyKind BaseOptionalOnlyKind(
			System.String configContributorToString0
			, System.String baseOptionalOnlyKindCode1)
			
		{
			TreeNode node = Structure.BaseOptionalOnlyKind.FindTreeNodeByPK(
				configContributorToString0
				, baseOptionalOnlyKindCode1);
			global::Norrizo.Ralvivia.TypedRuleSet.BaseOptionalOnlyKind instance = Norrizo.Ralvivia.TypedRuleSet.BaseOptionalOnlyKind.New(this, node);
			return instance;
		}

		public BaseRankTreeKind BaseRankTreeKind(
			System.String configContributorToString0
			, System.String baseRankTreeKindCode1)
			
		{
			TreeNode node = Structure.BaseRankTreeKind.FindTreeNodeByPK(
				configContributorToString0
				, baseRankTreeKindCode1);
			global::Norrizo.Ralvivia.TypedRuleSet.BaseRankTreeKind instance = Norrizo.Ralvivia.TypedRuleSet.BaseRankTreeKind.New(this, node);
			return instance;
		}

		public BaseStringTreeKind BaseStringTreeKind(
			System.String configContributorToString0
			, System.String baseStringTreeKindCode1)
			
		{
			TreeNode node = Structure.BaseStringTreeKind.FindTreeNodeByPK(
				configContributorToString0
				, baseStringTreeKindCode1);
			global::Norrizo.Ralvivia.TypedRuleSet.BaseStringTreeKind instance = Norrizo.Ralvivia.TypedRuleSet.BaseStringTreeKind.New(this, node);
			return instance;
		}

		public BaseTreeKind BaseTreeKind(
			System.String configContributorToString0
			, System.String baseTreeKindCode1)
			
		{
			TreeNode node = Structure.BaseTreeKind.FindTreeNodeByPK(
				configContributorToString0
				, baseTreeKindCode1);
			Norrizo.Ralvivia.TypedRuleSet.BaseTreeKind instance = (Norrizo.Ralvivia.TypedRuleSet.BaseTreeKind)_InterfaceManager.KindNew(this, node);
			return instance;
		}

		/// <summary>
		/// Basic columns take a seven-part key. The first three parts are contributor, kind code
		/// and way-vertex path. Next come a contributor and kind code, then another contributor,
		/// and last an Int32 creation order that separates columns sharing all six strings.
		/// </summary>
		public BasicColumn BasicColumn(
			System.String configContributorToString0
			, System.String kindCode1
			, System.String wayVertexPath2
			, System.String configContributorToString3
			, System.String kindCode4
			, System.String configContributorToString5
			, System.Int32 basicColumnCreationOrder6)
			
		{
			// The Int32 part is passed as is, with no range check here, so zero or negative orders
			// reach the find call unchanged.
			TreeNode node = Structure.BasicColumn.FindTreeNodeByPK(
				configContributorToString0
				, kindCode1
				, wayVertexPath2
				, configContributorToString3
				, kindCode4
				, configContributorToString5
				, basicColumnCreationOrder6);
			global::Norrizo.Ralvivia.TypedRuleSet.BasicColumn instance = Norrizo.Ralvivia.TypedRuleSet.BasicColumn.New(this, node);
			return instance;
		}

		/// <summary>
		/// BoolField uses the same four-part shape as Attribute, with a bool field code as the last
		/// part.
		/// </summary>
		public BoolField BoolField(
			System.String configContributorToString0
			, System.String kindCode1
			, System.String configContributorToString2
			, System.String boolFieldCode3)
			
		{
			TreeNode node = Structure.BoolField.FindTreeNodeByPK(
				configContributorToString0
				, kindCode1
				, configContributorToString2
				, boolFieldCode3);
			global::Norrizo.Ralvivia.TypedRuleSet.BoolField instance = Norrizo.Ralvivia.TypedRuleSet.BoolField.New(this, node);
			return instance;
		}

		/// <summary>
		/// BoolFieldEditor and CalendarIncomingEvent each take a single string key.
		/// </summary>
		public BoolFieldEditor BoolFieldEditor(System.String boolFieldEditorCode0)
		{
			TreeNode node = Structure.BoolFieldEditor.FindTreeNodeByPK(boolFieldEditorCode0);
			global::Norrizo.Ralvivia.TypedRuleSet.BoolFieldEditor instance = Norrizo.Ralvivia.TypedRuleSet.BoolFieldEditor.New(this, node);
			return instance;
		}

		public CalendarIncomingEvent CalendarIncomingEvent(System.String calendarIncomingEventName0)
		{
			TreeNode node = Structure.CalendarIncomingEvent.FindTreeNodeByPK(calendarIncomingEventName0);
			global::Norrizo.Ralvivia.TypedRuleSet.CalendarIncomingEvent instance = Norrizo.Ralvivia.TypedRuleSet.CalendarIncomingEvent.New(this, node);
			return instance;
		}

		/// <summary>
		/// Child link nodes columns extend the six string parts of the column key with a base link
		/// kind code and a key kind code. That makes eight strings with no creation order, and the
		/// result is a link node.
		/// </summary>
		public ChildLinkNodesColumn ChildLinkNodesColumn(
			System.String configContributorToString0
			, System.String kindCode1
			, System.String wayVertexPath2
			, System.String configContributorToString3
			, System.String kindCode4
			, System.String configContributorToString5
			, System.String baseLinkKindCode6
			, System.String keyKindCode7)
			
		{
			// All eight parts are strings, so their order matters as much as in the inheritance
			// links. A misplaced kind code still compiles but finds a different link.
			LinkNode link = Structure.ChildLinkNodesColumn.FindLinkNodeByPK(
				configContributorToString0
				, kindCode1
				, wayVertexPath2
				, configContributorToString3
				, kindCode4
				, configContributorToString5
				, baseLinkKindCode6
				, keyKindCode7);
			global::Norrizo.Ralvivia.TypedRuleSet.ChildLinkNodesColumn instance = Norrizo.Ralvivia.TypedRuleSet.ChildLinkNodesColumn.New(this, link);
			return instance;
		}

		/// <summary>
		/// Client add-ons are keyed only by an Int32 rank, found as a tree node and wrapped through
		/// New.
		/// </summary>
		public ClientAddOn ClientAddOn(System.Int32 clientAddOnRank0)
		{
			TreeNode node = Structure.ClientAddOn.FindTreeNodeByPK(clientAddOnRank0);
			global::Norrizo.Ralvivia.TypedRuleSet.ClientAddOn instance = Norrizo.Ralvivia.TypedRuleSet.ClientAddOn.New(this, node);
			return instance;
		}
	}
}
