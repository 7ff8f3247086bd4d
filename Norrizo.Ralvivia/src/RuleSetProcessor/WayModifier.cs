/*
 * Keeps the ways of a typed rule set in step with changes to that rule set, by reacting to its
 * events. The constructor builds a WayBuilder and registers one handler per event through an
 * EventsManager, and Dispose releases those registrations. Some handlers build start points and
 * config or SQL-service ways when contributions are inserted. Others delete edges that no longer
 * fit a changed kind, key or state and warn the role, or fix paths and edit rights after edges and
 * vertices change. Command-like updates (BuildANewWay, CloneWays, CreatePrintingWays,
 * DuplicateNextReferenceEdges) read parameter properties set on the rule set, act on them, and
 * clear some of them.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.TypedRuleSet.Global;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Internationalization.Properties;
using System.Drawing;
using HeapKind = Norrizo.Ralvivia.TypedRuleSet.HeapKind;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using KeyKind = Norrizo.Ralvivia.TypedRuleSet.KeyKind;
using Kind = Norrizo.Ralvivia.TypedRuleSet.Kind;
using LinkKind = Norrizo.Ralvivia.TypedRuleSet.LinkKind;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using State = Norrizo.Ralvivia.TypedRuleSet.State;
using StateNode = Norrizo.Ralvivia.WritableNodeSet.StateNode;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
	/// <summary>
	/// Creates or updates the ways when modifying the RuleSet
	/// </summary>
	public class WayModifier : IDisposable
	{
		/// <summary>
		/// Rule set whose Global event sources are subscribed in the constructor and whose
		/// Global.Kind entries serve as the fixed kinds (Role, Config, Theme, SqlServiceInfo...)
		/// that the handlers compare against.
		/// </summary>
		readonly TypedRuleSet.TypedRuleSet ruleSet;
		/// <summary>
		/// Created in the constructor from ruleSet and wayProcessor; supplies StartVertex,
		/// InsertWay, RemoveWays, GetVertexPath and the compatibility checks used by the handlers
		/// below.
		/// </summary>
		readonly WayBuilder wayBuilder;
        readonly WayProcessor wayProcessor;
		/// <summary>
		/// Holds every event registration made by the constructor; not readonly because Dispose
		/// sets it to null, so a second Dispose skips it.
		/// </summary>
		EventsManager eventsManager;

		/// <summary>
		/// Each registration pairs an event source from ruleSet.Global with an event name and a
		/// delegate of that source's own delegate type; events that carry a string[] of parameters
		/// use the EventWithParametersDelegate variant. The handlers stay subscribed until Dispose
		/// is called.
		/// </summary>
		public WayModifier( TypedRuleSet.TypedRuleSet ruleSet, WayProcessor wayProcessor )
		{
			this.ruleSet = ruleSet;
            this.wayProcessor = wayProcessor;
			// Built after both fields are assigned so the WayBuilder shares the same rule set and
			// processor as this modifier.
			wayBuilder = new WayBuilder( this.ruleSet, this.wayProcessor );

			eventsManager = new EventsManager();
			eventsManager.Register( this.ruleSet.Global.ForwardEdge, "AfterUpdateAllowDelete", new ForwardEdgeGlobal.EventDelegate( ForwardEdge_AfterUpdateAllowDelete ) );
			eventsManager.Register( this.ruleSet.Global.ForwardEdge, "AfterUpdateAllowInsert", new ForwardEdgeGlobal.EventDelegate( ForwardEdge_AfterUpdateAllowInsert ) );
			eventsManager.Register( this.ruleSet.Global.ContributionLink, "AfterInsert", new ContributionLinkGlobal.EventDelegate( Contributor_AfterInsert ) );
			eventsManager.Register( this.ruleSet.Global.LinkBetweenModeAndCore, "AfterInsert", new LinkBetweenModeAndCoreGlobal.EventDelegate( LinkBetweenModeAndCore_AfterInsert ) );
			eventsManager.Register( this.ruleSet.Global.MonoParentKind, "AfterUpdateParentKind", new MonoParentKindGlobal.EventDelegate( MonoParentKind_AfterUpdateParentKind ) );
			eventsManager.Register( this.ruleSet.Global.KeyKind, "AfterUpdateKeyParentKind", new KeyKindGlobal.EventDelegate( KeyKind_AfterUpdateKeyParentKind ) );
			eventsManager.Register( this.ruleSet.Global.KeyKind, "AfterDelete", new KeyKindGlobal.EventDelegate( KeyKind_AfterDelete ) );
			eventsManager.Register( this.ruleSet.Global.ContributionLink, "AfterDelete", new ContributionLinkGlobal.EventDelegate( Contributor_AfterDelete ) );
			eventsManager.Register( this.ruleSet.Global.State, "AfterUpdateStateParentKind", new StateGlobal.EventDelegate( State_AfterUpdateStateParentKind ) );
			eventsManager.Register( this.ruleSet.Global.WayBuilder, "AfterUpdateBuildANewWay", new WayBuilderGlobal.EventWithParametersDelegate( WayBuilder_AfterUpdateBuildANewWay ) );
			eventsManager.Register( this.ruleSet.Global.GuiWayBuilder, "AfterUpdateBuildANewGuiWay", new GuiWayBuilderGlobal.EventWithParametersDelegate( GuiWayBuilder_AfterUpdateBuildANewGuiWay ) );
			eventsManager.Register( this.ruleSet.Global.Edge, "AfterInsert", new EdgeGlobal.EventDelegate( Edge_AfterInsert ) );
			eventsManager.Register( this.ruleSet.Global.Vertex, "BeforeUpdatePath", new VertexGlobal.EventDelegate( Vertex_BeforeUpdatePath ) );
			eventsManager.Register( this.ruleSet.Global.Vertex, "AfterUpdatePath", new VertexGlobal.EventDelegate( Vertex_AfterUpdatePath ) );
			eventsManager.Register( this.ruleSet.Global.Vertex, "AfterUpdateUseLabelInTreeView", new VertexGlobal.EventDelegate( Vertex_AfterUpdateUseLabelInTreeView ) );
			eventsManager.Register( this.ruleSet.Global.Vertex, "AfterUpdateUseIconInTreeView", new VertexGlobal.EventDelegate( Vertex_AfterUpdateUseIconInTreeView ) );
			eventsManager.Register( this.ruleSet.Global.WayVertex, "AfterUpdateFavoriteWrappingWayVertex", new WayVertexGlobal.EventDelegate( WayVertex_AfterUpdateFavoriteWrappingWayVertex ) );
			eventsManager.Register( this.ruleSet.Global.Vertex, "AfterInsert", new VertexGlobal.EventDelegate( Vertex_AfterInsert ) );
			eventsManager.Register( this.ruleSet.Global.WayVertex, "AfterUpdateBuildChildrenWays", new WayVertexGlobal.EventWithParametersDelegate( WayVertex_AfterUpdateBuildChildrenWays ) );
			eventsManager.Register( this.ruleSet.Global.WayVertex, "AfterUpdateCloneWays", new WayVertexGlobal.EventWithParametersDelegate( WayVertex_AfterUpdateCloneWays ) );
			eventsManager.Register( this.ruleSet.Global.Vertex, "AfterUpdateRemoveChildrenWays", new VertexGlobal.EventWithParametersDelegate( Vertex_AfterUpdateRemoveChildrenWays ) );
			eventsManager.Register( this.ruleSet.Global.GuiVertex, "AfterUpdateDuplicateNextReferenceEdges", new GuiVertexGlobal.EventWithParametersDelegate( GuiVertex_AfterUpdateDuplicateNextReferenceEdges ) );
			eventsManager.Register( this.ruleSet.Global.WayVertex, "AfterUpdateCreatePrintingWays", new WayVertexGlobal.EventWithParametersDelegate( WayVertex_AfterUpdateCreatePrintingWays ) );
			eventsManager.Register( this.ruleSet.Global.Vertex, "AfterUpdateVertexIsReadonly", new VertexGlobal.EventDelegate( Vertex_AfterUpdateVertexAsReadonly ) );
			eventsManager.Register( this.ruleSet.Global.Edge, "AfterUpdateVersion", new EdgeGlobal.EventDelegate( Edge_AfterUpdateVersion ) );
		}

		/// <summary>
		/// Registered for AllowDelete updates but has an empty body, so such updates cause no
		/// reaction here.
		/// </summary>
		void ForwardEdge_AfterUpdateAllowDelete( ForwardEdge forwardEdge, EventContextArgs advancedDetails )
		{
		}

		/// <summary>
		/// Registered for AllowInsert updates but has an empty body, so such updates cause no
		/// reaction here.
		/// </summary>
		void ForwardEdge_AfterUpdateAllowInsert( ForwardEdge forwardEdge, EventContextArgs advancedDetails )
		{
		}

		/// <summary>
		/// When a mode kind is linked to a core kind, creates a starting point for the mode kind if
		/// any core kind of that core is also a contributor to the Role heap kind. The method
		/// returns after the first match, so one start vertex is created even when several core
		/// kinds are Role contributors.
		/// </summary>
		void LinkBetweenModeAndCore_AfterInsert( LinkBetweenModeAndCore linkBetweenModeAndCore, EventContextArgs advancedDetails )
		{
			foreach ( Kind linkKind in linkBetweenModeAndCore.CoreKind.GetAllCoreKinds )
			{
				// Compares each core kind against every Kind listed as a Role contributor; a
				// single equality is enough to qualify the mode kind.
				foreach ( Kind contributor in ruleSet.Global.Kind.Role.ContributionLinks.ContributorDsetaClasses.Contributors )
				{
					if ( contributor.Equals( linkKind ) )
					{
						WayVertex wayVertex;
						// The out vertex is not used further; createStartingPoint is called only
						// for its find-or-insert effect.
						createStartingPoint( linkBetweenModeAndCore.ModeKind, out wayVertex );
						return;
					}
				}
			}
		}

		/// <summary>
		/// Dispatches on the heap kind that received the contribution: a Role contribution creates
		/// start points and the Role/config chain, a SqlServiceInfo contribution creates the
		/// SQL-service ways for each application-kind way vertex of the contributor. Contributions
		/// to any other heap kind cause nothing here.
		/// </summary>
		void Contributor_AfterInsert( ContributionLink rsContribution, EventContextArgs advancedDetails )
		{
			// Stays null when the event context carries no role, in which case
			// createStartPointAndWays creates only the start points and skips the config chain.
			HeapNode wRole = null;
			BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;
            if ( advancedDetails.Role != null )
            {
                wRole = (HeapNode) advancedDetails.Role.Node;
            }
			if ( rsContribution.BaseHeapKind.Equals( ruleSet.Global.Kind.Role ) )
			{
				createStartPointAndWays( rsContribution, wRole );
			}
			else if ( rsContribution.BaseHeapKind.Equals( ruleSet.Global.Kind.SqlServiceInfo ) )
			{
				// The explicit cast requires the contributor of a SqlServiceInfo contribution to
				// be a Kind here.
				Kind contributor = (Kind) rsContribution.ContributorDsetaClass.Contributor;
				foreach ( WayVertex contributorKindVertex in contributor.WayVertices )
				{
					// Only way vertices whose starting point kind is an application kind get
					// SQL-service ways; others of the same contributor are left alone.
					if ( contributorKindVertex.StartingPointKind.IsApplicationKind )
					{
				        createWaysForSqlServicesManagement(contributorKindVertex, wRole, transaction);
					}
				}
			}
		}

        /// <summary>
        /// For a Kind contributor, creates its start vertex and one for each of its implemented
        /// mode kinds, then, when a role node is given, builds the chain start vertex -&gt; Role
        /// -&gt; ConfigPriority -&gt; Config -&gt; Theme. Each link of the chain finds or inserts
        /// the vertex by path, deletes any existing edge from its predecessor and inserts a fresh
        /// one, so re-running the method resets that edge's settings instead of adding a second
        /// edge. Non-Kind contributors produce nothing.
        /// </summary>
        private void createStartPointAndWays(ContributionLink rsContribution, HeapNode wRole)
        {
            if ( rsContribution.ContributorDsetaClass.Contributor is Kind )
                {
                    //Create a start vertex for the new kind
                    Kind contributor = (Kind) rsContribution.ContributorDsetaClass.Contributor;
                    WayVertex kindWayVertex;
                    // Find-or-insert of the contributor's own start vertex; its path is the base
                    // of every path in the chain below.
                    createStartingPoint( contributor, out kindWayVertex );

                    //Create a start vertex for the implemented mode kinds
                    Kinds modeKinds = contributor.GetAllModeKinds;
                    foreach (Kind modeKind in modeKinds)
                    {
                        // Entries of GetAllModeKinds that are not ModeKind instances pass this
                        // test; only ModeKinds with Implemented false are skipped.
                        if (modeKind is ModeKind && !((ModeKind)modeKind).Implemented)
                        {
                            continue;
                        }
                        WayVertex wayVertex;
                        createStartingPoint(modeKind, out wayVertex);
                    }

                    if (wRole != null)
                    {
                        // Paths are built by appending to the predecessor's current path; for a
                        // start vertex with path P the chain is P.Role, P.Role.ConfigPriority,
                        // P.Role.ConfigPriority.Config and P.Role.ConfigPriority.Config.Theme.
                        string printingConfigName = kindWayVertex.Path + ".Role";

                        // The Role vertex is looked up in the contribution's base heap kind, which
                        // the caller has already checked to be the Role kind.
                        WayVertex printingConfigWayVertex = rsContribution.BaseHeapKind.WayVertex(printingConfigName);
                        if (printingConfigWayVertex == null)
                        {
                            printingConfigWayVertex = rsContribution.BaseHeapKind.InsertWayVertex(printingConfigName);
                        }
                        // An existing edge from the start vertex is deleted and replaced, so the
                        // flags set below apply to a new edge every time.
                        TypedRuleSet.Edge printingConfigEdge = printingConfigWayVertex.PreviousEdge(kindWayVertex);
                        if (printingConfigEdge != null)
                        {
                            printingConfigEdge.Delete();
                        }
                        printingConfigEdge = printingConfigWayVertex.InsertPreviousEdge(kindWayVertex, "");
                        //HACK: we should test the priorirty instead but we don't see the difference at this step
                        if (contributor.IsApplicationKind)
                        {
                            // Only application kinds hide the Role vertex below their start
                            // vertex; other kinds keep the edge's default visibility.
                            printingConfigEdge.IsNextVertexHidden = true;
                        }
                        // The forward side of the start -> Role edge allows neither inserting nor
                        // deleting Role entries through this way.
                        printingConfigEdge.ForwardEdge.AllowDelete = false;
                        printingConfigEdge.ForwardEdge.AllowInsert = false;

                        //Add the config priority, the config and the theme.

                        string configPriorityName = printingConfigWayVertex.Path + ".ConfigPriority";

                        // ConfigPriority, Config and Theme vertices come from the global kinds of
                        // the rule set, not from the contribution.
                        WayVertex configPriorityWayVertex = ruleSet.Global.Kind.ConfigPriority.WayVertex(configPriorityName);
                        if (configPriorityWayVertex == null)
                        {
                            configPriorityWayVertex = ruleSet.Global.Kind.ConfigPriority.InsertWayVertex(configPriorityName);
                        }
                        TypedRuleSet.Edge configPriorityEdge = configPriorityWayVertex.PreviousEdge(printingConfigWayVertex);
                        if (configPriorityEdge != null)
                        {
                            configPriorityEdge.Delete();
                        }
                        configPriorityEdge = configPriorityWayVertex.InsertPreviousEdge(printingConfigWayVertex, "");
                        configPriorityEdge.ForwardEdge.AllowDelete = false;
                        configPriorityEdge.ForwardEdge.AllowInsert = false;
                        // ConfigPriority is hidden and locked like the Role link, whatever the
                        // contributor kind.
                        configPriorityEdge.IsNextVertexHidden = true;

                        string configName = configPriorityWayVertex.Path + ".Config";

                        WayVertex configWayVertex = ruleSet.Global.Kind.Config.WayVertex(configName);
                        if (configWayVertex == null)
                        {
                            configWayVertex = ruleSet.Global.Kind.Config.InsertWayVertex(configName);
                        }
                        TypedRuleSet.Edge configEdge = configWayVertex.PreviousEdge(configPriorityWayVertex);
                        if (configEdge != null)
                        {
                            configEdge.Delete();
                        }
                        configEdge = configWayVertex.InsertPreviousEdge(configPriorityWayVertex, "");
                        // The Config edge is only hidden; unlike the other three links its forward
                        // edge keeps its default insert and delete rights.
                        configEdge.IsNextVertexHidden = true;

                        string themeName = configWayVertex.Path + ".Theme";

                        WayVertex themeWayVertex = ruleSet.Global.Kind.Theme.WayVertex(themeName);
                        if (themeWayVertex == null)
                        {
                            themeWayVertex = ruleSet.Global.Kind.Theme.InsertWayVertex(themeName);
                        }
                        TypedRuleSet.Edge themeEdge = themeWayVertex.PreviousEdge(configWayVertex);
                        if (themeEdge != null)
                        {
                            themeEdge.Delete();
                        }
                        themeEdge = themeWayVertex.InsertPreviousEdge(configWayVertex, "");
                        // Theme is locked and hidden like ConfigPriority.
                        themeEdge.ForwardEdge.AllowDelete = false;
                        themeEdge.ForwardEdge.AllowInsert = false;
                        themeEdge.IsNextVertexHidden = true;

                        // The view on the Role vertex is keyed by the base heap kind; it is reused
                        // if present, so repeated calls keep one view.
                        View view = printingConfigWayVertex.View( (Kind) rsContribution.BaseHeapKind );
                        if (view == null)
                        {
                            view = printingConfigWayVertex.InsertView( (Kind) rsContribution.BaseHeapKind );
                        }

                        // Adds the default Role_Theme property column, then hides every column of
                        // the view, the new one included, so the Role vertex shows no columns by
                        // default.
                        ViewBuilder.AddDefaultPropertyColumn(ruleSet.Global.Property.Role_Theme, view, wRole);
                        foreach (TypedRuleSet.Column column in view.Columns)
                        {
                            column.Displayed = false;
                        }
                    }
                }
        }

        /// <summary>
        /// Finds or inserts the way vertex whose path equals the kind's code, and links it from the
        /// builder's StartVertex only if no such edge exists yet. IsNextVertexHidden is set only on
        /// a newly inserted edge, so an existing start edge keeps its settings. The out parameter
        /// is assigned on every path through the method.
        /// </summary>
        private void createStartingPoint( Kind contributorKind, out WayVertex wayVertex )
        {
            wayVertex = contributorKind.WayVertex( contributorKind.Code );
            if ( wayVertex == null )
            {
                wayVertex = contributorKind.InsertWayVertex( contributorKind.Code );
            }
            // PreviousEdge looks up the edge from StartVertex to this vertex; a null result means
            // the start point is not linked yet.
            TypedRuleSet.Edge edge = wayVertex.PreviousEdge( wayBuilder.StartVertex );
            if ( edge == null )
            {
                edge = wayVertex.InsertPreviousEdge( wayBuilder.StartVertex, "" );
                //HACK: we should test the priorirty instead but we don't see the difference at this step (very bad)
                if ( contributorKind.IsApplicationKind )
                {
                    edge.IsNextVertexHidden = true;
                }
            }
        }

        /// <summary>
        /// Works in two parts. First, under the Root way vertex of the contributor's starting point
        /// kind, ensures the chain Config -&gt; ExternalServiceBase -&gt; Function -&gt;
        /// SqlArgument exists; this part is skipped when no such Root vertex is found. Second,
        /// ensures contributor vertex -&gt; SqlServiceInfo -&gt; SqlFunctionInfo -&gt;
        /// SqlArgumentInfo, creating a default view for each of those three that is newly inserted.
        /// At every level the first existing next vertex of the wanted kind is reused, and a new
        /// way is inserted only when none exists, so repeated calls do not duplicate vertices.
        /// </summary>
        private void createWaysForSqlServicesManagement(WayVertex contibuitorKindVertex, HeapNode wRole, BaseTransaction transaction)
        {

            //Add the config ways in case they do not exist yet

            WayVertex kindVertex = WayBuilder.FirstWayVertex( ruleSet.Global.Kind.Root, contibuitorKindVertex.StartingPointKind );
            if ( kindVertex != null )
            {
                // Scans only the direct next vertices of the Root vertex and stops at the first of
                // kind Config.
                WayVertex pcConfigVertex = null;
                //Look for a config vertex among the next vertices of the root vertex
                foreach(WayVertex nextVertex in kindVertex.NextEdges.NextVertices )
                {
                    if(nextVertex.Kind.Equals(ruleSet.Global.Kind.Config ) )
                    {
                        pcConfigVertex = nextVertex;
                        break;
                    }
                }

                if(pcConfigVertex == null)
                {
                    pcConfigVertex = wayBuilder.InsertWay(kindVertex, ruleSet.Global.Kind.Config, false, false);
                    // Only a newly inserted Config way gets AreAllTheNextVerticesHidden on its
                    // incoming edge; a reused one keeps its existing setting.
                    pcConfigVertex.PreviousEdge(kindVertex).AreAllTheNextVerticesHidden = true;
                }

                WayVertex externalServiceBaseWayVertex = null;
                //Look for an externalServiceBase in the nextEdge
                foreach(WayVertex nextVertex in pcConfigVertex.NextEdges.NextVertices )
                {
                    if( nextVertex.Kind.Equals( ruleSet.Global.Kind.ExternalServiceBase ) )
                    {
                        externalServiceBaseWayVertex = nextVertex;
                        break;
                    }
                }

                if(externalServiceBaseWayVertex == null )
                {
                    // Same find-or-insert step as for Config, one level deeper, under the chosen
                    // Config vertex.
                    externalServiceBaseWayVertex = wayBuilder.InsertWay( pcConfigVertex, ruleSet.Global.Kind.ExternalServiceBase, false, false );
                }

                WayVertex functionWayVertex = null;
                //Also look for Function
                foreach( WayVertex nextVertex in externalServiceBaseWayVertex.NextEdges.NextVertices )
                {
                    if( nextVertex.Kind.Equals( ruleSet.Global.Kind.Function))
                    {
                        functionWayVertex = nextVertex;
                        break;
                    }
                }

                if(functionWayVertex == null )
                {
                    // Function ways hang under the ExternalServiceBase vertex found or created
                    // above.
                    functionWayVertex = wayBuilder.InsertWay( externalServiceBaseWayVertex, ruleSet.Global.Kind.Function, false, false );
                }

                WayVertex sqlArgumentWayVertex = null;
                //Also look for SqlArgument
                foreach( WayVertex nextVertex in functionWayVertex.NextEdges.NextVertices )
                {
                    if( nextVertex.Kind.Equals( ruleSet.Global.Kind.SqlArgument ) )
                    {
                        sqlArgumentWayVertex = nextVertex;
                        break;
                    }
                }
                if(sqlArgumentWayVertex == null )
                {
                    // Last level of the first chain: a SqlArgument way under the Function vertex.
                    sqlArgumentWayVertex = wayBuilder.InsertWay( functionWayVertex, ruleSet.Global.Kind.SqlArgument, false, false );
                }

            }

            //Add the information of SqlServices
            WayVertex sqlServiceInfoWayVertex = WayBuilder.FirstWayVertex( ruleSet.Global.Kind.SqlServiceInfo, contibuitorKindVertex.StartingPointKind );
            // The SqlServiceInfo way is searched by starting point kind rather than among the
            // contributor vertex's next vertices, so one reached through another contributor is
            // reused and only linked.
            if ( sqlServiceInfoWayVertex == null )
            {
                sqlServiceInfoWayVertex = wayBuilder.InsertWay( contibuitorKindVertex, ruleSet.Global.Kind.SqlServiceInfo, false, false );
                // A default view is built only for a newly inserted SqlServiceInfo way, using the
                // role node and transaction of the triggering event.
                ViewBuilder.CreateDefaultView( sqlServiceInfoWayVertex, wRole, transaction );
            }
            else if( contibuitorKindVertex.NextEdge( sqlServiceInfoWayVertex ) == null )
            {
                // An existing SqlServiceInfo way not yet reachable from this contributor vertex is
                // linked to it with an empty version.
                contibuitorKindVertex.InsertNextEdge( sqlServiceInfoWayVertex, "" );
            }
            WayVertex sqlFunctionInfoWayVertex = null;
            //Also look for Function Info
            foreach( WayVertex nextVertex in sqlServiceInfoWayVertex.NextEdges.NextVertices )
            {
                if( nextVertex.Kind.Equals( ruleSet.Global.Kind.SqlFunctionInfo ) )
                {
                    sqlFunctionInfoWayVertex = nextVertex;
                    break;
                }
            }

            if(sqlFunctionInfoWayVertex == null )
            {
                // SqlFunctionInfo and SqlArgumentInfo ways are inserted with both InsertWay flags
                // true, where every earlier level passes false, false.
                sqlFunctionInfoWayVertex = wayBuilder.InsertWay( sqlServiceInfoWayVertex, ruleSet.Global.Kind.SqlFunctionInfo, true, true );
                ViewBuilder.CreateDefaultView(sqlFunctionInfoWayVertex, wRole, transaction);
            }

            WayVertex sqlArgumentInfoWayVertex = null;
            //Also look for Argument Info
            foreach( WayVertex nextVertex in sqlFunctionInfoWayVertex.NextEdges.NextVertices )
            {
                if( nextVertex.Kind.Equals( ruleSet.Global.Kind.SqlArgumentInfo ) )
                {
                    sqlArgumentInfoWayVertex = nextVertex;
                    break;
                }
            }

            if(sqlArgumentInfoWayVertex == null )
            {
                // The default view is built only when the SqlArgumentInfo way was just inserted;
                // an existing one keeps its view.
                sqlArgumentInfoWayVertex = wayBuilder.InsertWay( sqlFunctionInfoWayVertex, ruleSet.Global.Kind.SqlArgumentInfo, true, true );
                ViewBuilder.CreateDefaultView(sqlArgumentInfoWayVertex, wRole, transaction);

            }
        }

		/// <summary>
		/// After the parent kind of a mono-parent kind changes, removes every tree or only edge
		/// touching vertices of its mode kinds: forward edges are taken from each vertex's incoming
		/// edges, backward edges from its outgoing ones. Edges are collected first and deleted
		/// after the loops, so the edge collections being enumerated are not changed during
		/// enumeration. The role gets one warning listing all deleted edges.
		/// </summary>
		void MonoParentKind_AfterUpdateParentKind( MonoParentKind monoParentKind, EventContextArgs advancedDetails )
		{
			List<TypedRuleSet.Edge> rsEdges = new List<TypedRuleSet.Edge>();
			string warningMessage = "";
			foreach ( Kind kind in monoParentKind.GetAllModeKinds )
			{
				foreach ( Vertex vertex in kind.Vertices )
				{
					foreach ( TypedRuleSet.Edge rsEdge in vertex.PreviousEdges )
					{
						if ( ( rsEdge.TypedEdge is ForwardTreeEdge ) || ( rsEdge.TypedEdge is ForwardOnlyEdge ) )
						{
							rsEdges.Add( rsEdge );
							if ( !string.IsNullOrEmpty( warningMessage ) )
							{
								warningMessage += ", " + Environment.NewLine;
							}
							// Each deleted edge is described as "previous --> next" by the log
							// links of both vertex nodes; entries after the first are preceded by
							// a comma and a new line, giving for two edges "A --> B, " then "C -->
							// D" on the next line.
							warningMessage += rsEdge.PreviousVertex.Node.Node_.LogLink + " --> " + rsEdge.NextVertex.Node.Node_.LogLink;
						}
					}
					foreach ( TypedRuleSet.Edge rsEdge in vertex.NextEdges )
					{
						if ( ( rsEdge.TypedEdge is BackwardTreeEdge ) || ( rsEdge.TypedEdge is BackwardOnlyEdge ) )
						{
							rsEdges.Add( rsEdge );
							if ( !string.IsNullOrEmpty( warningMessage ) )
							{
								warningMessage += ", " + Environment.NewLine;
							}
							warningMessage += rsEdge.PreviousVertex.Node.Node_.LogLink + " --> " + rsEdge.NextVertex.Node.Node_.LogLink;
						}
					}
				}
			}

			// No edge matched means no deletion and no warning.
			if ( rsEdges.Count > 0 )
			{
				foreach ( TypedRuleSet.Edge rsEdge in rsEdges )
				{
					rsEdge.Delete();
				}
				advancedDetails.TypedRuleSet.SendWarning( string.Format( Resources.WayModifierDeleteEdgesMessage, warningMessage ), Resources.WayModifierDeleteEdgesTitle, advancedDetails.Role );
			}
		}

		/// <summary>
		/// Same collect-delete-warn pattern as for the parent kind, limited to link edges whose
		/// KeyKind is the updated key kind, over the vertices of its base link kind: forward link
		/// edges among incoming edges, backward link edges among outgoing ones.
		/// </summary>
		void KeyKind_AfterUpdateKeyParentKind( KeyKind keyKind, EventContextArgs advancedDetails )
		{
			List<TypedRuleSet.Edge> rsEdges = new List<TypedRuleSet.Edge>();
			string warningMessage = "";
			foreach ( Vertex vertex in keyKind.BaseLinkKind.Vertices )
			{
				foreach ( TypedRuleSet.Edge rsEdge in vertex.PreviousEdges )
				{
					if ( ( rsEdge.TypedEdge is ForwardLinkEdge ) && ( ( (ForwardLinkEdge) rsEdge.TypedEdge ).KeyKind.Equals( keyKind ) ) )
					{
						rsEdges.Add( rsEdge );
						if ( !string.IsNullOrEmpty( warningMessage ) )
						{
							warningMessage += ", " + Environment.NewLine;
						}
						warningMessage += rsEdge.PreviousVertex.Node.Node_.LogLink + " --> " + rsEdge.NextVertex.Node.Node_.LogLink;
					}
				}
				foreach ( TypedRuleSet.Edge rsEdge in vertex.NextEdges )
				{
					if ( ( rsEdge.TypedEdge is BackwardLinkEdge ) && ( ( (BackwardLinkEdge) rsEdge.TypedEdge ).KeyKind.Equals( keyKind ) ) )
					{
						rsEdges.Add( rsEdge );
						if ( !string.IsNullOrEmpty( warningMessage ) )
						{
							warningMessage += ", " + Environment.NewLine;
						}
						warningMessage += rsEdge.PreviousVertex.Node.Node_.LogLink + " --> " + rsEdge.NextVertex.Node.Node_.LogLink;
					}
				}
			}

			if ( rsEdges.Count > 0 )
			{
				foreach ( TypedRuleSet.Edge rsEdge in rsEdges )
				{
					rsEdge.Delete();
				}
				advancedDetails.TypedRuleSet.SendWarning( string.Format( Resources.WayModifierDeleteEdgesMessage, warningMessage ), Resources.WayModifierDeleteEdgesTitle, advancedDetails.Role );
			}
		}

		/// <summary>
		/// When a key kind is deleted, removes from vertices of its base link kind both the link
		/// edges that referenced it and any edge whose TypedEdge is null, then warns once with the
		/// list of removed edges.
		/// </summary>
		void KeyKind_AfterDelete( KeyKind keyKind, EventContextArgs advancedDetails )
		{
			List<TypedRuleSet.Edge> rsEdges = new List<TypedRuleSet.Edge>();
			string warningMessage = "";
			foreach ( Vertex vertex in keyKind.BaseLinkKind.Vertices )
			{
				foreach ( TypedRuleSet.Edge rsEdge in vertex.PreviousEdges )
				{
					// A null TypedEdge is tested first, so the cast and KeyKind check are only
					// reached for edges that have a typed edge.
					if ( ( rsEdge.TypedEdge == null ) || ( ( ( rsEdge.TypedEdge is ForwardLinkEdge ) && ( ( (ForwardLinkEdge) rsEdge.TypedEdge ).KeyKind.Equals( keyKind ) ) ) ) )
					{
						rsEdges.Add( rsEdge );
						if ( !string.IsNullOrEmpty( warningMessage ) )
						{
							warningMessage += ", " + Environment.NewLine;
						}
						warningMessage += rsEdge.PreviousVertex.Node.Node_.LogLink + " --> " + rsEdge.NextVertex.Node.Node_.LogLink;
					}
				}
				foreach ( TypedRuleSet.Edge rsEdge in vertex.NextEdges )
				{
					if ( ( rsEdge.TypedEdge == null ) || ( ( ( rsEdge.TypedEdge is BackwardLinkEdge ) && ( ( (BackwardLinkEdge) rsEdge.TypedEdge ).KeyKind.Equals( keyKind ) ) ) ) )
					{
						rsEdges.Add( rsEdge );
						if ( !string.IsNullOrEmpty( warningMessage ) )
						{
							warningMessage += ", " + Environment.NewLine;
						}
						warningMessage += rsEdge.PreviousVertex.Node.Node_.LogLink + " --> " + rsEdge.NextVertex.Node.Node_.LogLink;
					}
				}
			}

			if ( rsEdges.Count > 0 )
			{
				foreach ( TypedRuleSet.Edge rsEdge in rsEdges )
				{
					rsEdge.Delete();
				}
				advancedDetails.TypedRuleSet.SendWarning( string.Format( Resources.WayModifierDeleteEdgesMessage, warningMessage ), Resources.WayModifierDeleteEdgesTitle, advancedDetails.Role );
			}
		}

		/// <summary>
		/// Undoes the ways of a removed contribution, with three branches. For the Role kind it
		/// strips the start-side ways of vertices sharing a mode kind with the removed contributor,
		/// without warning. For SqlServiceInfo it removes the SQL-service ways reached from such
		/// vertices and the Config ways above ExternalServiceBase vertices that wrap no state
		/// columns. For other heap kinds it deletes matching heap edges and warns.
		/// </summary>
		void Contributor_AfterDelete( ContributionLink rsContribution, EventContextArgs advancedDetails )
		{
			// The as cast yields null for a contributor that is not a Kind; that null is passed as
			// is to HaveCommonModeKind below.
			Kind contributorKind = rsContribution.ContributorDsetaClass.Contributor as Kind;
			BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;
			if ( rsContribution.BaseHeapKind.Equals( ruleSet.Global.Kind.Role ) )
			{
				foreach ( Vertex vertex in rsContribution.BaseHeapKind.Vertices )
				{
					foreach ( TypedRuleSet.Edge rsEdge in vertex.PreviousEdges )
					{
						// A forward heap edge into a Role vertex from a vertex that shares a mode
						// kind with the removed contributor marks that predecessor as belonging to
						// the contribution.
						if ( ( rsEdge.TypedEdge is ForwardHeapEdge ) && RuleSetTools.HaveCommonModeKind( rsEdge.PreviousVertex.Kind, contributorKind, transaction ) )
						{
							// Deletes every incoming edge of the predecessor vertex, then lets the
							// WayBuilder remove the ways starting from it.
							rsEdge.PreviousVertex.PreviousEdges.Delete();
							wayBuilder.RemoveWays( rsEdge.PreviousVertex );
						}
					}
					foreach ( TypedRuleSet.Edge rsEdge in vertex.NextEdges )
					{
						// Backward heap edges leaving a Role vertex toward a vertex sharing a mode
						// kind with the removed contributor are deleted directly.
						if ( ( rsEdge.TypedEdge is BackwardHeapEdge ) && RuleSetTools.HaveCommonModeKind( rsEdge.NextVertex.Kind, contributorKind, transaction ) )
						{
							rsEdge.Delete();
						}
					}
				}
			}
			else if ( rsContribution.BaseHeapKind.Equals( ruleSet.Global.Kind.SqlServiceInfo ) )
			{
				//When removing a contributor, remove its ways to the SqlServiceInfo vertices
				foreach( WayVertex vertex in ruleSet.Global.Kind.SqlServiceInfo.WayVertices )
				{
					// A SqlServiceInfo way is removed when any of its direct predecessors shares a
					// mode kind with the removed contributor.
					foreach( Vertex previousVertex in vertex.PreviousEdges.PreviousVertices )
					{
						if( RuleSetTools.HaveCommonModeKind( previousVertex.Kind, contributorKind, transaction ) )
						{
							wayBuilder.RemoveWays( vertex );
						}
					}
				}
				foreach( WayVertex vertex in ruleSet.Global.Kind.ExternalServiceBase.WayVertices )
				{
					// Only ExternalServiceBase ways with no wrapped state columns lead to removal
					// of their Config predecessors.
					if( vertex.WrappedStateColumns.Count == 0 )
					{
						foreach( Vertex previousVertex in vertex.PreviousEdges.PreviousVertices )
						{
							if( previousVertex.Kind.Equals( ruleSet.Global.Kind.Config ) )
							{
								wayBuilder.RemoveWays(previousVertex);
							}
						}
					}

				}

			}
			else
			{
				List<TypedRuleSet.Edge> rsEdges = new List<TypedRuleSet.Edge>();
				string warningMessage = "";
				foreach ( Vertex vertex in rsContribution.BaseHeapKind.Vertices )
				{
					foreach ( TypedRuleSet.Edge rsEdge in vertex.PreviousEdges )
					{
						// Candidate for deletion: a forward heap edge into a vertex of the base
						// heap kind, coming from a vertex that shares a mode kind with the removed
						// contributor.
						if ( ( rsEdge.TypedEdge is ForwardHeapEdge ) && RuleSetTools.HaveCommonModeKind( rsEdge.PreviousVertex.Kind, contributorKind, transaction ) )
						{
							bool canBeDeleted = false;
							// The edge is kept (canBeDeleted true, then continue) when any Kind
							// contributor listed on the base heap kind at this point also shares a
							// mode kind with the previous vertex, so an edge still justified by a
							// remaining contributor survives.
							foreach ( DsetaClass contributor in rsContribution.BaseHeapKind.ContributionLinks.ContributorDsetaClasses )
							{
								if ( ( contributor.KindContributor != null ) && RuleSetTools.HaveCommonModeKind( rsEdge.PreviousVertex.Kind, contributor.KindContributor, transaction ) )
								{
									canBeDeleted = true;
									break;
								}
							}
							if ( canBeDeleted )
							{
								continue;
							}
							rsEdges.Add( rsEdge );
							if ( !string.IsNullOrEmpty( warningMessage ) )
							{
								warningMessage += ", " + Environment.NewLine;
							}
							warningMessage += rsEdge.PreviousVertex.Node.Node_.LogLink + " --> " + rsEdge.NextVertex.Node.Node_.LogLink;
						}
					}
					foreach ( TypedRuleSet.Edge rsEdge in vertex.NextEdges )
					{
						// Backward heap edges are deleted without the remaining-contributor check
						// applied to forward ones.
						if ( ( rsEdge.TypedEdge is BackwardHeapEdge ) && RuleSetTools.HaveCommonModeKind( rsEdge.NextVertex.Kind, contributorKind, transaction ) )
						{
							rsEdges.Add( rsEdge );
							if ( !string.IsNullOrEmpty( warningMessage ) )
							{
								warningMessage += ", " + Environment.NewLine;
							}
							warningMessage += rsEdge.PreviousVertex.Node.Node_.LogLink + " --> " + rsEdge.NextVertex.Node.Node_.LogLink;
						}
					}
				}

				// Deletion and warning happen only when at least one edge was collected.
				if ( rsEdges.Count > 0 )
				{
					foreach ( TypedRuleSet.Edge rsEdge in rsEdges )
					{
						rsEdge.Delete();
					}
					advancedDetails.TypedRuleSet.SendWarning( string.Format( Resources.WayModifierDeleteEdgesMessage, warningMessage ), Resources.WayModifierDeleteEdgesTitle, advancedDetails.Role );
				}
			}
		}

		/// <summary>
		/// After a state's parent kind is updated, removes state edges that refer to this state on
		/// vertices of the kind owning the state's property group, then warns once. Returns at once
		/// unless the event reports the value as actually updated.
		/// </summary>
		void State_AfterUpdateStateParentKind( State state, EventContextArgs advancedDetails )
		{
			if ( !advancedDetails.NodeSetEventArgs.IsUpdated )
			{
				return;
			}

			List<TypedRuleSet.Edge> rsEdges = new List<TypedRuleSet.Edge>();
			string warningMessage = "";
			foreach ( Vertex vertex in state.PropertyGroup.Kind.Vertices )
			{
				foreach ( TypedRuleSet.Edge rsEdge in vertex.PreviousEdges )
				{
					// Forward state edges are looked for among incoming edges and backward ones
					// among outgoing edges, each matched by the State it carries.
					if ( rsEdge.TypedEdge is ForwardStateEdge )
					{
						if ( ( (ForwardStateEdge) rsEdge.TypedEdge ).State.Equals( state ) )
						{
							rsEdges.Add( rsEdge );
							if ( !string.IsNullOrEmpty( warningMessage ) )
							{
								warningMessage += ", " + Environment.NewLine;
							}
							warningMessage += rsEdge.PreviousVertex.Node.Node_.LogLink + " --> " + rsEdge.NextVertex.Node.Node_.LogLink;
						}
					}
				}
				foreach ( TypedRuleSet.Edge rsEdge in vertex.NextEdges )
				{
					if ( rsEdge.TypedEdge is BackwardStateEdge )
					{
						if ( ( (BackwardStateEdge) rsEdge.TypedEdge ).State.Equals( state ) )
						{
							rsEdges.Add( rsEdge );
							if ( !string.IsNullOrEmpty( warningMessage ) )
							{
								warningMessage += ", " + Environment.NewLine;
							}
							warningMessage += rsEdge.PreviousVertex.Node.Node_.LogLink + " --> " + rsEdge.NextVertex.Node.Node_.LogLink;
						}
					}
				}
			}

			if ( rsEdges.Count > 0 )
			{
				foreach ( TypedRuleSet.Edge rsEdge in rsEdges )
				{
					rsEdge.Delete();
				}
				advancedDetails.TypedRuleSet.SendWarning( string.Format( Resources.WayModifierDeleteEdgesMessage, warningMessage ), Resources.WayModifierDeleteEdgesTitle, advancedDetails.Role );
			}
		}

		/// <summary>
		/// Builds one GUI way from the GuiWayBuilder's vertex. The caller sets ParameterKind,
		/// ParameterReferenceWayVertex and optionally NextVertexPathSuffix, then triggers
		/// BuildANewGuiWay. The method inserts a GuiVertex referencing the way vertex, links it,
		/// computes its final path, copies insert and delete rights from matching sibling edges,
		/// clears the parameters and warns when the new edge admits several relation types. A
		/// missing kind or reference way vertex throws before anything is inserted.
		/// </summary>
		void GuiWayBuilder_AfterUpdateBuildANewGuiWay( GuiWayBuilder guiWayBuilder, string[] parameters, EventContextArgs advancedDetails )
		{
			if ( guiWayBuilder.ParameterKind == null )
			{
				throw new ApplicationErrorException( "MissingParameterToInsertWay", " gui", "kind" );
			}

			if ( guiWayBuilder.ParameterReferenceWayVertex == null )
			{
				throw new ApplicationErrorException( "MissingParameterToInsertWay", " gui", "reference way vertex" );
			}

			// Temporary path: for kind code Order, suffix X and starting point Sales this is
			// "Sales->OrderX_"; a null suffix concatenates as empty, and without a starting point
			// the "Sales->" part is left out.
			string guiVertexPath = guiWayBuilder.ParameterKind.Code + guiWayBuilder.NextVertexPathSuffix + "_";
			if ( guiWayBuilder.Vertex.StartingPointKind != null )
			{
				guiVertexPath = guiWayBuilder.Vertex.StartingPointKind.Code + "->" + guiVertexPath;
			}

			GuiVertex vertex = guiWayBuilder.ParameterKind.InsertGuiVertex( guiVertexPath, guiWayBuilder.ParameterReferenceWayVertex );
			// Linking from the builder's vertex raises Edge_AfterInsert for the new edge; the path
			// is then set explicitly from the new edge on the next line.
			TypedRuleSet.Edge newEdge = vertex.InsertPreviousEdge( guiWayBuilder.Vertex, "" );
			vertex.Path = wayBuilder.GetVertexPath( newEdge, guiWayBuilder.NextVertexPathSuffix );
            if ( newEdge.TypedEdge is ForwardEdge )
			{
				bool? newValueOfAllowInsert = null;
				bool? newValueOfAllowDelete = null;
				// Looks at the sibling edges of the builder's vertex that lead to way vertices of
				// the same kind code with the same typed-edge class; the new GuiVertex is not a
				// WayVertex and so is not counted. A null newValueOfAllowInsert means no sibling
				// matched, or the siblings disagree.
				foreach ( TypedRuleSet.Edge nextEdge in guiWayBuilder.Vertex.NextEdges )
				{
					if ( ( ( nextEdge.NextVertex is WayVertex ) && ( ( (WayVertex) nextEdge.NextVertex ).Kind.Code == guiWayBuilder.ParameterKind.Code ) && areSameType( nextEdge.TypedEdge, newEdge.TypedEdge ) ) )
					{
						// First matching sibling: take its rights. Later siblings only confirm or
						// cancel them; with (true,false) and (true,false) the pair is copied, with
						// (true,false) and (false,false) the loop resets to null and stops.
						if ( !newValueOfAllowInsert.HasValue )
						{
							newValueOfAllowInsert = ( (ForwardEdge) nextEdge.TypedEdge ).AllowInsert;
							newValueOfAllowDelete = ( (ForwardEdge) nextEdge.TypedEdge ).AllowDelete;
						}
						else if ( ( newValueOfAllowInsert != ( (ForwardEdge) nextEdge.TypedEdge ).AllowInsert ) || ( newValueOfAllowDelete != ( (ForwardEdge) nextEdge.TypedEdge ).AllowDelete ) )
						{
							newValueOfAllowInsert = null;
							break;
						}
					}
				}
				// Agreed rights are copied to the new edge; otherwise a new state edge gets
				// AllowDelete false and other forward edges keep their defaults.
				if ( newValueOfAllowInsert != null )
				{
					( (ForwardEdge) newEdge.TypedEdge ).AllowInsert = newValueOfAllowInsert.Value;
					( (ForwardEdge) newEdge.TypedEdge ).AllowDelete = newValueOfAllowDelete.Value;
				}
				else if ( newEdge.TypedEdge is ForwardStateEdge )
				{
					( (ForwardStateEdge) newEdge.TypedEdge ).AllowDelete = false;
				}
			}

			// Parameters are cleared after use, so each BuildANewGuiWay trigger needs them set
			// again.
			guiWayBuilder.ParameterKind = null;
			guiWayBuilder.NextVertexPathSuffix = null;
			guiWayBuilder.ParameterReferenceWayVertex = null;

			// More than one available relation for the new edge leads to a warning listing them,
			// joined by commas without spaces.
			List<string> typesOfRelation = ServerEdgeSpecializer.GetAvailableRelations( newEdge, advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction );
			if ( typesOfRelation.Count > 1 )
			{
				string warningMessage = string.Join( ",", typesOfRelation.ToArray() );
				ruleSet.SendWarning( string.Format( Resources.WayModifierMultipleRelationsMessage, warningMessage ), Resources.WayModifierMultipleRelationsTitle, advancedDetails.Role );
			}
		}

		/// <summary>
		/// True only when both typed edges are non-null and belong to the same one of the ten
		/// forward or backward edge classes tested; a forward and a backward edge of the same
		/// family give false, as does null on either side.
		/// </summary>
		bool areSameType( TypedEdge edge1, TypedEdge edge2 )
		{
			if ( ( edge1 == null ) || ( edge2 == null ) )
			{
				return false;
			}
			else if ( ( edge1 is ForwardTreeEdge ) && ( edge2 is ForwardTreeEdge ) )
			{
				return true;
			}
			else if ( ( edge1 is ForwardOnlyEdge ) && ( edge2 is ForwardOnlyEdge ) )
			{
				return true;
			}
			else if ( ( edge1 is ForwardHeapEdge ) && ( edge2 is ForwardHeapEdge ) )
			{
				return true;
			}
			else if ( ( edge1 is ForwardLinkEdge ) && ( edge2 is ForwardLinkEdge ) )
			{
				return true;
			}
			else if ( ( edge1 is ForwardStateEdge ) && ( edge2 is ForwardStateEdge ) )
			{
				return true;
			}
			else if ( ( edge1 is BackwardTreeEdge ) && ( edge2 is BackwardTreeEdge ) )
			{
				return true;
			}
			else if ( ( edge1 is BackwardOnlyEdge ) && ( edge2 is BackwardOnlyEdge ) )
			{
				return true;
			}
			else if ( ( edge1 is BackwardHeapEdge ) && ( edge2 is BackwardHeapEdge ) )
			{
				return true;
			}
			else if ( ( edge1 is BackwardLinkEdge ) && ( edge2 is BackwardLinkEdge ) )
			{
				return true;
			}
			else if ( ( edge1 is BackwardStateEdge ) && ( edge2 is BackwardStateEdge ) )
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Command handler for a WayBuilder node: the caller sets ParameterKind and optionally
		/// NextVertexPathSuffix, then triggers BuildANewWay. The parameter named wayBuilder is the
		/// rule-set node and hides the field, which is why the field is reached through
		/// this.wayBuilder. Both parameters are cleared after use, and a warning is sent when the
		/// new edge admits more than one relation type.
		/// </summary>
		void WayBuilder_AfterUpdateBuildANewWay( TypedRuleSet.WayBuilder wayBuilder, string[] parameters, EventContextArgs advancedDetails )
		{
			TypedRuleSet.Edge newEdge = buildNewWay( wayBuilder.WayVertex, wayBuilder.ParameterKind );
			// Replaces the temporary path set by buildNewWay with the path derived from the new
			// edge and the suffix.
			newEdge.NextVertex.Path = this.wayBuilder.GetVertexPath( newEdge, wayBuilder.NextVertexPathSuffix );
			wayBuilder.ParameterKind = null;
			wayBuilder.NextVertexPathSuffix = null;

			List<string> typesOfRelation = ServerEdgeSpecializer.GetAvailableRelations( newEdge, advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction );
			if ( typesOfRelation.Count > 1 )
			{
				string warningMessage = string.Join( ",", typesOfRelation.ToArray() );
				ruleSet.SendWarning( string.Format( Resources.WayModifierMultipleRelationsMessage, warningMessage ), Resources.WayModifierMultipleRelationsTitle, advancedDetails.Role );
			}
		}

		/// <summary>
		/// Inserts a way vertex of parameterKind with a temporary path and links it after
		/// previousWayVertex, returning the new edge. The path is "&lt;starting point
		/// code&gt;-&gt;&lt;kind code&gt;_", e.g. "Sales-&gt;Order_", or "-&gt;Order_" when the
		/// previous vertex has no starting point. A null kind throws before anything is inserted,
		/// and a new state edge is made non-deletable.
		/// </summary>
		static TypedRuleSet.Edge buildNewWay( WayVertex previousWayVertex, Kind parameterKind )
		{
			if ( parameterKind == null )
			{
				throw new ApplicationErrorException( "MissingParameterToInsertWay", "", "kind" );
			}
			string wayVertexPath = "";
			if ( previousWayVertex.StartingPointKind != null )
			{
				wayVertexPath += previousWayVertex.StartingPointKind.Code;
			}
			wayVertexPath += "->" + parameterKind.Code + "_";
			WayVertex vertex = parameterKind.InsertWayVertex( wayVertexPath );
			TypedRuleSet.Edge newEdge = vertex.InsertPreviousEdge( previousWayVertex, "" );
			if ( newEdge.TypedEdge is ForwardStateEdge )
			{
				( (ForwardStateEdge) newEdge.TypedEdge ).AllowDelete = false;
			}
			return newEdge;
		}

		/// <summary>
		/// Runs for every inserted edge. It checks vertex compatibility unless the edge leaves the
		/// StartVertex, then recomputes the next vertex's path, and finally aligns the forward
		/// edge's rights with the next vertex's read-only flag when that flag has a value.
		/// </summary>
		void Edge_AfterInsert( TypedRuleSet.Edge edge, EventContextArgs advancedDetails )
		{
			Vertex previousVertex = edge.PreviousVertex;
			Vertex nextVertex = edge.NextVertex;
            if ( !edge.PreviousVertex.Equals( wayBuilder.StartVertex ) )
			{
				wayBuilder.CheckVerticesCompatibility( edge );
			}

			// With exactly one incoming edge the path is rebuilt when it still ends with "_" (the
			// temporary form used by buildNewWay and the GUI way builder), or when the starting
			// point is the data-supervisor or administrator kind.
			if ( nextVertex.PreviousEdges.Count == 1 )
			{
				if ( nextVertex.Path.EndsWith( "_" ) ||
					object.Equals( nextVertex.StartingPointKind, wayBuilder.DataSupervisorKind ) ||
					object.Equals( nextVertex.StartingPointKind, wayBuilder.AdministratorKind ) )
				{
					edge.NextVertex.Path = wayBuilder.GetVertexPath( edge, "" );
				}
			}
			else if ( nextVertex.PreviousEdges.Count > 1 )
			{
				// With several incoming edges the path becomes the deepest vertex shared by all
				// incoming ways plus "..." plus the kind code, e.g. "Root.Config...Theme", passed
				// through DisambiguateVertexPath; without a shared vertex the path is left
				// unchanged.
				Vertex commonPartNode = lookForCommonPartInPreviousWays( nextVertex );
				if ( commonPartNode != null )
				{
					edge.NextVertex.Path = WayBuilder.DisambiguateVertexPath( edge.NextVertex, commonPartNode.Path + "..." + edge.NextVertex.Kind.Code );
				}
			}
			ForwardEdge forwardEdge = edge.ForwardEdge;
			if ( ( forwardEdge != null ) && ( edge.NextVertex.VertexIsReadonly.HasValue ) )
			{
				// A read-only next vertex gives false for both rights and an editable one gives
				// true; a null flag leaves the rights as they are.
				bool isEditMode = !edge.NextVertex.VertexIsReadonly.Value;
				forwardEdge.AllowInsert = isEditMode;
				forwardEdge.AllowDelete = isEditMode;
			}
		}

		/// <summary>
		/// Builds the ancestor list of each predecessor (from getVertexPath), then walks the lists
		/// index by index up to the shortest length, keeping the last index at which every list
		/// holds the same vertex and stopping at the first mismatch. For lists [S, A, B, P1] and
		/// [S, A, C, P2] index 0 gives S, index 1 gives A and index 2 mismatches, so A is returned.
		/// Null is returned when the vertex has no predecessors or the lists differ at index 0.
		/// </summary>
		private static Vertex lookForCommonPartInPreviousWays( Vertex vertex )
		{
			Vertex commonPartNode = null;
			List<List<Vertex>> rsWays = new List<List<Vertex>>();
			// -1 marks that no list has been seen yet; with no predecessors it stays -1 and the
			// depth loop does not run.
			int minPathLength = -1;
			foreach ( Vertex previousVertex in vertex.PreviousEdges.PreviousVertices )
			{
				List<Vertex> vertexPath = getVertexPath( previousVertex );
				if ( minPathLength < 0 )
				{
					minPathLength = vertexPath.Count;
				}
				else
				{
					minPathLength = Math.Min( minPathLength, vertexPath.Count );
				}
				rsWays.Add( vertexPath );
			}
			for ( int pathDepth = 0; pathDepth < minPathLength; pathDepth++ )
			{
				Vertex currentCommonNode = null;
				foreach ( List<Vertex> vertexPath in rsWays )
				{
					if ( currentCommonNode == null )
					{
						currentCommonNode = vertexPath[ pathDepth ];
					}
					else if ( !object.Equals( currentCommonNode, vertexPath[ pathDepth ] ) )
					{
						currentCommonNode = null;
						break;
					}
				}
				if ( currentCommonNode != null )
				{
					commonPartNode = currentCommonNode;
				}
				else
				{
					break;
				}
			}
			return commonPartNode;
		}

		/// <summary>
		/// Returns the vertex preceded by the lists of all its predecessors, built recursively; for
		/// V after P after S the result is [S, P, V]. With several predecessors their lists are
		/// concatenated in the order of the incoming edges, so index positions compare ways only as
		/// far as those ways run in parallel.
		/// </summary>
		private static List<Vertex> getVertexPath( Vertex vertex )
		{
			List<Vertex> wayVertices = new List<Vertex>();

			foreach ( Vertex previousVertex in vertex.PreviousEdges.PreviousVertices )
			{
				wayVertices.AddRange( getVertexPath( previousVertex ) );
			}
			wayVertices.Add( vertex );
			return wayVertices;
		}

		/// <summary>
		/// Throws while the path is still "StartVertex", so the start vertex's path cannot be
		/// changed through an update.
		/// </summary>
		void Vertex_BeforeUpdatePath( Vertex vertex, EventContextArgs advancedDetails )
		{
			if ( vertex.Path == "StartVertex" )
			{
				throw new ApplicationErrorException( "WayModifierUpdateStartVertexPathForbidden" );
			}
		}

		/// <summary>
		/// When the path really changed, recomputes the path of each direct next vertex from its
		/// connecting edge; only the immediate next vertices are handled in this call.
		/// </summary>
		void Vertex_AfterUpdatePath( Vertex vertex, EventContextArgs advancedDetails )
		{
			if ( advancedDetails.NodeSetEventArgs.IsUpdated )
			{
				foreach ( TypedRuleSet.Edge rsEdge in vertex.NextEdges )
				{
					rsEdge.NextVertex.Path = wayBuilder.GetVertexPath( rsEdge, "" );
				}
			}
		}

		/// <summary>
		/// Keeps UseLabelInTreeView exclusive within a subtree: switching it on for a vertex
		/// switches it off for every other vertex of its SubTreeVertices. Switching it off changes
		/// nothing else, so the off-assignments made here lead to no further changes from this
		/// handler.
		/// </summary>
		void Vertex_AfterUpdateUseLabelInTreeView( Vertex vertex, EventContextArgs advancedDetails )
		{
			if ( vertex.UseLabelInTreeView )
			{
				foreach ( Vertex currentVertex in vertex.SubTreeVertices )
				{
					if ( object.Equals( currentVertex, vertex ) )
					{
						continue;
					}
					if ( currentVertex.UseLabelInTreeView )
					{
						currentVertex.UseLabelInTreeView = false;
					}
				}
			}
		}

		/// <summary>
		/// Same exclusivity rule as for labels, applied to UseIconInTreeView within the vertex's
		/// subtree.
		/// </summary>
		void Vertex_AfterUpdateUseIconInTreeView( Vertex vertex, EventContextArgs advancedDetails )
		{
			if ( vertex.UseIconInTreeView )
			{
				foreach ( Vertex currentVertex in vertex.SubTreeVertices )
				{
					if ( object.Equals( currentVertex, vertex ) )
					{
						continue;
					}
					if ( currentVertex.UseIconInTreeView )
					{
						currentVertex.UseIconInTreeView = false;
					}
				}
			}
		}

		/// <summary>
		/// Keeps FavoriteWrappingWayVertex exclusive among way vertices of every mode kind of the
		/// vertex's base kind that share its starting point kind; switching it off affects nothing
		/// else.
		/// </summary>
		void WayVertex_AfterUpdateFavoriteWrappingWayVertex( WayVertex wayVertex, EventContextArgs advancedDetails )
		{
			if ( wayVertex.FavoriteWrappingWayVertex )
			{
				Kind startingPointKind = wayVertex.StartingPointKind;
				foreach ( Kind modeKind in wayVertex.Kind.GetBaseKind.GetAllModeKinds )
				{
					foreach ( WayVertex kindWayVertex in modeKind.WayVertices )
					{
						if ( object.Equals( kindWayVertex, wayVertex ) )
						{
							continue;
						}
						if ( object.Equals( kindWayVertex.StartingPointKind, startingPointKind ) )
						{
							if ( kindWayVertex.FavoriteWrappingWayVertex )
							{
								kindWayVertex.FavoriteWrappingWayVertex = false;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Gives every new vertex a GuiWayBuilder and every new WayVertex a WayBuilder, the nodes
		/// on which BuildANewGuiWay and BuildANewWay are triggered; existing ones are kept.
		/// </summary>
		void Vertex_AfterInsert( Vertex vertex, EventContextArgs advancedDetails )
		{
			if ( ( vertex is WayVertex ) && ( ( (WayVertex) vertex ).WayBuilder == null ) )
			{
				( (WayVertex) vertex ).InsertWayBuilder();
			}
			if ( vertex.GuiWayBuilder == null )
			{
				vertex.InsertGuiWayBuilder();
			}
		}

		/// <summary>
		/// Refuses to run when the way vertex already has forward next edges. Otherwise it adds
		/// ways for the children of the vertex's base kind, using the vertex path plus "_" as path
		/// prefix and the application filter, then creates default views for the subtree under each
		/// new direct next way vertex.
		/// </summary>
		void WayVertex_AfterUpdateBuildChildrenWays( WayVertex wayVertex, string[] parameters, EventContextArgs advancedDetails )
		{
			BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;
			if ( wayVertex.NextEdges.ForwardEdges.Count != 0 )
			{
				throw new ApplicationErrorException( "CannotBuildChildrenWaysBecauseOfNextEdges", wayVertex );
			}
			wayBuilder.AddWaysForChildren( wayVertex.Kind.GetBaseKind, wayVertex, wayVertex.Path + "_", ruleSet.Global.DsetaClassFilter.Application, advancedDetails.NodeSetEventArgs.RoleNode, transaction );
			foreach ( Vertex nextVertex in wayVertex.NextEdges.NextVertices )
			{
				if ( nextVertex is WayVertex )
				{
					ViewBuilder.CreateDefaultViewsForSubTree( (WayVertex) nextVertex, advancedDetails.NodeSetEventArgs.RoleNode, transaction );
				}
			}
		}

		/// <summary>
		/// Copies the way subtree below wayVertex onto the vertex named by TargetWayVertex, which
		/// is read and cleared first; with no target nothing happens. The four passes run in a
		/// fixed order over one CloneWaysInfo. cloneWays fills the vertex, view and edge mappings,
		/// and cloneViews needs the vertex and view mappings. cloneGuiWays reuses the vertex
		/// mapping, and cloneEdges finishes every edge recorded by the earlier passes.
		/// </summary>
		void WayVertex_AfterUpdateCloneWays( WayVertex wayVertex, string[] parameters, EventContextArgs advancedDetails )
		{
			BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;
			// The role node comes from the event's role and is used when inserting configured
			// columns, filterings and sortings in cloneViews.
			HeapNode roleNode = advancedDetails.Role.HeapNode;
			WayVertex cloneWayVertex = wayVertex.TargetWayVertex;
			wayVertex.TargetWayVertex = null;
			if ( cloneWayVertex != null )
			{
				CloneWaysInfo info = new CloneWaysInfo( wayVertex, cloneWayVertex, roleNode );
				cloneWays( wayVertex, cloneWayVertex, info, transaction );
				cloneViews( wayVertex, cloneWayVertex, info, transaction );
				cloneGuiWays( wayVertex, cloneWayVertex, info, transaction );
				cloneEdges( info, transaction );
			}
		}

		/// <summary>
		/// Depth-first copy of way vertices and their edges. The source vertex is mapped before
		/// recursing, so a vertex reached twice, or through a cycle, is copied once. Its properties
		/// and views are copied, and each non-GUI next edge is recreated toward the mapped clone or
		/// a new way vertex with a derived path. The edge keeps the source version here; cloneEdges
		/// adjusts it later.
		/// </summary>
		private static void cloneWays( WayVertex sourceWayVertex, WayVertex cloneWayVertex, CloneWaysInfo info, BaseTransaction transaction )
		{
			if ( info.MappingVertices.ContainsKey( sourceWayVertex ) )
			{
				return;
			}
			info.MappingVertices.Add( sourceWayVertex, cloneWayVertex );
			cloneWayVertex.Node.ApplyPropertyObjects( sourceWayVertex.Node.GetPropertyObjects( transaction ), transaction );
			foreach ( View sourceView in sourceWayVertex.Views )
			{
				// Any view of the same kind already on the clone is deleted and inserted again, so
				// the clone ends with fresh views carrying the source properties.
				View startingPointView = cloneWayVertex.View( sourceView.Kind );
				if ( startingPointView != null )
				{
					startingPointView.Delete();
				}
				startingPointView = cloneWayVertex.InsertView( sourceView.Kind );
				startingPointView.Node.ApplyPropertyObjects( sourceView.Node.GetPropertyObjects( transaction ), transaction );
				// Each source view is recorded once, since each source vertex is processed once.
				info.MappingViews.Add( sourceView, startingPointView );
			}
			foreach ( TypedRuleSet.Edge sourceEdge in sourceWayVertex.NextEdges )
			{
				if ( sourceEdge.NextVertex is GuiVertex )
				{
					continue;
				}
				WayVertex sourceNextWayVertex = (WayVertex) sourceEdge.NextVertex;
				WayVertex cloneNextWayVertex = null;
				if ( info.MappingVertices.ContainsKey( sourceNextWayVertex ) )
				{
					cloneNextWayVertex = (WayVertex) info.MappingVertices[ sourceNextWayVertex ];
				}
				else
				{
					// A source next vertex not cloned yet gets a new way vertex of the same kind,
					// with a path derived by findCloneWayPath.
					string wayVertexPath = findCloneWayPath( sourceEdge.NextVertex.Kind, sourceEdge.NextVertex.Path, info );
					cloneNextWayVertex = sourceEdge.NextVertex.Kind.InsertWayVertex( wayVertexPath );
				}
				TypedRuleSet.Edge cloneEdge = cloneWayVertex.InsertNextEdge( cloneNextWayVertex, sourceEdge.Version );
				info.MappingEdges.Add( sourceEdge, cloneEdge );
				if ( sourceEdge.TypedEdge != null )
				{
					cloneEdge.TypedEdge.Node.ApplyPropertyObjects( sourceEdge.TypedEdge.Node.GetPropertyObjects( transaction ), transaction );
				}
				// Any huge edge already on the new clone edge is removed, and the source's huge
				// edge, if any, is recreated with its properties.
				if ( cloneEdge.HugeEdge != null )
				{
					cloneEdge.HugeEdge.Delete();
				}
				if ( sourceEdge.HugeEdge != null )
				{
					cloneEdge.Node.InsertChild( (WritableNodeSet.OnlyKind) sourceEdge.HugeEdge.Node.Kind, false, sourceEdge.HugeEdge.Node.GetPropertyObjects( transaction ) );
					cloneEdge.HugeEdge.Node.ApplyPropertyObjects( sourceEdge.HugeEdge.Node.GetPropertyObjects( transaction ), transaction );
				}
				cloneWays( sourceNextWayVertex, cloneNextWayVertex, info, transaction );
			}
		}

		/// <summary>
		/// Recreates columns, conditional icons, conditional label styles and configured views on
		/// clone views already created by cloneWays, then recurses through the non-GUI next edges
		/// using MappingVertices. Each column branch inserts or finds the matching clone column,
		/// records it in MappingColumns and copies shared column settings. A contributor type not
		/// handled here throws and stops the copy.
		/// </summary>
		private static void cloneViews( WayVertex sourceWayVertex, WayVertex cloneWayVertex, CloneWaysInfo info, BaseTransaction transaction )
		{
			foreach ( View sourceView in sourceWayVertex.Views )
			{
				// Maps source configured columns to their clones for all configured views of this
				// source view; the second loop below uses it to redirect references.
				Dictionary<ConfiguredColumn, ConfiguredColumn> cloneConfigColumnBySourceConfigColumn = new Dictionary<ConfiguredColumn, ConfiguredColumn>();
				View cloneView = cloneWayVertex.View( sourceView.Kind );
				foreach ( TypedRuleSet.Column sourceColumn in sourceView.Columns )
				{
					object wrappedColumnContributor = sourceColumn.Contributor;
					TypedRuleSet.Column cloneColumn = null;
					if ( wrappedColumnContributor is TreeParentNodeColumn )
					{
						// The inserted tree parent column is read back through the tree view's
						// TreeParentNodeColumn property. Its properties go through
						// clonePropertyObjectsOfColumn so wrapped way vertices point into the
						// clone's starting point.
						TreeView treeView = (TreeView) cloneView;
						TreeParentNodeColumn sourceTreeParentNodeColumn = (TreeParentNodeColumn) wrappedColumnContributor;
						cloneView.Node.InsertChild( (WritableNodeSet.OnlyKind) sourceTreeParentNodeColumn.Node.Kind, false, clonePropertyObjectsOfColumn( sourceTreeParentNodeColumn.Node, cloneWayVertex, transaction ) );
						cloneColumn = treeView.TreeParentNodeColumn.Column;
						info.MappingColumns.Add( sourceTreeParentNodeColumn.Column, treeView.TreeParentNodeColumn.Column );
					}
					else if ( wrappedColumnContributor is TreeKeyColumn )
					{
						TreeView treeView = (TreeView) cloneView;
						TreeKeyColumn sourceTreeKeyColumn = (TreeKeyColumn) wrappedColumnContributor;
						cloneView.Node.InsertChild( (WritableNodeSet.OnlyKind) sourceTreeKeyColumn.Node.Kind, false, sourceTreeKeyColumn.Node.GetPropertyObjects( transaction ) );
						cloneColumn = treeView.TreeKeyColumn.Column;
						info.MappingColumns.Add( sourceTreeKeyColumn.Column, treeView.TreeKeyColumn.Column );
					}
					else if ( wrappedColumnContributor is OnlyParentNodeColumn )
					{
						OnlyView onlyView = (OnlyView) cloneView;
						OnlyParentNodeColumn sourceOnlyParentNodeColumn = (OnlyParentNodeColumn) wrappedColumnContributor;
						cloneView.Node.InsertChild( (WritableNodeSet.OnlyKind) sourceOnlyParentNodeColumn.Node.Kind, false, clonePropertyObjectsOfColumn( sourceOnlyParentNodeColumn.Node, cloneWayVertex, transaction ) );
						cloneColumn = onlyView.OnlyParentNodeColumn.Column;
						info.MappingColumns.Add( sourceOnlyParentNodeColumn.Column, onlyView.OnlyParentNodeColumn.Column );
					}
					else if ( wrappedColumnContributor is KeyParentNodeColumn )
					{
						LinkView linkView = (LinkView) cloneView;
						KeyParentNodeColumn sourceKeyParentNodeColumn = (KeyParentNodeColumn) wrappedColumnContributor;
						// Key parent and child link columns are matched by KeyKind, reused if
						// present and then overwritten with the source properties.
						KeyParentNodeColumn cloneKeyParentNodeColumn = linkView.KeyParentNodeColumn( sourceKeyParentNodeColumn.KeyKind );
						if ( cloneKeyParentNodeColumn == null )
						{
							cloneKeyParentNodeColumn = linkView.InsertKeyParentNodeColumn( sourceKeyParentNodeColumn.KeyKind );
						}
						cloneKeyParentNodeColumn.Node.ApplyPropertyObjects( clonePropertyObjectsOfColumn( sourceKeyParentNodeColumn.Node, cloneWayVertex, transaction ), transaction );
						cloneColumn = cloneKeyParentNodeColumn.Column;
						info.MappingColumns.Add( sourceKeyParentNodeColumn.Column, cloneKeyParentNodeColumn.Column );
					}
					else if ( wrappedColumnContributor is ContributorNodeColumn )
					{
						HeapView heapView = (HeapView) cloneView;
						ContributorNodeColumn sourceRoleColumn = (ContributorNodeColumn) wrappedColumnContributor;
						ContributorNodeColumn cloneRoleColumn = heapView.InsertContributorNodeColumn();
						cloneRoleColumn.Node.ApplyPropertyObjects( sourceRoleColumn.Node.GetPropertyObjects( transaction ), transaction );
						cloneColumn = cloneRoleColumn.Column;
						info.MappingColumns.Add( sourceRoleColumn.Column, cloneRoleColumn.Column );
					}
					else if ( wrappedColumnContributor is PropertyColumn )
					{
						PropertyColumn sourcePropertyColumn = (PropertyColumn) wrappedColumnContributor;
						PropertyColumn clonePropertyColumn = cloneView.PropertyColumn( sourcePropertyColumn.Property );
						clonePropertyColumn = cloneView.InsertPropertyColumn( sourcePropertyColumn.Property );
						clonePropertyColumn.Node.ApplyPropertyObjects( clonePropertyObjectsOfColumn( sourcePropertyColumn.Node, cloneWayVertex, transaction ), transaction );
						cloneColumn = clonePropertyColumn.Column;
						info.MappingColumns.Add( sourcePropertyColumn.Column, clonePropertyColumn.Column );
					}
					else if ( wrappedColumnContributor is ChildLinkNodesColumn )
					{
						ChildLinkNodesColumn sourceChildLinkNodesColumn = (ChildLinkNodesColumn) wrappedColumnContributor;
						ChildLinkNodesColumn cloneChildLinkNodesColumn = cloneView.ChildLinkNodesColumn( sourceChildLinkNodesColumn.KeyKind );
						if ( cloneChildLinkNodesColumn == null )
						{
							cloneChildLinkNodesColumn = cloneView.InsertChildLinkNodesColumn( sourceChildLinkNodesColumn.KeyKind );
						}
						cloneChildLinkNodesColumn.Node.ApplyPropertyObjects( clonePropertyObjectsOfColumn( sourceChildLinkNodesColumn.Node, cloneWayVertex, transaction ), transaction );
						cloneColumn = cloneChildLinkNodesColumn.Column;
						info.MappingColumns.Add( sourceChildLinkNodesColumn.Column, cloneChildLinkNodesColumn.Column );
					}
					else if ( wrappedColumnContributor is UniqueChildMergedViewColumn )
					{
						UniqueChildMergedViewColumn sourceUniqueChildMergedViewColumn = (UniqueChildMergedViewColumn) wrappedColumnContributor;
						// A merged child column can be cloned only when its child view has a clone
						// in MappingViews; otherwise a warning is logged and the column is
						// skipped, so cloneColumn is not called.
						if ( info.MappingViews.ContainsKey( sourceUniqueChildMergedViewColumn.ChildView ) )
						{
							UniqueChildMergedViewColumn cloneUniqueChildMergedViewColumn = cloneView.BeingParentUniqueChildMergedViewColumn( info.MappingViews[ sourceUniqueChildMergedViewColumn.ChildView ] );
							if ( cloneUniqueChildMergedViewColumn == null )
							{
								cloneUniqueChildMergedViewColumn = cloneView.InsertBeingParentUniqueChildMergedViewColumn( info.MappingViews[ sourceUniqueChildMergedViewColumn.ChildView ] );
							}
							cloneUniqueChildMergedViewColumn.Node.ApplyPropertyObjects( sourceUniqueChildMergedViewColumn.Node.GetPropertyObjects( transaction ), transaction );
							cloneColumn = cloneUniqueChildMergedViewColumn.Column;
							info.MappingColumns.Add( sourceUniqueChildMergedViewColumn.Column, cloneUniqueChildMergedViewColumn.Column );
						}
						else
						{
							Log.Warning( "Could not clone the UniqueChildMergedViewColumn " + sourceUniqueChildMergedViewColumn + " because the cloned ChildView " + sourceUniqueChildMergedViewColumn.ChildView + " was not found." );
						}
					}
					else
					{
						throw new NotImplementedException( "Unhandled type of Column Contributor" );
					}
					if ( cloneColumn != null )
					{
						WayModifier.cloneColumn( sourceColumn, cloneColumn );
					}
				}
				foreach ( ViewConditionalNodeIcon sourceViewConditionalNodeIcon in sourceView.ViewConditionalNodeIcons )
				{
					// Conditional icons and label styles are matched by EvaluationOrder, created
					// when missing, then given all source properties.
					ViewConditionalNodeIcon cloneViewConditionalNodeIcon = cloneView.ViewConditionalNodeIcon( sourceViewConditionalNodeIcon.EvaluationOrder );
					if ( cloneViewConditionalNodeIcon == null )
					{
						cloneViewConditionalNodeIcon = cloneView.InsertViewConditionalNodeIcon( sourceViewConditionalNodeIcon.Icon );
					}
					cloneViewConditionalNodeIcon.Node.ApplyPropertyObjects( sourceViewConditionalNodeIcon.Node.GetPropertyObjects( transaction ), transaction );
				}
				foreach ( ViewConditionalNodeLabelStyle sourceViewConditionalNodeLabelStyle in sourceView.ViewConditionalNodeLabelStyles )
				{
					ViewConditionalNodeLabelStyle cloneViewConditionalNodeLabelStyle = cloneView.ViewConditionalNodeLabelStyle( sourceViewConditionalNodeLabelStyle.EvaluationOrder );
					if ( cloneViewConditionalNodeLabelStyle == null )
					{
						cloneViewConditionalNodeLabelStyle = cloneView.InsertViewConditionalNodeLabelStyle();
					}
					cloneViewConditionalNodeLabelStyle.Node.ApplyPropertyObjects( sourceViewConditionalNodeLabelStyle.Node.GetPropertyObjects( transaction ), transaction );
				}
				foreach ( ConfiguredView sourceconfiguredView in sourceView.ConfiguredViews )
				{
					ConfiguredView cloneconfiguredView = cloneView.ConfiguredView( sourceconfiguredView.Config );
					if ( cloneconfiguredView == null )
					{
						cloneconfiguredView = cloneView.InsertConfiguredView( sourceconfiguredView.Config );
					}
					cloneconfiguredView.Node.ApplyPropertyObjects( sourceconfiguredView.Node.GetPropertyObjects( transaction ), transaction );
					// Existing configured columns are deleted first so repeated cloning does not
					// accumulate them.
					cloneconfiguredView.ConfiguredColumns.Delete();
					foreach ( ConfiguredColumn sourceconfiguredColumn in sourceconfiguredView.ConfiguredColumns )
					{
						// Each clone is inserted with the source's property values, so its
						// references still point at source columns; the loop at 1222 redirects
						// them.
						Node cloneconfiguredColumnNode = cloneconfiguredView.Node.InsertChild( info.RoleNode, (WritableNodeSet.TreeKind) sourceconfiguredColumn.Node.Kind, sourceconfiguredColumn.CreationOrder, false, sourceconfiguredColumn.Node.GetPropertyObjects( transaction ) );
						ConfiguredColumn cloneconfiguredColumn = sourceWayVertex.TypedRuleSet.ConfiguredColumn( cloneconfiguredColumnNode );
						cloneConfigColumnBySourceConfigColumn.Add( sourceconfiguredColumn, cloneconfiguredColumn );
					}


					// Second pass over all clones, so a reference to a configured column that
					// appears later in the list can also be resolved.
					foreach ( ConfiguredColumn cloneconfiguredColumn in cloneConfigColumnBySourceConfigColumn.Values )
					{
						ConfiguredColumn clonedConfiguredColumn = cloneconfiguredColumn;
						if ( clonedConfiguredColumn is BasicColumn )
						{
							// A basic column whose column has no clone in MappingColumns is left
							// as inserted.
							if ( !info.MappingColumns.ContainsKey( ( (BasicColumn) clonedConfiguredColumn ).Column ) )
							{
								continue;
							}

							BasicColumn firstDisplayedColumn = (BasicColumn) clonedConfiguredColumn;
							firstDisplayedColumn.Column = info.MappingColumns[ ( (BasicColumn) clonedConfiguredColumn ).Column ];
							if ( firstDisplayedColumn.PreviousDisplayedColumn != null )
							{
								firstDisplayedColumn.PreviousDisplayedColumn = (DisplayedColumn) cloneConfigColumnBySourceConfigColumn[ firstDisplayedColumn.PreviousDisplayedColumn ];
							}
						}
						else if ( clonedConfiguredColumn is HidingColumn )
						{
							HidingColumn hidingColumn = (HidingColumn) clonedConfiguredColumn;
							// Hiding and modifying columns are redirected to the clones of the
							// configured columns they refer to.
							hidingColumn.HiddenDisplayedColumn = (DisplayedColumn) cloneConfigColumnBySourceConfigColumn[ hidingColumn.HiddenDisplayedColumn ];
						}
						else if ( clonedConfiguredColumn is ModifyingColumn )
						{
							ModifyingColumn modifyingColumn = (ModifyingColumn) clonedConfiguredColumn;
							modifyingColumn.ModifiedConfiguredColumn = (ConfiguredColumn) (DisplayedColumn) cloneConfigColumnBySourceConfigColumn[ modifyingColumn.ModifiedConfiguredColumn ];
							if ( modifyingColumn.PreviousDisplayedColumn != null )
							{
								modifyingColumn.PreviousDisplayedColumn = (DisplayedColumn) cloneConfigColumnBySourceConfigColumn[ modifyingColumn.PreviousDisplayedColumn ];
							}
						}
						else
						{
							// Configured column types other than basic, hiding and modifying
							// throw.
							throw new NotImplementedException( "Unhandled type of ConfiguredColumn" );
						}
					}

					// Filterings and sortings of the clone are cleared and recopied by name from
					// the source configured view.
					cloneconfiguredView.NodeFilterings.Delete();
					foreach ( NodeFiltering sourceconfiguredNodeFiltering in sourceconfiguredView.NodeFilterings )
					{
						cloneconfiguredView.Node.InsertChild( info.RoleNode, (WritableNodeSet.TreeKind) sourceconfiguredNodeFiltering.Node.Kind, sourceconfiguredNodeFiltering.Name, false, sourceconfiguredNodeFiltering.Node.GetPropertyObjects( transaction ) );
					}
					cloneconfiguredView.NodeSortings.Delete();
					foreach ( NodeSorting sourceconfiguredNodeSorting in sourceconfiguredView.NodeSortings )
					{
						cloneconfiguredView.Node.InsertChild( info.RoleNode, (WritableNodeSet.TreeKind) sourceconfiguredNodeSorting.Node.Kind, sourceconfiguredNodeSorting.Name, false, sourceconfiguredNodeSorting.Node.GetPropertyObjects( transaction ) );
					}
				}
			}
			foreach ( TypedRuleSet.Edge sourceEdge in sourceWayVertex.NextEdges )
			{
				if ( sourceEdge.NextVertex is GuiVertex )
				{
					continue;
				}
				WayVertex sourceNextWayVertex = (WayVertex) sourceEdge.NextVertex;
				// This lookup relies on cloneWays having mapped every non-GUI next vertex, which
				// is why cloneViews runs after it.
				WayVertex cloneNextWayVertex = (WayVertex) info.MappingVertices[ sourceNextWayVertex ];
				cloneViews( sourceNextWayVertex, cloneNextWayVertex, info, transaction );
			}
		}

		/// <summary>
		/// Copies rank, headers, names, display settings and text styles from one column to
		/// another; the clone's label and content text-style lists are emptied first and rebuilt
		/// with the source's styles and conditions.
		/// </summary>
		private static void cloneColumn( TypedRuleSet.Column sourceColumn, TypedRuleSet.Column cloneColumn )
		{
			cloneColumn.Rank = sourceColumn.Rank;
			cloneColumn.AlternativeHeader = sourceColumn.AlternativeHeader;
			cloneColumn.AlternativeName = sourceColumn.AlternativeName;
			cloneColumn.Displayed = sourceColumn.Displayed;
			cloneColumn.DisplayingCondition = sourceColumn.DisplayingCondition;
			cloneColumn.TextAlignment = sourceColumn.TextAlignment;
			cloneColumn.TextStyle = sourceColumn.TextStyle;
			cloneColumn.UsedForHeaderAndNameTextAlignment = sourceColumn.UsedForHeaderAndNameTextAlignment;
			cloneColumn.UsedForHeaderAndNameTextStyle = sourceColumn.UsedForHeaderAndNameTextStyle;
			cloneColumn.LabelColumnTextStyles.Delete();
			cloneColumn.ContentColumnTextStyles.Delete();
			foreach ( LabelColumnTextStyle srcLCTS in sourceColumn.LabelColumnTextStyles )
			{
				LabelColumnTextStyle cloneLCTS = cloneColumn.InsertLabelColumnTextStyle( srcLCTS.TextStyle );
				cloneLCTS.Condition = srcLCTS.Condition;
			}
			foreach ( ContentColumnTextStyle srcCCTS in sourceColumn.ContentColumnTextStyles )
			{
				ContentColumnTextStyle cloneCCTS = cloneColumn.InsertContentColumnTextStyle( srcCCTS.TextStyle );
				cloneCCTS.Condition = srcCCTS.Condition;
			}
		}

		/// <summary>
		/// Shared state of one clone operation: the two root paths and starting point codes used to
		/// derive clone paths, the role node, and the source-to-clone mappings. Being a struct it
		/// is copied when passed, but the dictionaries are reference types, so every copy writes
		/// into the same mappings.
		/// </summary>
		private struct CloneWaysInfo
		{
			public readonly HeapNode RoleNode;
			public readonly string SourcePath;
			public readonly string ClonePath;
			public readonly string SourceStartPoint;
			public readonly string CloneStartPoint;
			public readonly Dictionary<Vertex, Vertex> MappingVertices;
			public readonly Dictionary<TypedRuleSet.Edge, TypedRuleSet.Edge> MappingEdges;
			public readonly Dictionary<View, View> MappingViews;
			public readonly Dictionary<TypedRuleSet.Column, TypedRuleSet.Column> MappingColumns;
			public CloneWaysInfo( WayVertex sourceWayVertex, WayVertex cloneWayVertex, HeapNode roleNode )
			{
				SourcePath = sourceWayVertex.Path;
				ClonePath = cloneWayVertex.Path;
				// Both root vertices must have a starting point kind, since their codes are read
				// here.
				SourceStartPoint = sourceWayVertex.StartingPointKind.Code;
				CloneStartPoint = cloneWayVertex.StartingPointKind.Code;
				RoleNode = roleNode;
				MappingVertices = new Dictionary<Vertex, Vertex>();
				MappingEdges = new Dictionary<TypedRuleSet.Edge, TypedRuleSet.Edge>();
				MappingViews = new Dictionary<View, View>();
				MappingColumns = new Dictionary<TypedRuleSet.Column, TypedRuleSet.Column>();
			}
			/// <summary>
			/// Chooses the way vertex a cloned GUI vertex should reference. With the same starting
			/// point on both sides the source reference is kept, and a reference inside the cloned
			/// subtree uses its clone. Otherwise a way vertex of the GUI vertex's kind under the
			/// clone's starting point is searched: a favourite wrapping one is returned at once,
			/// else the first match, with a warning when several match, or null when none does.
			/// </summary>
			public WayVertex FindCloneReferenceWayVertex( GuiVertex sourceGuiVertex )
			{
				if ( CloneStartPoint == SourceStartPoint )
				{
					return sourceGuiVertex.ReferencedWayVertex;
				}
				else if ( MappingVertices.ContainsKey( sourceGuiVertex.ReferencedWayVertex ) )
				{
					return (WayVertex) MappingVertices[ sourceGuiVertex.ReferencedWayVertex ];
				}
				else
				{
					List<WayVertex> matchingWayVertices = new List<WayVertex>();
					foreach ( WayVertex potentialRefWayVertex in sourceGuiVertex.Kind.WayVertices )
					{
						if ( potentialRefWayVertex.StartingPointKind.Code == CloneStartPoint )
						{
							if ( potentialRefWayVertex.FavoriteWrappingWayVertex )
							{
								return potentialRefWayVertex;
							}
							else
							{
								matchingWayVertices.Add( potentialRefWayVertex );
							}
						}
					}
					if ( matchingWayVertices.Count > 0 )
					{
						if ( matchingWayVertices.Count > 1 )
						{
							Log.Warning( matchingWayVertices.Count + " matching Reference Way Vertices found to clone the Gui Vertex " + sourceGuiVertex.Path + " in the role " + CloneStartPoint + "." + Environment.NewLine + "The Way Vertex '" + matchingWayVertices[ 0 ].Path + "' was arbitrarily chosen among them." );
						}
						return matchingWayVertices[ 0 ];
					}
					else
					{
						return null;
					}
				}
			}
		}

		/// <summary>
		/// Walks the source graph from sourceVertex and recreates its GUI vertices and edges under
		/// the clone. An edge to a GUI vertex is skipped when already in MappingEdges. Otherwise
		/// the GUI vertex is reused or created against a reference way vertex, its four display
		/// flags are copied, and the edge, typed-edge and huge-edge properties follow. Edges to
		/// mapped way vertices are descended into, and unmapped ones are skipped.
		/// </summary>
		private static void cloneGuiWays( Vertex sourceVertex, Vertex cloneVertex, CloneWaysInfo info, BaseTransaction transaction )
		{
			foreach ( TypedRuleSet.Edge sourceEdge in sourceVertex.NextEdges )
			{
				Vertex sourceNextVertex = sourceEdge.NextVertex;
				Vertex cloneNextVertex = null;
				if ( sourceEdge.NextVertex is GuiVertex )
				{
					if ( info.MappingEdges.ContainsKey( sourceEdge ) )
					{
						// An edge already cloned is skipped together with the recursion below it.
						continue;
					}
					GuiVertex sourceGuiVertex = (GuiVertex) sourceEdge.NextVertex;
					GuiVertex cloneGuiVertex;
					if ( info.MappingVertices.ContainsKey( sourceNextVertex ) )
					{
						cloneGuiVertex = (GuiVertex) info.MappingVertices[ sourceEdge.NextVertex ];
					}
					else
					{
						string guiVertexPath = findCloneWayPath( sourceNextVertex.Kind, sourceNextVertex.Path, info );
						WayVertex referenceWayVertex = info.FindCloneReferenceWayVertex( sourceGuiVertex );
						// Without a suitable reference way vertex the GUI vertex is not cloned; a
						// warning is logged and its branch is skipped.
						if ( referenceWayVertex == null )
						{
							Log.Warning( "Could not clone the GuiVertex " + sourceGuiVertex.Path + " because no matching Reference Way Vertex was found." );
							continue;
						}
						cloneGuiVertex = sourceNextVertex.Kind.InsertGuiVertex( guiVertexPath, referenceWayVertex );
						cloneGuiVertex.FollowNextReferenceEdges = sourceGuiVertex.FollowNextReferenceEdges;
						cloneGuiVertex.UseIconInTreeView = sourceGuiVertex.UseIconInTreeView;
						cloneGuiVertex.UseLabelInTreeView = sourceGuiVertex.UseLabelInTreeView;
						cloneGuiVertex.VertexIsReadonly = sourceGuiVertex.VertexIsReadonly;
						info.MappingVertices.Add( sourceNextVertex, cloneGuiVertex );
					}
					cloneNextVertex = cloneGuiVertex;
					TypedRuleSet.Edge cloneEdge = cloneVertex.InsertNextEdge( cloneGuiVertex, sourceEdge.Version );
					info.MappingEdges.Add( sourceEdge, cloneEdge );
					if ( sourceEdge.TypedEdge != null )
					{
						cloneEdge.TypedEdge.Node.ApplyPropertyObjects( sourceEdge.TypedEdge.Node.GetPropertyObjects( transaction ), transaction );
					}
					if ( cloneEdge.HugeEdge != null )
					{
						cloneEdge.HugeEdge.Delete();
					}
					if ( sourceEdge.HugeEdge != null )
					{
						cloneEdge.Node.InsertChild( (WritableNodeSet.OnlyKind) sourceEdge.HugeEdge.Node.Kind, false, sourceEdge.HugeEdge.Node.GetPropertyObjects( transaction ) );
						cloneEdge.HugeEdge.Node.ApplyPropertyObjects( sourceEdge.HugeEdge.Node.GetPropertyObjects( transaction ), transaction );
					}
				}
				else if ( info.MappingVertices.ContainsKey( sourceNextVertex ) )
				{
					cloneNextVertex = info.MappingVertices[ sourceNextVertex ];
				}
				else
				{
					continue;
				}
				cloneGuiWays( sourceNextVertex, cloneNextVertex, info, transaction );
			}
		}

		/// <summary>
		/// Last pass: for every edge cloned by cloneWays or cloneGuiWays, copies rank, hiding flags
		/// and sort getter, and replaces the version with one not used by sibling edges toward the
		/// same kind.
		/// </summary>
		private static void cloneEdges( CloneWaysInfo info, BaseTransaction transaction )
		{
			foreach ( TypedRuleSet.Edge sourceEdge in info.MappingEdges.Keys )
			{
				TypedRuleSet.Edge cloneEdge = info.MappingEdges[ sourceEdge ];
				cloneEdge.Rank = sourceEdge.Rank;
				cloneEdge.IsNextVertexHidden = sourceEdge.IsNextVertexHidden;
				cloneEdge.AreAllTheNextVerticesHidden = sourceEdge.AreAllTheNextVerticesHidden;
				cloneEdge.SortByDataTypeGetter = sourceEdge.SortByDataTypeGetter;
				cloneEdge.Version = findOriginalEdgeVersion( cloneEdge, sourceEdge.Version );
			}
		}

		/// <summary>
		/// Collects the versions of the other next edges of the same previous vertex that lead to
		/// the same kind (the edge itself is excluded by Guid), then appends suffixes until the
		/// version is free. Starting from "v" with "v" taken it tries "v_cloned", then
		/// "v_cloned_1", then "v_cloned_2", and so on.
		/// </summary>
		private static string findOriginalEdgeVersion( TypedRuleSet.Edge rsEdge, string version )
		{
			Kind linkedKind = rsEdge.NextVertex.Kind;
			IndexedCollection<string> existingVersion = new IndexedCollection<string>();
			foreach ( TypedRuleSet.Edge edge in rsEdge.PreviousVertex.NextEdges )
			{
				if ( edge.Guid == rsEdge.Guid )
				{
					continue;
				}
				if ( object.Equals( edge.NextVertex.Kind, linkedKind ) )
				{
					existingVersion.Add( edge.Version );
				}
			}
			string newVersion = version;
			string suffix = "_cloned";
			int n = 1;
			while ( existingVersion.Contains( newVersion ) )
			{
				newVersion = version + suffix;
				suffix = "_cloned_" + n;
				n++;
			}
			return newVersion;
		}

		/// <summary>
		/// Derives a clone path from a source path: the source root path prefix is replaced by the
		/// clone root path, else the source starting point code by the clone's, else ".Cloned" is
		/// appended. Then ".1", ".2"... are added until the kind has no vertex with that path. With
		/// roots Sales.Order and Support.Order, "Sales.Order.Line" becomes "Support.Order.Line", or
		/// "Support.Order.Line.1" when that is taken.
		/// </summary>
		private static string findCloneWayPath( Kind rsKind, string sourcePath, CloneWaysInfo info )
		{
			string candidatePath = sourcePath;
			if ( candidatePath.StartsWith( info.SourcePath ) )
			{
				candidatePath = info.ClonePath + candidatePath.Substring( info.SourcePath.Length );
			}
			else if ( candidatePath.StartsWith( info.SourceStartPoint ) )
			{
				candidatePath = info.CloneStartPoint + candidatePath.Substring( info.SourceStartPoint.Length );
			}
			else
			{
				candidatePath += ".Cloned";
			}
			string clonedPath = candidatePath;
			int n = 1;
			while ( rsKind.Vertex( clonedPath ) != null )
			{
				clonedPath = candidatePath + "." + n;
				n++;
			}
			return clonedPath;
		}

		/// <summary>
		/// Removes the ways below each direct next vertex, giving each call its own empty visited
		/// list.
		/// </summary>
		private void Vertex_AfterUpdateRemoveChildrenWays( Vertex vertex, string[] parameters, EventContextArgs advancedDetails )
		{
			foreach ( Vertex child in vertex.NextEdges.NextVertices )
			{
				wayBuilder.RemoveWays( vertex, child, new List<Vertex>() );
			}
		}

		/// <summary>
		/// Copies a column's property objects for the clone. A StateNode whose state has version
		/// "Wrapping" and state kind code "WayVertex" is redirected to the first way vertex of the
		/// same kind under the clone's starting point kind. When no such vertex exists, or the
		/// state node has no node, that property object is dropped. All other property objects are
		/// kept unchanged.
		/// </summary>
		private static PropertyObject[] clonePropertyObjectsOfColumn( Node sourceNode, WayVertex cloneWayVertex, BaseTransaction transaction )
		{
			List<PropertyObject> po = new List<PropertyObject>();
			foreach ( PropertyObject pobj in sourceNode.GetPropertyObjects( transaction ) )
			{
				if ( pobj is StateNode )
				{
					StateNode sobj = (StateNode) pobj;
					if ( ( sobj.State.Version( transaction ) == "Wrapping" ) && ( sobj.State.StateKind.Code == "WayVertex" ) )
					{
						if ( sobj.Node != null )
						{
							Kind startingPointKind = cloneWayVertex.StartingPointKind;
							foreach ( WayVertex wayVertex in cloneWayVertex.TypedRuleSet.WayVertex( sobj.Node ).Kind.WayVertices )
							{
								if ( object.Equals( wayVertex.StartingPointKind, startingPointKind ) )
								{
									po.Add( new StateNode( sobj.State, wayVertex.Node ) );
									break;
								}
							}
						}
						continue;
					}
				}
				po.Add( pobj );
			}
			return po.ToArray();
		}

		/// <summary>
		/// For a Root-kind way vertex, creates in one buffer the printing chain Root -&gt; Config
		/// -&gt; Kind -&gt; Printing, with paths suffixed by the starting point code and with
		/// locked heap and tree edges. For any other way vertex it finds a parent kind from the
		/// kind's shape, builds a way to it and repeats from the new vertex, so the chain grows one
		/// parent at a time until a Root-kind vertex is reached. No parent kind means nothing is
		/// built.
		/// </summary>
		private void WayVertex_AfterUpdateCreatePrintingWays( WayVertex wayVertex, string[] parameters, EventContextArgs advancedDetails )
		{
			if ( wayVertex.Kind.Code == "Root" )
			{
				using ( TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer( advancedDetails.TypedRuleSet ) )
				{
					string startingPointKindCode = wayVertex.StartingPointKind.Code;

					// The three kinds are looked up by code in the Config part of the rule set
					// root.
					Kind configKind = ruleSet.Root.Config.Kind( "Config" );
					Kind kindKind = ruleSet.Root.Config.Kind( "Kind" );
					Kind printingKind = ruleSet.Root.Config.Kind( "Printing" );

					// Paths carry the starting point code, e.g. "Root.Config_Printing_Sales", so
					// each starting point gets its own printing vertices.
					WayVertex printingConfigWayVertex = configKind.InsertWayVertex( "Root.Config_Printing_" + startingPointKindCode );
					WayVertex printingKindWayVertex = kindKind.InsertWayVertex( "Root.Config.Kind_Printing_" + startingPointKindCode );
					WayVertex printingPrintingWayVertex = printingKind.InsertWayVertex( "Root.Config.Kind.Printing_Printing_" + startingPointKindCode );
					TypedRuleSet.Edge edgePrintingConfig = wayVertex.InsertNextEdge( printingConfigWayVertex, "" );
					TypedRuleSet.Edge edgeConfigKind = printingConfigWayVertex.InsertNextEdge( printingKindWayVertex, "" );
					TypedRuleSet.Edge edgeKindPrinting = printingKindWayVertex.InsertNextEdge( printingPrintingWayVertex, "" );
					// The Root -> Config edge gets a forward heap edge that allows neither
					// inserting nor deleting.
					ForwardHeapEdge forwardHeap = edgePrintingConfig.InsertForwardHeapEdge();
					forwardHeap.AllowDelete = false;
					forwardHeap.AllowInsert = false;
					ForwardTreeEdge forwardTree = edgeConfigKind.InsertForwardTreeEdge();
					forwardTree.AllowDelete = false;
					forwardTree.AllowInsert = false;
					// The Config -> Kind tree edge is locked and carries a filtering condition, an
					// alternative grouping icon and a label; the Kind -> Printing edge gets a tree
					// edge with default settings.
					forwardTree.FilteringCondition = "candidateKind.IsApplicationKind && !candidateKind.IsRuleSetKind";
					forwardTree.AlternativeGroupingNodeIcon = advancedDetails.TypedRuleSet.Icon( "Printing" );
					forwardTree.AlternativeGroupingNodeLabel = "\"Printing Manager\"";
					edgeKindPrinting.InsertForwardTreeEdge();

					// The buffered changes are sent together before the buffer is disposed.
					typedRuleSetBuffer.Send();
				}
			}
			else
			{
				Kind parentKind = null;
				if ( wayVertex.Kind is TypedRuleSet.TreeKind )
				{
					parentKind = ( (TypedRuleSet.TreeKind) wayVertex.Kind ).ParentKind;
				}
				else if ( wayVertex.Kind is TypedRuleSet.OnlyKind )
				{
					parentKind = ( (TypedRuleSet.OnlyKind) wayVertex.Kind ).ParentKind;
				}
				else if ( wayVertex.Kind is LinkKind )
				{
					if ( ( (LinkKind) wayVertex.Kind ).KeyParentKinds.Count > 0 )
					{
						// For a link kind the first key parent kind is taken; with none,
						// parentKind stays null and the chain stops here.
						parentKind = new List<Kind>( ( (LinkKind) wayVertex.Kind ).KeyParentKinds )[ 0 ];
					}
				}
				else if ( wayVertex.Kind is HeapKind )
				{
					if ( ( (BaseHeapKind) wayVertex.Kind ).ContributionLinks.Count > 0 )
					{
						// For a heap kind the first Kind contributor of its contribution links is
						// taken as parent.
						parentKind = new List<Kind>( ( (BaseHeapKind) wayVertex.Kind ).ContributionLinks.ContributorDsetaClasses.KindsContributors )[ 0 ];
					}
				}
				else
				{
					// Kinds of any other shape throw.
					throw new NotImplementedException( "Unknown type of kind" );
				}

				if ( parentKind != null )
				{
					using ( TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer( advancedDetails.TypedRuleSet ) )
					{
						WayVertex parentVertex = (WayVertex) buildNewWay( wayVertex, parentKind ).NextVertex;
						WayVertex_AfterUpdateCreatePrintingWays( parentVertex, parameters, advancedDetails );
						typedRuleSetBuffer.Send();
					}
				}
			}
		}

        /// <summary>
        /// Mirrors the outgoing structure of the GUI vertex's referenced way vertex under the GUI
        /// vertex itself; without a referenced way vertex nothing happens.
        /// </summary>
        void GuiVertex_AfterUpdateDuplicateNextReferenceEdges(GuiVertex guiVertex, string[] parameters, EventContextArgs advancedDetails)
        {
            if (guiVertex.ReferencedWayVertex != null)
            {
                duplicateNextEdges(guiVertex.ReferencedWayVertex, guiVertex, new List<Vertex>());
            }
        }

        /// <summary>
        /// Recursive step of the mirroring. Each next way vertex of the reference gets a new
        /// GuiVertex referencing it, with path "&lt;path&gt;_GUI", or "_GUI_1", "_GUI_2"... when
        /// taken, and FollowNextReferenceEdges off. It is linked after guiVertex and then mirrored
        /// in turn. Next GUI vertices are linked directly with version "Duplicated". The visited
        /// list stops a reference vertex from being mirrored twice and ends cycles.
        /// </summary>
        private void duplicateNextEdges(Vertex referenceVertex, GuiVertex guiVertex, List<Vertex> visited)
		{
            if (visited.Contains(referenceVertex))
            {
                return;
            }
            visited.Add(referenceVertex);
            foreach (TypedRuleSet.Edge referenceEdge in referenceVertex.NextEdges)
            {
                Vertex referenceNextVertex = referenceEdge.NextVertex;
                if (referenceNextVertex is WayVertex)
                {
                    string guiPath = referenceNextVertex.Path + "_GUI";
                    int n = 1;
                    while (referenceNextVertex.Kind.GuiVertex(guiPath) != null)
                    {
                        guiPath = referenceNextVertex.Path + "_GUI_" + n;
                        n++;
                    }
                    GuiVertex guiNextVertex = referenceNextVertex.Kind.InsertGuiVertex(guiPath, (WayVertex)referenceNextVertex);
                    guiNextVertex.FollowNextReferenceEdges = false;
                    guiVertex.InsertNextEdge(guiNextVertex, "");
                    // The chosen path is assigned again after the edge insert, since inserting an
                    // edge can rewrite the next vertex's path (see Edge_AfterInsert).
                    guiNextVertex.Path = guiPath;

                    duplicateNextEdges(referenceNextVertex, guiNextVertex, visited);
                }
                else if (referenceNextVertex is GuiVertex)
                {
                    guiVertex.InsertNextEdge(referenceNextVertex, "Duplicated");
                }
            }
		}

		/// <summary>
		/// A read-only value of true turns editing off and false turns it on; a null value leaves
		/// all rights unchanged.
		/// </summary>
		void Vertex_AfterUpdateVertexAsReadonly( Vertex vertex, EventContextArgs advancedDetails )
		{
			if ( vertex.VertexIsReadonly.HasValue )
			{
				setRights( vertex, !vertex.VertexIsReadonly.Value );
			}
		}

		/// <summary>
		/// Applies one edit mode to a vertex: the insert and delete rights of its incoming forward
		/// edges, AllowUpdate of the property columns of its views when it is a way vertex, and
		/// AllowUpdate of the key columns of its tree views when it is a tree way vertex.
		/// </summary>
		private static void setRights( Vertex vertex, bool editMode )
		{
			foreach ( ForwardEdge forwardEdge in vertex.PreviousEdges.ForwardEdges )
			{
				forwardEdge.AllowDelete = editMode;
				forwardEdge.AllowInsert = editMode;
			}
			if ( vertex is WayVertex )
			{
				WayVertex wayVertex = (WayVertex) vertex;
				foreach ( PropertyColumn pc in wayVertex.Views.PropertyColumns )
				{
					pc.AllowUpdate = editMode;
				}
				if ( wayVertex is TreeWayVertex )
				{
					TreeWayVertex treeWayVertex = (TreeWayVertex) wayVertex;
					foreach ( TreeView tv in treeWayVertex.TreeViews )
					{
						if ( tv.TreeKeyColumn != null )
						{
							tv.TreeKeyColumn.AllowUpdate = editMode;
						}
					}
				}
			}
		}

		/// <summary>
		/// Only edges toward way vertices are handled. A newly inserted edge gets the default
		/// version from WayProcessor; a later version change that WayProcessor finds ambiguous
		/// throws with the version, both kind names and the edge node.
		/// </summary>
		void Edge_AfterUpdateVersion( TypedRuleSet.Edge edge, EventContextArgs advancedDetails )
		{
			BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;
			if ( edge.NextVertex is WayVertex )
			{
				if ( advancedDetails.NodeSetEventArgs.IsInserted )
				{
					WayProcessor.SetDefaultVersion( edge, advancedDetails.NodeSetEventArgs.RoleNode, transaction );
				}
				else
				{
					if ( WayProcessor.HasAmbiguousVersion( edge, transaction ) )
					{
						throw new ApplicationErrorException( "InvalidEdgeVersion", edge.Version, edge.PreviousVertex.Kind.Name, edge.NextVertex.Kind.Name, edge.Node.Node_ );
					}
				}
			}
		}

		/// <summary>
		/// The finalizer path passes false, which releases nothing, because the events manager is a
		/// managed object handled only on the explicit Dispose path.
		/// </summary>
		~WayModifier()
		{
			Dispose( false );
		}

		/// <summary>
		/// Releases the event registrations and suppresses the finalizer, since nothing is left for
		/// it to do.
		/// </summary>
		public void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}

		/// <summary>
		/// Setting eventsManager to null after disposing it makes repeated Dispose calls harmless.
		/// </summary>
		private void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( eventsManager != null )
				{
					eventsManager.Dispose();
					eventsManager = null;
				}
			}
		}
	}
}
