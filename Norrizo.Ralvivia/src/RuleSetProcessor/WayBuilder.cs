/*
 * Keeps a rule set's graph of way vertices and GUI vertices in step with edits to its kinds, where
 * each vertex belongs to a kind and to a starting-point kind. Cached properties walk fixed chains
 * down from the start vertex, through the data supervisor start point and its two root vertices,
 * to named vertices such as role, config or theme, and throw when a step is missing. The Add
 * methods create a vertex for a mono-parent kind, key kind or contribution, join it to the parent
 * way vertices under the same starting point, then recurse into child kinds through
 * AddWaysForChildren. The Remove methods pick vertices by kind and starting point and hand them to
 * RemoveWays, which deletes a vertex's descendants only where they are reached solely from it. The
 * static WayVertices and GuiVertices queries do the filtering that all of these share, and most
 * edits are skipped for non-application kinds under the data supervisor start point.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using KeyKind = Norrizo.Ralvivia.TypedRuleSet.KeyKind;
using Kind = Norrizo.Ralvivia.TypedRuleSet.Kind;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
	/// <summary>
	/// Holds one rule set and its way processor, exposes the rule set's global kinds as properties,
	/// and caches graph vertices as they are first found.
	/// </summary>
	public class WayBuilder
	{
		/// <summary>
		/// Every kind property reads from this rule set's Global.Kind, and StartVertex is resolved
		/// against it.
		/// </summary>
		private readonly TypedRuleSet.TypedRuleSet ruleSet;
		private readonly WayProcessor wayProcessor;
		/// <summary>
		/// Null when the two-argument constructor is used; the edit methods take their own roleNode
		/// argument and never read this field.
		/// </summary>
		private readonly HeapNode roleNode;

		/// <summary>
		/// Filled by the StartVertex getter; each vertex field below is likewise assigned only
		/// inside its own property getter and is never reset, so a vertex stays cached for the
		/// builder's lifetime once found.
		/// </summary>
		private WayVertex startVertex;
		private WayVertex administratorStartPointVertex;
		private WayVertex administratorRootVertex;
		private WayVertex dataSupervisorStartPointVertex;
		/// <summary>
		/// Root child of the data supervisor start point whose path ends with "AccessingData"; most
		/// of the DataSupervisor vertices below are searched among its children.
		/// </summary>
		private WayVertex dataSupervisorRoot_AccessingVertex;
		/// <summary>
		/// The other root child of the data supervisor start point, matched by the exact path
		/// startPointPath + ".Root".
		/// </summary>
		private WayVertex dataSupervisorRootVertex;
		private WayVertex dataSupervisorAddOnManagerVertex;
		private WayVertex dataSupervisorRsaPublicKeyVertex;
		private WayVertex dataSupervisorAppliArchitectVertex;
		private WayVertex dataSupervisorAdministratorVertex;
		private WayVertex dataSupervisorAccessVertex;
		private WayVertex dataSupervisorLinkBetweenAccessAndRoleVertex;
		private WayVertex dataSupervisorRoleVertex;
		private WayVertex dataSupervisorConfigPriorityVertex;
		/// <summary>
		/// Config reached through role and config priority, as opposed to
		/// dataSupervisorConfigVertex, which hangs directly under the accessing root.
		/// </summary>
		private WayVertex dataSupervisorConfigViaConfigPriorityVertex;
		private WayVertex dataSupervisorConfigVertex;
		private WayVertex dataSupervisorThemeVertex;
		private WayVertex dataSupervisorIPFilteringVertex;
		private WayVertex dataSupervisorIPVertex;
		private WayVertex dataSupervisorIconVertex;
		private WayVertex dataSupervisorIconSizeVertex;
		private WayVertex dataSupervisorImageLayoutVertex;
		private WayVertex dataSupervisorColorVertex;
		private WayVertex dataSupervisorFontFamilyVertex;
		private WayVertex dataSupervisorFontStyleVertex;

		public TypedRuleSet.TypedRuleSet RuleSet
		{
			get { return ruleSet; }
		}

		public WayProcessor WayProcessor
		{
			get { return wayProcessor; }
		}

		public HeapNode RoleNode
		{
			get { return roleNode; }
		}

		/// <summary>
		/// These kind properties are not cached: each read goes through ruleSet.Global.Kind again.
		/// </summary>
		public BaseHeapKind RoleKind
		{
			get { return ruleSet.Global.Kind.Role; }
		}

		public BaseTreeKind AdministratorKind
		{
			get { return ruleSet.Global.Kind.Administrator; }
		}

		public BaseTreeKind AppliArchitectKind
		{
			get { return ruleSet.Global.Kind.AppliArchitect; }
		}

		public BaseTreeKind DataSupervisorKind
		{
			get { return ruleSet.Global.Kind.DataSupervisor; }
		}

		public BaseTreeKind RootKind
		{
			get { return ruleSet.Global.Kind.Root; }
		}

		public BaseOnlyKind AddOnManagerKind
		{
			get { return ruleSet.Global.Kind.AddOnManager; }
		}

		public BaseTreeKind ClientAddOnKind
		{
			get { return ruleSet.Global.Kind.ClientAddOn; }
		}

		public BaseLinkKind ClientAddOnRoleKindKind
		{
			get { return ruleSet.Global.Kind.ClientAddOnRoleKind; }
		}

		public BaseMandatoryOnlyKind RsaPublicKeyKind
		{
			get { return ruleSet.Global.Kind.RsaPublicKey; }
		}

		public BaseTreeKind AccessKind
		{
			get { return ruleSet.Global.Kind.Access; }
		}

		public BaseTreeKind ConfigPriorityKind
		{
			get { return ruleSet.Global.Kind.ConfigPriority; }
		}

		public BaseHeapKind ConfigKind
		{
			get { return ruleSet.Global.Kind.Config; }
		}

		public BaseTreeKind ThemeKind
		{
			get { return ruleSet.Global.Kind.Theme; }
		}

		public BaseLinkKind LinkBetweenAccessAndRoleKind
		{
			get { return ruleSet.Global.Kind.LinkBetweenAccessAndRole; }
		}

		public BaseTreeKind IPFilteringKind
		{
			get { return ruleSet.Global.Kind.IpFiltering; }
		}

		public BaseTreeKind IPKind
		{
			get {return ruleSet.Global.Kind.Ip; }
		}

		public BaseTreeKind IconKind
		{
			get { return ruleSet.Global.Kind.Icon; }
		}

		public BaseTreeKind IconSizeKind
		{
			get { return ruleSet.Global.Kind.IconSize; }
		}

		public BaseTreeKind ImageLayoutKind
		{
			get { return ruleSet.Global.Kind.ImageLayout; }
		}

		public BaseTreeKind ColorKind
		{
			get { return ruleSet.Global.Kind.Color; }
		}

		public BaseTreeKind FontFamilyKind
		{
			get { return ruleSet.Global.Kind.FontFamily; }
		}

		public BaseTreeKind FontStyleKind
		{
			get { return ruleSet.Global.Kind.FontStyle; }
		}

		/// <summary>
		/// GetStartVertex is only called while the field is null, so a failed lookup throws now and
		/// is retried on the next read, because null is never stored as a result.
		/// </summary>
		public WayVertex StartVertex
		{
			get
			{
				if (startVertex == null)
				{
					startVertex = WayProcessor.GetStartVertex(this.ruleSet);
					if (startVertex == null)
						throw new NullReferenceException("StartVertex should not be null.");
				}
				return startVertex;
			}
		}

		public WayVertex AdministratorStartPointVertex
		{
			get
			{
				if (administratorStartPointVertex == null)
				{
					administratorStartPointVertex = WayProcessor.GetStartPointVertex(AdministratorKind);
					if (administratorStartPointVertex == null)
						throw new NullReferenceException("StartPointVertex for Administrator should not be null.");
				}
				return administratorStartPointVertex;
			}
		}

		/// <summary>
		/// Takes the first WayVertex of RootKind among the administrator start point's next
		/// vertices; if several match, the order of NextVertices decides which is used.
		/// </summary>
		public WayVertex AdministratorRootVertex
		{
			get
			{
				if (administratorRootVertex == null)
				{
					foreach (Vertex vertex in AdministratorStartPointVertex.NextEdges.NextVertices)
					{
						if (vertex is WayVertex && vertex.Kind.Equals(RootKind))
						{
							administratorRootVertex = (WayVertex)vertex;
							break;
						}
					}
					if (administratorRootVertex == null)
						throw new NullReferenceException("Root Vertex for Administrator should not be null.");
				}
				return administratorRootVertex;
			}
		}

		/// <summary>
		/// Both the start-point lookup and the null check mirror AdministratorStartPointVertex, but
		/// with DataSupervisorKind.
		/// </summary>
		public WayVertex DataSupervisorStartPointVertex
		{
			get
			{
				if (dataSupervisorStartPointVertex == null)
				{
					dataSupervisorStartPointVertex = WayProcessor.GetStartPointVertex(DataSupervisorKind);
					if (dataSupervisorStartPointVertex == null)
						throw new NullReferenceException("StartPointVertex for DataSupervisor should not be null.");
				}
				return dataSupervisorStartPointVertex;
			}
		}

		/// <summary>
		/// Only the path suffix tells this root apart from DataSupervisorRootVertex, since both are
		/// RootKind children of the same start point.
		/// </summary>
		public WayVertex DataSupervisorRoot_AccessingVertex
		{
			get
			{
				if (dataSupervisorRoot_AccessingVertex == null)
				{
					foreach (Vertex vertex in DataSupervisorStartPointVertex.NextEdges.NextVertices)
					{
						if (vertex is WayVertex && vertex.Kind.Equals(RootKind) && vertex.Path.EndsWith("AccessingData"))
						{
							dataSupervisorRoot_AccessingVertex = (WayVertex)vertex;
							break;
						}
					}
					if (dataSupervisorRoot_AccessingVertex == null)
						throw new NullReferenceException("RootVertex for DataSupervisor should not be null.");
				}
				return dataSupervisorRoot_AccessingVertex;
			}
		}

		/// <summary>
		/// Exact path match: for a start point with path "X", only a child with path "X.Root"
		/// qualifies.
		/// </summary>
		public WayVertex DataSupervisorRootVertex
		{
			get
			{
				if (dataSupervisorRootVertex == null)
				{
					foreach (Vertex vertex in DataSupervisorStartPointVertex.NextEdges.NextVertices)
					{
						if (vertex is WayVertex && vertex.Kind.Equals(RootKind) && vertex.Path == DataSupervisorStartPointVertex.Path + ".Root")
						{
							dataSupervisorRootVertex = (WayVertex)vertex;
							break;
						}
					}
					if (dataSupervisorRootVertex == null)
						throw new NullReferenceException("RootVertex for DataSupervisor should not be null.");
				}
				return dataSupervisorRootVertex;
			}
		}

		/// <summary>
		/// This getter and those for AddOnManager, AppliArchitect, Administrator, Access, Config,
		/// IPFiltering, Icon, IconSize, ImageLayout, Color, FontFamily and FontStyle all search the
		/// accessing root's direct children by kind and take the first match.
		/// </summary>
		public WayVertex DataSupervisorRsaPublicKeyVertex
		{
			get
			{
				if (dataSupervisorRsaPublicKeyVertex == null)
				{
					foreach (Vertex vertex in DataSupervisorRoot_AccessingVertex.NextEdges.NextVertices)
					{
						if (vertex is WayVertex && vertex.Kind.Equals(RsaPublicKeyKind))
						{
							dataSupervisorRsaPublicKeyVertex = (WayVertex)vertex;
							break;
						}
					}
					if (dataSupervisorRsaPublicKeyVertex == null)
						throw new NullReferenceException("RsaPublicKeyVertex for DataSupervisor should not be null.");
				}
				return dataSupervisorRsaPublicKeyVertex;
			}
		}

		public WayVertex DataSupervisorAddOnManagerVertex
		{
			get
			{
				if (dataSupervisorAddOnManagerVertex == null)
				{
					foreach (Vertex vertex in DataSupervisorRoot_AccessingVertex.NextEdges.NextVertices)
					{
						if (vertex is WayVertex && vertex.Kind.Equals(AddOnManagerKind))
						{
							dataSupervisorAddOnManagerVertex = (WayVertex)vertex;
							break;
						}
					}
					if (dataSupervisorAddOnManagerVertex == null)
						throw new NullReferenceException("AddOnManager Vertex for DataSupervisor should not be null.");
				}
				return dataSupervisorAddOnManagerVertex;
			}
		}

		public WayVertex DataSupervisorAppliArchitectVertex
		{
			get
			{
				if (dataSupervisorAppliArchitectVertex == null)
				{
					foreach (Vertex vertex in DataSupervisorRoot_AccessingVertex.NextEdges.NextVertices)
					{
						if (vertex is WayVertex && vertex.Kind.Equals(AppliArchitectKind))
						{
							dataSupervisorAppliArchitectVertex = (WayVertex)vertex;
							break;
						}
					}
					if (dataSupervisorAppliArchitectVertex == null)
						throw new NullReferenceException("AppliArchitectVertex for DataSupervisor should not be null.");
				}
				return dataSupervisorAppliArchitectVertex;
			}
		}

		public WayVertex DataSupervisorAdministratorVertex
		{
			get
			{
				if (dataSupervisorAdministratorVertex == null)
				{
					foreach (Vertex vertex in DataSupervisorRoot_AccessingVertex.NextEdges.NextVertices)
					{
						if (vertex is WayVertex && vertex.Kind.Equals(AdministratorKind))
						{
							dataSupervisorAdministratorVertex = (WayVertex)vertex;
							break;
						}
					}
					if (dataSupervisorAdministratorVertex == null)
						throw new NullReferenceException("AdministratorVertex for DataSupervisor should not be null.");
				}
				return dataSupervisorAdministratorVertex;
			}
		}

		public WayVertex DataSupervisorAccessVertex
		{
			get
			{
				if (dataSupervisorAccessVertex == null)
				{
					foreach (Vertex vertex in DataSupervisorRoot_AccessingVertex.NextEdges.NextVertices)
					{
						if (vertex is WayVertex && vertex.Kind.Equals(AccessKind))
						{
							dataSupervisorAccessVertex = (WayVertex)vertex;
							break;
						}
					}
					if (dataSupervisorAccessVertex == null)
						throw new NullReferenceException("AccessVertex for DataSupervisor should not be null.");
				}
				return dataSupervisorAccessVertex;
			}
		}

		/// <summary>
		/// The chain continues below the accessing root: Access, then LinkBetweenAccessAndRole,
		/// then Role, then ConfigPriority, then Config, so reading a later step resolves and caches
		/// every earlier one first.
		/// </summary>
		public WayVertex DataSupervisorLinkBetweenAccessAndRoleVertex
		{
			get
			{
				if (dataSupervisorLinkBetweenAccessAndRoleVertex == null)
				{
					foreach (Vertex vertex in DataSupervisorAccessVertex.NextEdges.NextVertices)
					{
						if (vertex is WayVertex && vertex.Kind.Equals(LinkBetweenAccessAndRoleKind))
						{
							dataSupervisorLinkBetweenAccessAndRoleVertex = (WayVertex)vertex;
							break;
						}
					}
					if (dataSupervisorLinkBetweenAccessAndRoleVertex == null)
						throw new NullReferenceException("LinkBetweenAccessAndRoleVertex for DataSupervisor should not be null.");
				}
				return dataSupervisorLinkBetweenAccessAndRoleVertex;
			}
		}

		/// <summary>
		/// Searches the link vertex's children, so this resolves the link vertex, and through it
		/// the access vertex, before matching RoleKind.
		/// </summary>
		public WayVertex DataSupervisorRoleVertex
		{
			get
			{
				if (dataSupervisorRoleVertex == null)
				{
					foreach (Vertex vertex in DataSupervisorLinkBetweenAccessAndRoleVertex.NextEdges.NextVertices)
					{
						if (vertex is WayVertex && vertex.Kind.Equals(RoleKind))
						{
							dataSupervisorRoleVertex = (WayVertex)vertex;
							break;
						}
					}
					if (dataSupervisorRoleVertex == null)
						throw new NullReferenceException("RoleVertex for DataSupervisor should not be null.");
				}
				return dataSupervisorRoleVertex;
			}
		}

		public WayVertex DataSupervisorConfigPriorityVertex
		{
			get
			{
				if (dataSupervisorConfigPriorityVertex == null)
				{
					foreach (Vertex vertex in DataSupervisorRoleVertex.NextEdges.NextVertices)
					{
						if (vertex is WayVertex && vertex.Kind.Equals(ConfigPriorityKind))
						{
							dataSupervisorConfigPriorityVertex = (WayVertex)vertex;
							break;
						}
					}
					if (dataSupervisorConfigPriorityVertex == null)
						throw new NullReferenceException("ConfigPriorityVertex for DataSupervisor should not be null.");
				}
				return dataSupervisorConfigPriorityVertex;
			}
		}

		/// <summary>
		/// Config reached by way of config priority; it is a separate field from
		/// DataSupervisorConfigVertex even when both hold the same kind.
		/// </summary>
		public WayVertex DataSupervisorConfigViaConfigPriorityVertex
		{
			get
			{
				if (dataSupervisorConfigViaConfigPriorityVertex == null)
				{
					foreach (Vertex vertex in DataSupervisorConfigPriorityVertex.NextEdges.NextVertices)
					{
						if (vertex is WayVertex && vertex.Kind.Equals(ConfigKind))
						{
							dataSupervisorConfigViaConfigPriorityVertex = (WayVertex)vertex;
							break;
						}
					}
					if (dataSupervisorConfigViaConfigPriorityVertex == null)
						throw new NullReferenceException("ConfigVertex for DataSupervisor should not be null.");
				}
				return dataSupervisorConfigViaConfigPriorityVertex;
			}
		}

		/// <summary>
		/// Searches the accessing root directly, so this can be a different vertex from
		/// DataSupervisorConfigViaConfigPriorityVertex.
		/// </summary>
		public WayVertex DataSupervisorConfigVertex
		{
			get
			{
				if (dataSupervisorConfigVertex == null)
				{
					foreach (Vertex vertex in DataSupervisorRoot_AccessingVertex.NextEdges.NextVertices)
					{
						if (vertex is WayVertex && vertex.Kind.Equals(ConfigKind))
						{
							dataSupervisorConfigVertex = (WayVertex)vertex;
							break;
						}
					}
					if (dataSupervisorConfigVertex == null)
						throw new NullReferenceException("ConfigVertex for DataSupervisor should not be null.");
				}
				return dataSupervisorConfigVertex;
			}
		}

		/// <summary>
		/// Theme is searched under the directly attached config vertex, not the one reached through
		/// config priority.
		/// </summary>
		public WayVertex DataSupervisorThemeVertex
		{
			get
			{
				if (dataSupervisorThemeVertex == null)
				{
					foreach (Vertex vertex in DataSupervisorConfigVertex.NextEdges.NextVertices)
					{
						if (vertex is WayVertex && vertex.Kind.Equals(ThemeKind))
						{
							dataSupervisorThemeVertex = (WayVertex)vertex;
							break;
						}
					}
					if (dataSupervisorThemeVertex == null)
						throw new NullReferenceException("ThemeVertex for DataSupervisor should not be null.");
				}
				return dataSupervisorThemeVertex;
			}
		}

		public WayVertex DataSupervisorIPFilteringVertex
		{
			get
			{
				if (dataSupervisorIPFilteringVertex == null)
				{
					foreach (Vertex vertex in DataSupervisorRoot_AccessingVertex.NextEdges.NextVertices)
					{
						if (vertex is WayVertex && vertex.Kind.Equals(IPFilteringKind))
						{
							dataSupervisorIPFilteringVertex = (WayVertex)vertex;
							break;
						}
					}
					if (dataSupervisorIPFilteringVertex == null)
						throw new NullReferenceException("IPFilteringVertex for DataSupervisor should not be null.");
				}
				return dataSupervisorIPFilteringVertex;
			}
		}

		/// <summary>
		/// IP is found among the IP filtering vertex's children, so reading it resolves
		/// DataSupervisorIPFilteringVertex first.
		/// </summary>
		public WayVertex DataSupervisorIPVertex
		{
			get
			{
				if (dataSupervisorIPVertex == null)
				{
					foreach (Vertex vertex in DataSupervisorIPFilteringVertex.NextEdges.NextVertices)
					{
						if (vertex is WayVertex && vertex.Kind.Equals(IPKind))
						{
							dataSupervisorIPVertex = (WayVertex)vertex;
							break;
						}
					}
					if (dataSupervisorIPVertex == null)
						throw new NullReferenceException("IPVertex for DataSupervisor should not be null.");
				}
				return dataSupervisorIPVertex;
			}
		}

		public WayVertex DataSupervisorIconVertex
		{
			get
			{
				if (dataSupervisorIconVertex == null)
				{
					foreach (Vertex vertex in DataSupervisorRoot_AccessingVertex.NextEdges.NextVertices)
					{
						if (vertex is WayVertex && vertex.Kind.Equals(IconKind))
						{
							dataSupervisorIconVertex = (WayVertex)vertex;
							break;
						}
					}
					if (dataSupervisorIconVertex == null)
						throw new NullReferenceException("IconVertex for DataSupervisor should not be null.");
				}
				return dataSupervisorIconVertex;
			}
		}

		public WayVertex DataSupervisorIconSizeVertex
		{
			get
			{
				if (dataSupervisorIconSizeVertex == null)
				{
					foreach (Vertex vertex in DataSupervisorRoot_AccessingVertex.NextEdges.NextVertices)
					{
						if (vertex is WayVertex && vertex.Kind.Equals(IconSizeKind))
						{
							dataSupervisorIconSizeVertex = (WayVertex)vertex;
							break;
						}
					}
					if (dataSupervisorIconSizeVertex == null)
						throw new NullReferenceException("IconSizeVertex for DataSupervisor should not be null.");
				}
				return dataSupervisorIconSizeVertex;
			}
		}

		public WayVertex DataSupervisorImageLayoutVertex
		{
			get
			{
				if (dataSupervisorImageLayoutVertex == null)
				{
					foreach (Vertex vertex in DataSupervisorRoot_AccessingVertex.NextEdges.NextVertices)
					{
						if (vertex is WayVertex && vertex.Kind.Equals(ImageLayoutKind))
						{
							dataSupervisorImageLayoutVertex = (WayVertex)vertex;
							break;
						}
					}
					if (dataSupervisorImageLayoutVertex == null)
						throw new NullReferenceException("ImageLayoutVertex for DataSupervisor should not be null.");
				}
				return dataSupervisorImageLayoutVertex;
			}
		}

		public WayVertex DataSupervisorColorVertex
		{
			get
			{
				if (dataSupervisorColorVertex == null)
				{
					foreach (Vertex vertex in DataSupervisorRoot_AccessingVertex.NextEdges.NextVertices)
					{
						if (vertex is WayVertex && vertex.Kind.Equals(ColorKind))
						{
							dataSupervisorColorVertex = (WayVertex)vertex;
							break;
						}
					}
					if (dataSupervisorColorVertex == null)
						throw new NullReferenceException("ColorVertex for DataSupervisor should not be null.");
				}
				return dataSupervisorColorVertex;
			}
		}

		public WayVertex DataSupervisorFontFamilyVertex
		{
			get
			{
				if (dataSupervisorFontFamilyVertex == null)
				{
					foreach (Vertex vertex in DataSupervisorRoot_AccessingVertex.NextEdges.NextVertices)
					{
						if (vertex is WayVertex && vertex.Kind.Equals(FontFamilyKind))
						{
							dataSupervisorFontFamilyVertex = (WayVertex)vertex;
							break;
						}
					}
					if (dataSupervisorFontFamilyVertex == null)
						throw new NullReferenceException("FontFamilyVertex for DataSupervisor should not be null.");
				}
				return dataSupervisorFontFamilyVertex;
			}
		}

		public WayVertex DataSupervisorFontStyleVertex
		{
			get
			{
				if (dataSupervisorFontStyleVertex == null)
				{
					foreach (Vertex vertex in DataSupervisorRoot_AccessingVertex.NextEdges.NextVertices)
					{
						if (vertex is WayVertex && vertex.Kind.Equals(FontStyleKind))
						{
							dataSupervisorFontStyleVertex = (WayVertex)vertex;
							break;
						}
					}
					if (dataSupervisorFontStyleVertex == null)
						throw new NullReferenceException("FontStyleVertex for DataSupervisor should not be null.");
				}
				return dataSupervisorFontStyleVertex;
			}
		}

		/// <summary>
		/// The kind code of the start point; it fills error-message arguments and is the base of
		/// the path given to the new vertex in promoteAsWayVertex.
		/// </summary>
		public String DataSupervisorName
		{
			get
			{
				return this.DataSupervisorStartPointVertex.Kind.Code;
			}
		}

		public String AdministratorName
		{
			get
			{
				return this.AdministratorStartPointVertex.Kind.Code;
			}
		}


		/// <summary>
		/// Leaves RoleNode null.
		/// </summary>
		public WayBuilder(TypedRuleSet.TypedRuleSet ruleSet, WayProcessor wayProcessor)
			: this(ruleSet, wayProcessor, null)
		{
		}


		public WayBuilder(TypedRuleSet.TypedRuleSet ruleSet, WayProcessor wayProcessor, HeapNode roleNode)
		{
			this.ruleSet = ruleSet;
			this.wayProcessor = wayProcessor;
			this.roleNode = roleNode;
		}


		/// <summary>
		/// Starts a removal with the vertex as its own top, so the vertex is deleted together with
		/// every descendant reached only through it.
		/// </summary>
		public void RemoveWays(Vertex vertex)
		{
			this.RemoveWays(vertex, vertex, new List<Vertex>());
		}


		/// <summary>
		/// Depth-first removal: children are removed before the vertex itself, and the visited list
		/// stops cycles and revisits. Example: with T -&gt; A -&gt; B and a start vertex also
		/// pointing at B, RemoveWays(T) deletes A and T but keeps B, because isOnlyFrom(B, T) meets
		/// the start vertex.
		/// </summary>
		public void RemoveWays(Vertex topVertex, Vertex vertex, List<Vertex> visited)
		{
			if (vertex != null)
			{
				if (visited.Contains(vertex))
					return;
				visited.Add(vertex);

				// A non-top vertex that is also reachable from elsewhere stays, and the walk does
				// not descend below it.
				if (!vertex.Equals(topVertex) && !this.isOnlyFrom(vertex, topVertex))
					return;

				foreach (Vertex nextVertex in vertex.NextEdges.NextVertices)
					this.RemoveWays(topVertex, nextVertex, visited);

				// Runs after the loop, so by the time the vertex is deleted all removable
				// descendants are already gone.
				this.deleteVertexAndWrappedColumns(vertex);
			}
		}


		/// <summary>
		/// True only if every backward path from vertex leads to topVertex. A vertex with no
		/// incoming edges, or one reached from a start vertex, counts as reachable from elsewhere.
		/// RemoveWays does not apply this check to the top vertex itself, which is normally reached
		/// from outside.
		/// </summary>
		private bool isOnlyFrom(Vertex vertex, Vertex topVertex)
		{
			if (vertex.PreviousEdges.Count == 0)
				return false;

			foreach (Vertex previousVertex in vertex.PreviousEdges.PreviousVertices)
			{
				if (previousVertex.IsStartVertex)
					return false;

				// A direct edge from topVertex is allowed; any other predecessor must itself lead
				// back only to topVertex.
				if (previousVertex.Equals(topVertex))
					continue;

				if (!this.isOnlyFrom(previousVertex, topVertex))
					return false;
			}
			return true;
		}


		/// <summary>
		/// For a way vertex, deletes every column it wraps, of six column types, before the vertex
		/// itself; a GUI vertex has only itself deleted.
		/// </summary>
		private void deleteVertexAndWrappedColumns(Vertex vertex)
		{
			if (vertex is WayVertex)
			{
				WayVertex wayVertex = (WayVertex)vertex;
				foreach (ChildLinkNodesColumn childLinkNodesColumn in wayVertex.WrappedChildLinkNodesColumns)
					childLinkNodesColumn.Delete();
				foreach (ContributorNodeColumnContributor contributorNodeColumnContributor in wayVertex.WrappedContributorNodeColumnContributors)
					contributorNodeColumnContributor.Delete();
				foreach (KeyParentNodeColumn keyParentNodeColumn in wayVertex.WrappedKeyParentNodeColumns)
					keyParentNodeColumn.Delete();
				foreach (OnlyParentNodeColumn onlyParentNodeColumn in wayVertex.WrappedOnlyParentNodeColumns)
					onlyParentNodeColumn.Delete();
				foreach (StateColumn stateColumn in wayVertex.WrappedStateColumns)
					stateColumn.Delete();
				foreach (TreeParentNodeColumn treeParentNodeColumn in wayVertex.WrappedTreeParentNodeColumns)
					treeParentNodeColumn.Delete();
			}
			vertex.Delete();
		}


		/// <summary>
		/// Handles the removal of a key kind from its link kind. The vertices chosen are those with
		/// an incoming edge that no longer carries a typed edge. If the link kind keeps other key
		/// kinds and the removed one had rank 1, the way vertices are rebuilt under the key kind
		/// now holding rank 1. For other ranks they are left in place, and if no key kind remains
		/// they are removed. GUI vertices found this way are removed in every case.
		/// </summary>
		public void RemoveVertices(KeyKind keyKind, WayVertex startPointVertex, HeapNode roleNode, BaseTransaction transaction)
		{
			BaseLinkKind baseLinkKind = keyKind.BaseLinkKind;
			List<WayVertex> wayVerticesToDelete = WayVerticesToDelete(keyKind, startPointVertex);
			List<GuiVertex> guiVerticesToDelete = GuiVerticesToDelete(keyKind, startPointVertex);
			if (wayVerticesToDelete.Count != 0 || guiVerticesToDelete.Count != 0)
			{
				if (baseLinkKind.KeyKinds.Count != 0)
				{
					if (keyKind.Rank == 1)
					{
						// Looks up the key kind now at rank 1 in the link kind, which is not
						// keyKind itself.
						KeyKind firstKeyKind = RuleSetTools.GetKeyKind(baseLinkKind, 1);
						this.promoteAsWayVertex(wayVerticesToDelete, firstKeyKind, roleNode, transaction);
					}
				}
				else
				{
					foreach (WayVertex wayVertex in wayVerticesToDelete)
						this.RemoveWays(wayVertex);
				}

				foreach (GuiVertex guiVertex in guiVerticesToDelete)
					this.RemoveWays(guiVertex);
			}
		}

		/// <summary>
		/// Applies only when the contributor is a Kind. If the heap kind has no contributions left,
		/// all its vertices under the start point are removed; otherwise only incoming edges from
		/// vertices of the contributor kind are deleted, and the vertices stay.
		/// </summary>
		public void RemoveVertices(ContributionLink rsContribution, WayVertex startPointVertex)
		{
			if (rsContribution.ContributorDsetaClass.Contributor is Kind)
			{
				Kind contributorKind = (Kind)rsContribution.ContributorDsetaClass.Contributor;
				BaseHeapKind heapKind = rsContribution.BaseHeapKind;

				if (heapKind.ContributionLinks.Count == 0)
				{
					foreach (WayVertex wayVertex in WayVertices(heapKind, startPointVertex))
						this.RemoveWays(wayVertex);
					foreach (GuiVertex guiVertex in GuiVertices(heapKind, startPointVertex))
						this.RemoveWays(guiVertex);
				}
				else
				{
					foreach (WayVertex wayVertex in WayVertices(heapKind, startPointVertex))
						foreach (Edge edge in wayVertex.PreviousEdges)
							if (edge.PreviousVertex.Kind.Equals(contributorKind))
								edge.Delete();
					foreach (GuiVertex guiVertex in GuiVertices(heapKind, startPointVertex))
						foreach (Edge edge in guiVertex.PreviousEdges)
							if (edge.PreviousVertex.Kind.Equals(contributorKind))
								edge.Delete();
				}
			}
		}


		/// <summary>
		/// Returns null when the kind is a non-application kind under the data supervisor start
		/// point, or when no parent way vertex exists. Otherwise it creates a single way vertex,
		/// joins it to every parent with insert and delete allowed, adds its child kinds' ways, and
		/// returns it.
		/// </summary>
		public WayVertex AddMonoParentWays(BaseMonoParentKind baseMonoParentKind, WayVertex startPointVertex, String vertexName, DsetaClassFilter ralviviaClassFilter,
										   HeapNode roleNode, BaseTransaction transaction)
		{
			if (baseMonoParentKind.IsApplicationKind || !object.Equals(startPointVertex, this.DataSupervisorStartPointVertex))
			{
				List<WayVertex> parentWayVertices = new List<WayVertex>();
				// Under the data supervisor start point, a Root parent maps to the ".Root" vertex
				// alone, not to the accessing root or any other root vertex.
				if (object.Equals(startPointVertex, this.DataSupervisorStartPointVertex) && baseMonoParentKind.ParentKind.Equals(this.RootKind))
				{
					parentWayVertices.Add(this.DataSupervisorRootVertex);
				}
				else
				{
					// Parents are matched by the start point's StartingPointKind, which is how the
					// BaseKind overload of WayVertices filters.
					parentWayVertices.AddRange(WayVertices(baseMonoParentKind.ParentKind.GetBaseKind, startPointVertex));
				}
				if (parentWayVertices.Count > 0)
				{
					WayVertex monoParentWayVertex = this.InsertWayVertex(baseMonoParentKind, vertexName);
					foreach (WayVertex parentWayVertex in parentWayVertices)
						this.InsertEdge(parentWayVertex, monoParentWayVertex, true, true);
					this.AddWaysForChildren(baseMonoParentKind, startPointVertex, vertexName, ralviviaClassFilter, roleNode, transaction);
					return monoParentWayVertex;
				}
			}
			return null;
		}


		/// <summary>
		/// The first key kind that reaches a link kind under a start point gets a way vertex and
		/// the recursive child ways. Each later key kind only gets a GUI vertex referring to that
		/// way vertex. The new vertex is joined to each key-parent way vertex through a link edge
		/// that carries keyKind. Returns null in the same cases as AddMonoParentWays.
		/// </summary>
		public Vertex AddKeyKindWays(KeyKind keyKind, WayVertex startPointVertex, String vertexName, DsetaClassFilter ralviviaClassFilter,
									 HeapNode roleNode, BaseTransaction transaction)
		{
			if (keyKind.BaseLinkKind.IsApplicationKind || !startPointVertex.Equals(this.DataSupervisorStartPointVertex))
			{
				List<WayVertex> keyParentWayVertices = new List<WayVertex>();
				if (startPointVertex.Equals(this.DataSupervisorStartPointVertex) && keyKind.KeyParentKind.Equals(this.RootKind))
				{
					keyParentWayVertices.Add(this.DataSupervisorRootVertex);
				}
				else
				{
					keyParentWayVertices.AddRange(WayVertices(keyKind.KeyParentKind.GetBaseKind, startPointVertex));
				}
				if (keyParentWayVertices.Count > 0)
				{
					// Decided before the insertion, so the vertex created on this call does not
					// count; a second key kind of the same link kind then sees one way vertex and
					// takes the GUI branch.
					Boolean mustAssignAsWayVertex = WayVertices(keyKind.BaseLinkKind, startPointVertex).Count == 0;
					Vertex linkVertex;
					if (mustAssignAsWayVertex)
						linkVertex = this.InsertWayVertex(keyKind.BaseLinkKind, vertexName);
					else
						linkVertex = this.InsertGuiVertex(keyKind.BaseLinkKind, startPointVertex, vertexName);

					foreach (WayVertex keyParentWayVertex in keyParentWayVertices)
						this.InsertEdge(keyParentWayVertex, linkVertex, keyKind, true, true);
					if (mustAssignAsWayVertex)
						this.AddWaysForChildren(keyKind.BaseLinkKind, startPointVertex, vertexName, ralviviaClassFilter, roleNode, transaction);
					return linkVertex;
				}
			}
			return null;
		}


		/// <summary>
		/// Runs when the contributor class or heap kind is an application one, or when the start
		/// point is not the data supervisor's, and only when the contributor is a Kind. The first
		/// contribution to reach a heap kind creates its way vertex and returns it. Later ones
		/// return null after adding incoming edges from contributor vertices.
		/// </summary>
		public WayVertex AddContributorWays(ContributionLink rsContribution, WayVertex startPointVertex, String vertexName, DsetaClassFilter ralviviaClassFilter,
											HeapNode roleNode, BaseTransaction transaction)
		{
			if (rsContribution.ContributorDsetaClass.IsApplicationDsetaClass || rsContribution.BaseHeapKind.IsApplicationKind ||
				!startPointVertex.Equals(this.DataSupervisorStartPointVertex))
			{
				if (rsContribution.ContributorDsetaClass.Contributor is Kind)
				{
					BaseKind contributorKind = ((Kind)rsContribution.ContributorDsetaClass.Contributor).GetBaseKind;
					List<WayVertex> contributorWayVertices = new List<WayVertex>();
					if (startPointVertex.Equals(this.DataSupervisorStartPointVertex) && rsContribution.ContributorDsetaClass.Contributor.Equals(this.RootKind))
					{
						contributorWayVertices.Add(this.DataSupervisorRootVertex);
					}
					else
					{
						contributorWayVertices.AddRange(WayVertices(contributorKind, startPointVertex));
					}
					// When the heap vertex is missing and the contributor has no way vertex
					// either, nothing is created and the method returns null.
					if (WayVertices(rsContribution.BaseHeapKind, startPointVertex).Count == 0)
					{
						if (contributorWayVertices.Count > 0)
						{
							WayVertex heapVertex = this.InsertWayVertex(rsContribution.BaseHeapKind, vertexName);
							foreach (WayVertex contributorWayVertex in contributorWayVertices)
								this.InsertEdge(contributorWayVertex, heapVertex, true, true);
							this.AddWaysForChildren(rsContribution.BaseHeapKind, startPointVertex, vertexName, ralviviaClassFilter, roleNode, transaction);
							return heapVertex;
						}
					}
					else
					{
						foreach (WayVertex contributorWayVertex in contributorWayVertices)
							foreach (WayVertex heapVertex in WayVertices(rsContribution.BaseHeapKind, startPointVertex))
								if (heapVertex.PreviousEdge(contributorWayVertex) == null)
									heapVertex.InsertPreviousEdge(contributorWayVertex, "");
					}
				}
			}
			return null;
		}


		/// <summary>
		/// Works on a copy of GetAllModeKinds. For each mode kind, it handles child mono-parent
		/// kinds, then child key kinds, then contributions, each through the matching Add method,
		/// which recurses back here. A null filter admits everything; otherwise DsetaClassFiltering
		/// must return non-null for the child's class.
		/// </summary>
		public void AddWaysForChildren(BaseKind baseKind, WayVertex startPointVertex, String vertexName, DsetaClassFilter ralviviaClassFilter,
									   HeapNode roleNode, BaseTransaction transaction)
		{
			List<Kind> kinds = new List<Kind>(baseKind.GetAllModeKinds);
			foreach (Kind kind in kinds)
			{
				foreach (MonoParentKind childMonoParentKind in kind.ChildMonoParentKinds)
				{
					// Child mono-parent kinds that are not BaseMonoParentKind are skipped.
					if (childMonoParentKind is BaseMonoParentKind)
					{
						if (ralviviaClassFilter == null || ralviviaClassFilter.DsetaClassFiltering(childMonoParentKind.DsetaClass) != null)
							this.AddMonoParentWays((BaseMonoParentKind)childMonoParentKind, startPointVertex, vertexName, ralviviaClassFilter, roleNode, transaction);
					}
				}
				foreach (KeyKind childKeyKind in kind.ChildKeyKinds)
				{
					if (ralviviaClassFilter == null || ralviviaClassFilter.DsetaClassFiltering(childKeyKind.BaseLinkKind.DsetaClass) != null)
					{
						this.AddKeyKindWays(childKeyKind, startPointVertex, vertexName, ralviviaClassFilter, roleNode, transaction);
					}
				}
				foreach (ContributionLink contribution in kind.DsetaClass.ContributionLinks)
				{
					if (ralviviaClassFilter == null || ralviviaClassFilter.DsetaClassFiltering(contribution.BaseHeapKind.DsetaClass) != null)
						this.AddContributorWays(contribution, startPointVertex, vertexName, ralviviaClassFilter, roleNode, transaction);
				}
			}
		}


		/// <summary>
		/// Re-attaches every way and GUI vertex of the mono-parent kind to the parent kind's way
		/// vertices. Deleted kinds and kinds without a parent are skipped. If the parent has no way
		/// vertex, nothing is changed and ApplicationErrorException "CannotConnectVertex" is
		/// thrown.
		/// </summary>
		public void UpdatePreviousVertices(BaseMonoParentKind baseMonoParentKind, WayVertex startPointVertex)
		{
			// Compares the start point by reference with !=, unlike the Add methods, which call
			// Equals.
			if ((baseMonoParentKind.IsApplicationKind || startPointVertex != this.DataSupervisorStartPointVertex) &&
				!baseMonoParentKind.Node.IsDeleted && baseMonoParentKind.ParentKind != null)
			{
				BaseKind parentBaseKind = baseMonoParentKind.ParentKind.GetBaseKind;
				List<WayVertex> parentWayVertices = WayVertices(parentBaseKind, startPointVertex);
				List<WayVertex> wayVertices = WayVertices(baseMonoParentKind, startPointVertex);
				List<GuiVertex> guiVertices = GuiVertices(baseMonoParentKind, startPointVertex);
				// updatePreviousVertex clears all incoming edges on each pass, so with parents P1
				// and P2 a vertex ends up with a single edge, from P2.
				foreach (WayVertex parentWayVertex in parentWayVertices)
				{
					foreach (WayVertex wayVertex in wayVertices)
						this.updatePreviousVertex(wayVertex, parentWayVertex);
					foreach (GuiVertex guiVertex in guiVertices)
						this.updatePreviousVertex(guiVertex, parentWayVertex);
				}
				if (parentWayVertices.Count == 0)
				{
					throw new Norrizo.Ralvivia.Data.ApplicationErrorException("CannotConnectVertex", new Object[] {baseMonoParentKind.Node.Node_,
						this.DataSupervisorName, this.DataSupervisorName, parentBaseKind.Node.Node_});
				}
			}
		}


		/// <summary>
		/// Clears every incoming edge and inserts one from previousWayVertex through
		/// InsertPreviousEdge, without setting a key kind or the forward-edge insert and delete
		/// flags.
		/// </summary>
		private void updatePreviousVertex(Vertex vertex, WayVertex previousWayVertex)
		{
			foreach (Edge previousEdge in vertex.PreviousEdges)
				previousEdge.Delete();
			vertex.InsertPreviousEdge(previousWayVertex, "");
		}


		/// <summary>
		/// Same re-attachment for a key kind, except that the vertices are those whose incoming
		/// link edge carries this key kind, and the error names the link kind's node.
		/// </summary>
		public void UpdatePreviousVertices(KeyKind keyKind, WayVertex startPointVertex)
		{
			if ((keyKind.BaseLinkKind.IsApplicationKind || startPointVertex != this.DataSupervisorStartPointVertex) &&
				!keyKind.Node.IsDeleted && keyKind.KeyParentKind != null)
			{
				BaseKind parentBaseKind = keyKind.KeyParentKind.GetBaseKind;
				List<WayVertex> parentWayVertices = WayVertices(parentBaseKind, startPointVertex);
				List<WayVertex> wayVertices = WayVertices(keyKind, startPointVertex);
				List<GuiVertex> guiVertices = GuiVertices(keyKind, startPointVertex);
				foreach (WayVertex parentWayVertex in parentWayVertices)
				{
					foreach (WayVertex wayVertex in wayVertices)
						this.updatePreviousVertex(wayVertex, parentWayVertex);
					foreach (GuiVertex guiVertex in guiVertices)
						this.updatePreviousVertex(guiVertex, parentWayVertex);
				}
				if (parentWayVertices.Count == 0)
				{
					throw new Norrizo.Ralvivia.Data.ApplicationErrorException("CannotConnectVertex", new Object[] {keyKind.BaseLinkKind.Node.Node_,
						this.DataSupervisorName, this.DataSupervisorName, parentBaseKind.Node.Node_});
				}
			}
		}


		/// <summary>
		/// When newFirstKeyKind takes rank 1, each other rank-1 key kind of the same link kind has
		/// its way vertices rebuilt under newFirstKeyKind through promoteAsWayVertex.
		/// </summary>
		public void ChangeWayVertex(KeyKind newFirstKeyKind, WayVertex startPointVertex, HeapNode roleNode, BaseTransaction transaction)
		{
			if (newFirstKeyKind.BaseLinkKind.IsApplicationKind || startPointVertex != this.DataSupervisorStartPointVertex)
			{
				BaseLinkKind linkKind = newFirstKeyKind.BaseLinkKind;
				foreach (KeyKind keyKind in linkKind.KeyKinds)
					if (keyKind.Rank == 1 && !keyKind.Equals(newFirstKeyKind))
						this.promoteAsWayVertex(WayVertices(keyKind, startPointVertex), newFirstKeyKind, roleNode, transaction);
			}
		}


		/// <summary>
		/// Adds a key-parent column for keyKind to every link view of the link kind's way vertices
		/// that lacks one, so repeated calls add nothing more. Each way vertex of a link kind is
		/// cast to LinkWayVertex.
		/// </summary>
		public void AddKeyParentNodeColumn(KeyKind keyKind, WayVertex startPointVertex)
		{
			if (keyKind.BaseLinkKind.IsApplicationKind || startPointVertex != this.DataSupervisorStartPointVertex)
			{
				foreach (WayVertex vertex in WayVertices(keyKind.BaseLinkKind, startPointVertex))
				{
					LinkWayVertex linkWayVertex = (LinkWayVertex)vertex;
					foreach (LinkView linkView in linkWayVertex.LinkViews)
						if (linkView.KeyParentNodeColumn(keyKind) == null)
							linkView.InsertKeyParentNodeColumn(keyKind);
				}
			}
		}


		/// <summary>
		/// Builds the path for the vertex an edge leads to, then makes it unique among vertices of
		/// that kind.
		/// </summary>
		public string GetVertexPath(Edge edge, string pathSuffix)
		{
			Vertex previous = edge.PreviousVertex;
			Kind next = edge.NextVertex.Kind;

			// Children of the start vertex use the bare kind code, and deeper vertices use
			// "parentPath.Code". This compares with the StartVertex property, which resolves the
			// start vertex on first read.
			string path = next.Code;
			if (!previous.Equals(this.StartVertex))
				path = previous.Path + "." + path;

			// A link edge whose path already belongs to another vertex of the same kind gets a
			// qualifier. Example: path "A.B", key version 2, key parent code "C" gives
			// "A.BBeing2C".
			if (edge.TypedEdge is LinkEdge)
			{
				KeyKind keyKind = ((LinkEdge)edge.TypedEdge).KeyKind;
				if (keyKind != null)
				{
					foreach (Vertex vertex in next.Vertices)
					{
						if (!vertex.Equals(edge.NextVertex) && vertex.Path == path)
						{
							path = path + "Being" + keyKind.Version + keyKind.KeyParentKind.Code;
							break;
						}
					}
				}
			}

			// The suffix comes after any "Being" qualifier and before the numeric disambiguation.
			path += pathSuffix;
			return WayBuilder.DisambiguateVertexPath(edge.NextVertex, path);
		}


		/// <summary>
		/// Appends "(n)" until no other vertex of the kind holds the path; a path held by the
		/// vertex itself is kept. Example: if "A.B" and "A.B(1)" are taken, the result is "A.B(2)",
		/// because each try starts again from computedPath.
		/// </summary>
		public static string DisambiguateVertexPath(Vertex vertex, string computedPath)
		{
			int disambiguatingIndex = 1;
			string disambiguatedPath = computedPath;
			Kind kind = vertex.Kind;
			while (kind.Vertex(disambiguatedPath) != null && !kind.Vertex(disambiguatedPath).Equals(vertex))
			{
				disambiguatedPath = computedPath + "(" + disambiguatingIndex + ")";
				disambiguatingIndex++;
			}
			return disambiguatedPath;
		}


		/// <summary>
		/// Creates a way vertex with path previousPath + "." + code and joins it to the previous
		/// vertex. Example: previous path "X" and code "Y" give "X.Y".
		/// </summary>
		public WayVertex InsertWay(WayVertex previousVertex, BaseKind baseKind, bool allowsInsert, bool allowsDelete)
		{
			WayVertex vertex = this.InsertWayVertex(baseKind, previousVertex.Path + "." + baseKind.Code);
			Edge edge = this.InsertEdge(previousVertex, vertex, allowsInsert, allowsDelete);
			return vertex;
		}


		public WayVertex InsertWayVertex(BaseKind baseKind, string path)
		{
			return baseKind.InsertWayVertex(path);
		}


		/// <summary>
		/// The vertex name is used as the GUI vertex's path, and the first way vertex of the kind
		/// under the start point becomes its reference. RuleSetProcessorException is thrown when no
		/// such way vertex exists.
		/// </summary>
		public GuiVertex InsertGuiVertex(BaseKind baseKind, WayVertex startPointVertex, string vertexName)
		{
			List<WayVertex> referencedWayVertices = WayVertices(baseKind, startPointVertex);
			if (referencedWayVertices.Count == 0)
				throw new RuleSetProcessorException("GuiVertexWithoutAnyAvailableReference", new object[] { baseKind.Code, vertexName });
			WayVertex referencedWayVertex = referencedWayVertices[0];
			return baseKind.InsertGuiVertex(vertexName, referencedWayVertex);
		}


		/// <summary>
		/// The edge's typed form comes from InsertPreviousEdge; the insert and delete flags are set
		/// only when it is a ForwardEdge and are otherwise ignored.
		/// </summary>
		public Edge InsertEdge(Vertex previousVertex, Vertex nextVertex, bool allowsInsert, bool allowsDelete)
		{
			Edge edge = nextVertex.InsertPreviousEdge(previousVertex, "");
			if (edge.TypedEdge is ForwardEdge)
			{
				((ForwardEdge)edge.TypedEdge).AllowDelete = allowsDelete;
				((ForwardEdge)edge.TypedEdge).AllowInsert = allowsInsert;
			}
			return edge;
		}


		/// <summary>
		/// The edge is already inserted when either ArgumentException is thrown, so a failure here
		/// leaves it in the graph. An edge that is both a LinkEdge and a ForwardEdge gets the key
		/// kind and the flags.
		/// </summary>
		public Edge InsertEdge(Vertex previousVertex, Vertex nextVertex, KeyKind keyKind, bool allowsInsert, bool allowsDelete)
		{
			Edge edge = nextVertex.InsertPreviousEdge(previousVertex, "");
			if (edge.TypedEdge is LinkEdge)
			{
				if (keyKind == null)
					throw new ArgumentException("Providing a null keyKind whereas Edge '" + previousVertex.Path + " -> " + nextVertex.Path + "' is a LinkEdge.");

				((LinkEdge)edge.TypedEdge).KeyKind = keyKind;
			}
			else
				throw new ArgumentException("Providing a keyKind whereas Edge '" + previousVertex.Path + " -> " + nextVertex.Path + "' is not a LinkEdge.");

			if (edge.TypedEdge is ForwardEdge)
			{
				((ForwardEdge)edge.TypedEdge).AllowDelete = allowsDelete;
				((ForwardEdge)edge.TypedEdge).AllowInsert = allowsInsert;
			}
			return edge;
		}


		/// <summary>
		/// Filters by the start point vertex's Kind, not its StartingPointKind.
		/// </summary>
		public static List<WayVertex> WayVerticesToDelete(KeyKind keyKind, WayVertex startPointVertex)
		{
			return WayVerticesToDelete(keyKind, startPointVertex.Kind);
		}


		/// <summary>
		/// Keeps the link kind's way vertices under the given starting-point kind that have at
		/// least one incoming edge without a typed edge; the break adds each vertex at most once.
		/// </summary>
		public static List<WayVertex> WayVerticesToDelete(KeyKind keyKind, Kind startingPointKind)
		{
			List<WayVertex> toDelete = new List<WayVertex>();
			foreach (WayVertex wayVertex in keyKind.BaseLinkKind.WayVertices)
			{
				if (object.Equals(wayVertex.StartingPointKind, startingPointKind))
				{
					foreach (Edge edge in wayVertex.PreviousEdges)
					{
						if (edge.TypedEdge == null)
						{
							toDelete.Add(wayVertex);
							break;
						}
					}
				}
			}
			return toDelete;
		}


		public static List<GuiVertex> GuiVerticesToDelete(KeyKind keyKind, WayVertex startPointVertex)
		{
			return GuiVerticesToDelete(keyKind, startPointVertex.Kind);
		}


		/// <summary>
		/// Same selection as WayVerticesToDelete, applied to the link kind's GUI vertices.
		/// </summary>
		public static List<GuiVertex> GuiVerticesToDelete(KeyKind keyKind, Kind startingPointKind)
		{
			List<GuiVertex> toDelete = new List<GuiVertex>();
			foreach (GuiVertex guiVertex in keyKind.BaseLinkKind.GuiVertices)
			{
				if (object.Equals(guiVertex.StartingPointKind, startingPointKind))
				{
					foreach (Edge edge in guiVertex.PreviousEdges)
					{
						if (edge.TypedEdge == null)
						{
							toDelete.Add(guiVertex);
							break;
						}
					}
				}
			}
			return toDelete;
		}


		/// <summary>
		/// The KeyKind overloads filter by startPointVertex.Kind, whereas the BaseKind overloads
		/// below use startPointVertex.StartingPointKind.
		/// </summary>
		public static List<WayVertex> WayVertices(KeyKind keyKind, WayVertex startPointVertex)
		{
			return WayVertices(keyKind, startPointVertex.Kind);
		}


		/// <summary>
		/// A way vertex qualifies if any incoming edge's link edge carries this key kind. Every
		/// incoming edge is cast to LinkEdge, so each must have one.
		/// </summary>
		public static List<WayVertex> WayVertices(KeyKind keyKind, Kind startingPointKind)
		{
			List<WayVertex> wayVertices = new List<WayVertex>();
			foreach (WayVertex wayVertex in keyKind.BaseLinkKind.WayVertices)
			{
				if (object.Equals(wayVertex.StartingPointKind, startingPointKind))
				{
					foreach (Edge edge in wayVertex.PreviousEdges)
					{
						if (((LinkEdge)edge.TypedEdge).KeyKind.Equals(keyKind))
						{
							wayVertices.Add(wayVertex);
							break;
						}
					}
				}
			}
			return wayVertices;
		}


		public static List<GuiVertex> GuiVertices(KeyKind keyKind, WayVertex startPointVertex)
		{
			return GuiVertices(keyKind, startPointVertex.Kind);
		}


		/// <summary>
		/// GUI counterpart of WayVertices for a key kind, with the same cast to LinkEdge on each
		/// incoming edge.
		/// </summary>
		public static List<GuiVertex> GuiVertices(KeyKind keyKind, Kind startingPointKind)
		{
			List<GuiVertex> guiVertices = new List<GuiVertex>();
			foreach (GuiVertex guiVertex in keyKind.BaseLinkKind.GuiVertices)
			{
				if (object.Equals(guiVertex.StartingPointKind, startingPointKind))
				{
					foreach (Edge edge in guiVertex.PreviousEdges)
					{
						if (((LinkEdge)edge.TypedEdge).KeyKind.Equals(keyKind))
						{
							guiVertices.Add(guiVertex);
							break;
						}
					}
				}
			}
			return guiVertices;
		}


		public static List<WayVertex> WayVertices(BaseKind baseKind, WayVertex startPointVertex)
		{
			return WayVertices(baseKind, startPointVertex.StartingPointKind);
		}


		/// <summary>
		/// Order follows baseKind.WayVertices; callers such as InsertGuiVertex and FirstWayVertex
		/// rely on index 0 of this list.
		/// </summary>
		public static List<WayVertex> WayVertices(BaseKind baseKind, Kind startingPointKind)
		{
			List<WayVertex> wayVertices = new List<WayVertex>();
			foreach (WayVertex wayVertex in baseKind.WayVertices)
			{
				if (object.Equals(wayVertex.StartingPointKind, startingPointKind))
				{
					wayVertices.Add(wayVertex);
				}
			}
			return wayVertices;
		}


		public static List<GuiVertex> GuiVertices(BaseKind baseKind, WayVertex startPointVertex)
		{
			return GuiVertices(baseKind, startPointVertex.StartingPointKind);
		}


		public static List<GuiVertex> GuiVertices(BaseKind baseKind, Kind startingPointKind)
		{
			List<GuiVertex> guiVertices = new List<GuiVertex>();
			foreach (GuiVertex guiVertex in baseKind.GuiVertices)
			{
				if (object.Equals(guiVertex.StartingPointKind, startingPointKind))
				{
					guiVertices.Add(guiVertex);
				}
			}
			return guiVertices;
		}


		/// <summary>
		/// Returns null rather than throwing when the kind has no way vertex under that
		/// starting-point kind.
		/// </summary>
		public static WayVertex FirstWayVertex(BaseKind baseKind, Kind startingPointKind)
		{
			List<WayVertex> wayVertices = WayVertices(baseKind, startingPointKind);
			if (wayVertices.Count == 0)
				return null;
			return wayVertices[0];
		}


		/// <summary>
		/// Throws ApplicationErrorException "CannotInsertEdgeDifferentStartingPoint" with both
		/// vertex nodes when WayProcessor reports the two ends as incompatible.
		/// </summary>
		public void CheckVerticesCompatibility(Edge edge)
		{
			if (!WayProcessor.AreCompatible(edge.PreviousVertex, edge.NextVertex))
			{
				throw new Norrizo.Ralvivia.Data.ApplicationErrorException("CannotInsertEdgeDifferentStartingPoint", new Object[] { 
					edge.PreviousVertex.Node.Node_, edge.NextVertex.Node.Node_ });
			}
		}


		/// <summary>
		/// Replaces the given way vertices of a link kind with one new way vertex. The new vertex
		/// is reached from the key parent through firstKeyKind and takes over their next vertices,
		/// GUI references and wrapped columns, and it gets a default view. All lookups here use
		/// DataSupervisorStartPointVertex, whatever start point the caller was given.
		/// </summary>
		private void promoteAsWayVertex(List<WayVertex> wayVerticesToDelete, KeyKind firstKeyKind, HeapNode roleNode, BaseTransaction transaction)
		{
			BaseLinkKind linkKind = firstKeyKind.BaseLinkKind;

			// Delete all Gui Vertices
			foreach (GuiVertex guiVertexToDelete in GuiVertices(firstKeyKind, this.DataSupervisorStartPointVertex))
				guiVertexToDelete.Delete();

			// Remove all next Edges of Ways to delete
			List<Vertex> nextVertices = new List<Vertex>();
			foreach (WayVertex wayVertex in wayVerticesToDelete)
			{
				foreach (Edge edge in wayVertex.NextEdges)
				{
					// Targets are saved before the edge is deleted, so they can be reconnected to
					// the new vertex at the end.
					nextVertices.Add(edge.NextVertex);
					edge.Delete();
				}
				// Example: an old vertex with path "X.Y" becomes "X.Y_" before the new vertex is
				// inserted.
				wayVertex.Path = wayVertex.Path + "_";
			}

			// Indexing [0] requires at least one way vertex of the key parent kind under the data
			// supervisor start point; with none, List throws ArgumentOutOfRangeException.
			WayVertex fatherWayVertex = WayVertices(firstKeyKind.KeyParentKind.GetBaseKind, this.DataSupervisorStartPointVertex)[0];
			// The new vertex's path is the data supervisor kind code followed by "_".
			WayVertex newVertexWay = this.InsertWayVertex(linkKind, this.DataSupervisorName + "_");
			Edge newEdgeWay = this.InsertEdge(fatherWayVertex, newVertexWay, firstKeyKind, true, true);
			foreach (WayVertex wayVertex in wayVerticesToDelete)
			{
				// Update previous References. (foreign key, ...)
				foreach (GuiVertex guiVertex in wayVertex.ReferencingGuiVertices)
					guiVertex.ReferencedWayVertex = newVertexWay;
				foreach (StateColumn stateColumn in wayVertex.WrappedStateColumns)
					stateColumn.WrappingWayVertex = newVertexWay;
				foreach (KeyParentNodeColumn keyParentNodeColumn in wayVertex.WrappedKeyParentNodeColumns)
					keyParentNodeColumn.WrappingWayVertex = newVertexWay;
				foreach (TreeParentNodeColumn treeParentNodeColumn in wayVertex.WrappedTreeParentNodeColumns)
					treeParentNodeColumn.WrappingWayVertex = newVertexWay;
				foreach (OnlyParentNodeColumn onlyParentNodeColumn in wayVertex.WrappedOnlyParentNodeColumns)
					onlyParentNodeColumn.WrappingWayVertex = newVertexWay;

				// Runs after the re-pointing above; RemoveWays deletes whatever columns the vertex
				// still wraps, and since its outgoing edges were deleted earlier, the saved next
				// vertices are not reached through it.
				this.RemoveWays(wayVertex);
			}

			// A next vertex shared by several old vertices appears once per old vertex in
			// nextVertices.
			foreach (Vertex nextVertex in nextVertices)
				newVertexWay.InsertNextEdge(nextVertex, "");

			// The caller's roleNode and transaction go straight to the view builder.
			ViewBuilder.CreateDefaultView(newVertexWay, roleNode, transaction);
		}
	}
}
