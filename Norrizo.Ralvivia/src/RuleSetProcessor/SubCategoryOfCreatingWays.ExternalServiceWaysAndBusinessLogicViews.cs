/*
 * Builds part of a rule-set graph. The Ways region chains new vertices under an external-services
 * configuration category through tools.CreateWay. The Views region attaches views and columns to
 * business-logic vertices. Each way method stores its vertex in a field that later methods read as
 * a parent or for its Path, so they must run parent-first: BaseHeapKind, ContributionLink, its
 * DsetaClass and Kind GUI vertex, then ExternalService, ExternalFunction, SqlArgument and the two
 * SQL function kinds. Edge filters and labels are stored as expression text, not evaluated here,
 * and AppliArchitect_BusinessLogicViews is the only public method, running the view methods in a
 * fixed sequence.
 */
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
	partial class SubCategoryOfCreatingWays
	{
#region Ways

		/// <summary>
		/// Creates the BaseHeapKind way under the configuration category vertex, passing
		/// "SqlServiceInfo" as the last argument, then filters, labels and locks the edge leading
		/// into it.
		/// </summary>
		private void ExternalServices___BaseHeapKind()
		{
			// ConfigCategory.BaseHeapKind
			this.externalServices_BaseHeapKindVertex = this.tools.CreateWay(
				this.externalServices__ConfigCategoryVertex,
				this.ruleSet.Global.Kind.BaseHeapKind,
				this.externalServices__ConfigCategoryVertex.Path + ".BaseHeapKind",
				"SqlServiceInfo");

			// The category-to-BaseHeapKind edge is fetched through PreviousEdge; the cast throws
			// InvalidCastException if its TypedEdge is not a ForwardEdge.
			ForwardEdge edge = (ForwardEdge)this.externalServices_BaseHeapKindVertex.PreviousEdge(this.externalServices__ConfigCategoryVertex).TypedEdge;

			// Add the filtering condition
			edge.FilteringCondition = "candidateBaseHeapKind.Code == \"SqlServiceInfo\"";

			// The label is written in the same expression form as the filter, so the embedded
			// quotes make it a constant string rather than a member lookup.
			edge.AlternativeGroupingNodeLabel = "\"Contributors of SqlServiceInfo\"";
			edge.AlternativeGroupingNodeIcon = this.ruleSet.Global.Icon.RoleContributor;
			// Both edit flags are cleared only on this edge; the ContributionLink edge below
			// leaves them untouched.
			edge.AllowInsert = false;
			edge.AllowDelete = false;
		}

		/// <summary>
		/// Needs externalServices_BaseHeapKindVertex, set by ExternalServices___BaseHeapKind, as
		/// both parent and path prefix.
		/// </summary>
		private void ExternalServices____ContributionLink()
		{
			// BaseHeapKind.ContributionLink
			this.externalServices_ContributionLinkVertex = this.tools.CreateWay(
				this.externalServices_BaseHeapKindVertex,
				this.ruleSet.Global.Kind.ContributionLink,
				this.externalServices_BaseHeapKindVertex.Path + ".ContributionLink");

			// Same PreviousEdge lookup and cast as for BaseHeapKind, here on the
			// BaseHeapKind-to-ContributionLink edge.
			ForwardEdge edge = (ForwardEdge)this.externalServices_ContributionLinkVertex.PreviousEdge(this.externalServices_BaseHeapKindVertex).TypedEdge;

			edge.AlternativeGroupingNodeIcon = this.ruleSet.Global.Icon.Role;
			// Reuses the BaseHeapKind grouping label but pairs it with the Role icon instead of
			// RoleContributor; the filter below keeps a link only when its contributor class is an
			// application class and not a rule-set class.
			edge.AlternativeGroupingNodeLabel = "\"Contributors of SqlServiceInfo\"";

			// Add the filtering condition
			edge.FilteringCondition = "candidateContributionLink.ContributorDsetaClass.IsApplicationDsetaClass && !candidateContributionLink.ContributorDsetaClass.IsRuleSetDsetaClass";
		}

		/// <summary>
		/// Requires externalServices_ContributionLinkVertex to be set first, since it is the parent
		/// of the new vertex.
		/// </summary>
		private void ExternalServices____ContributionLinkDsetaClass()
		{
			// ExternalServices.ContributionLink.DsetaClass
			this.externalServices_ContributionLinkDsetaClassVertex = this.tools.CreateWay(
				this.externalServices_ContributionLinkVertex,
				this.ruleSet.Global.Kind.DsetaClass,
				this.externalServices_BaseHeapKindVertex.Path + ".DsetaClass");
		}

		/// <summary>
		/// Unlike the other ways, this vertex comes from InsertGuiVertex on the Kind kind and
		/// refers to externalServices_KindVertex; its path extends the DsetaClass vertex path.
		/// </summary>
		private void ExternalServices_ContributionLinkDsetaClassKindGui()
		{
			// Kind
			this.externalServices_ContributionLinkDsetaClassKindGuiVertex = this.ruleSet.Global.Kind.Kind.InsertGuiVertex(
				this.externalServices_ContributionLinkDsetaClassVertex.Path + ".Kind",
				this.externalServices_KindVertex);
		}

		/// <summary>
		/// Starts a second chain beside BaseHeapKind, again directly under the configuration
		/// category, with an empty final argument where BaseHeapKind passed "SqlServiceInfo".
		/// </summary>
		private void ExternalServices___ExternalService()
		{
			// ExternalServices.ExternalService
			this.externalServices_ExternalServiceVertex = this.tools.CreateWay(
				this.externalServices__ConfigCategoryVertex,
				this.ruleSet.Global.Kind.ExternalService,
				this.externalServices_SubCategoryVertex.Path + ".ExternalService", "");
		}

		/// <summary>
		/// The stored ExternalFunction vertex becomes the parent of SqlArgument and both SQL
		/// function kinds.
		/// </summary>
		private void ExternalServices____ExternalFunction()
		{
			// ExternalService.ExternalFunction
			this.externalServices_ExternalFunctionVertex = this.tools.CreateWay(
				this.externalServices_ExternalServiceVertex,
				this.ruleSet.Global.Kind.ExternalFunction,
				this.externalServices_ExternalServiceVertex.Path + ".ExternalFunction", "");
		}

		private void ExternalServices_____SqlArgument()
		{
			// ExternalFunction.SqlArgument
			this.externalServices_SqlArgumentVertex = this.tools.CreateWay(
				this.externalServices_ExternalFunctionVertex,
				this.ruleSet.Global.Kind.SqlArgument,
				this.externalServices_ExternalFunctionVertex.Path + ".SqlArgument", "");
		}

		/// <summary>
		/// Reads the SqlArgument vertex's Path, so ExternalServices_____SqlArgument must run before
		/// this and before SqlFunctionReader.
		/// </summary>
		private void ExternalServices_____SqlFunctionNonQuery()
		{
			// ExternalFunction.SqlFunctionNonQuery
			this.externalServices_SqlFunctionNonQueryVertex = this.tools.CreateWay(
				this.externalServices_ExternalFunctionVertex,
				this.ruleSet.Global.Kind.SqlFunctionNonQuery,
				this.externalServices_SqlArgumentVertex.Path + ".SqlFunctionNonQuery", "");
		}

		private void ExternalServices_____SqlFunctionReader()
		{
			// ExternalFunction.SqlFunctionReader
			this.externalServices_SqlFunctionReaderVertex = this.tools.CreateWay(
				this.externalServices_ExternalFunctionVertex,
				this.ruleSet.Global.Kind.SqlFunctionReader,
				this.externalServices_SqlArgumentVertex.Path + ".SqlFunctionReader", "");
		}

#endregion

#region Views

		/// <summary>
		/// Every view method reads vertex fields that must already be set; calls run as
		/// sub-category, kind and property views, then three incoming event views, then outgoing
		/// actions with their evaluators, then the related action and evaluator views.
		/// </summary>
		public void AppliArchitect_BusinessLogicViews()
		{
			this.BusinessLogic_SubCategoryView();
			this.BusinessLogic___KindView();
			this.BusinessLogic_____PropertyView();

			this.BusinessLogic__TimeBasedIncomingEventView();
			this.BusinessLogic__SystemIncomingEventView();
			this.BusinessLogic__UpdatingIncomingEventView();

			this.BusinessLogic______OutgoingActionView();
			this.BusinessLogic_______TypedNodeActionView();
			this.BusinessLogic_______PropertyEvaluatorView();
			this.BusinessLogic_______OneToOneEvaluatorView();
			this.BusinessLogic________OneToOneAttributeEvaluatorView();
			this.BusinessLogic________KeyKindEvaluatorView();
			this.BusinessLogic________TreeKeyEvaluatorView();

			this.BusinessLogic_RelatedOutgoingActionView();
			this.BusinessLogic__RelatedTypedNodeActionView();
			this.BusinessLogic__RelatedPropertyEvaluatorView();
			this.BusinessLogic___RelatedKeyKindEvaluatorView();
			this.BusinessLogic___TreeKeyEvaluatorView();
		}

		/// <summary>
		/// Uses View rather than InsertView for the Root kind, then adds five columns, one per
		/// Root_Init property.
		/// </summary>
		private void BusinessLogic_SubCategoryView()
		{
			// ArchitectureViewPoint.BusinessLogic.VirtualCategory
			TreeView view = (TreeView)this.businessLogic_SubCategoryVertex.View(this.ruleSet.Global.Kind.Root);

			PropertyColumn init = view.InsertPropertyColumn(this.ruleSet.Global.Property.Root_Init);
			PropertyColumn initBusinessLogic = view.InsertPropertyColumn(this.ruleSet.Global.Property.Root_InitBusinessLogic);
			PropertyColumn initExpressions = view.InsertPropertyColumn(this.ruleSet.Global.Property.Root_InitExpressions);
			PropertyColumn initIcons = view.InsertPropertyColumn(this.ruleSet.Global.Property.Root_InitIcons);
			PropertyColumn initWays = view.InsertPropertyColumn(this.ruleSet.Global.Property.Root_InitWays);
		}

		private void BusinessLogic___KindView()
		{
			// ArchitectureViewPoint.BusinessLogic.VirtualCategory.Kind
			View view = this.businessLogic_KindVertex.InsertView(this.ruleSet.Global.Kind.Kind);
			// Labels are expressions over the source node, so a kind whose Code is "Order" is
			// shown as "Order (Incoming Events)".
			view.AlternativeNodeLabel = "sourceKind.Code + \" (Incoming Events)\"";
		}

		/// <summary>
		/// The view kind comes from the vertex's own Kind rather than a fixed rule-set kind.
		/// </summary>
		private void BusinessLogic_____PropertyView()
		{
			// ArchitectureViewPoint.BusinessLogic.VirtualCategory.Property
			TreeView view = (TreeView)this.businessLogic_PropertyVertex.InsertView(this.businessLogic_PropertyVertex.Kind);
			view.AlternativeNodeLabel = "sourceProperty.Code + \" (Property Updating Incoming Event)\"";

			// The name column is read-only, and both its column name and header become "Property".
			PropertyColumn propertyName = view.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Name);
			propertyName.AllowUpdate = false;
			propertyName.Column.AlternativeName = "Property";
			propertyName.Column.AlternativeHeader = "Property";

			PropertyColumn on_Insert = view.InsertPropertyColumn(this.ruleSet.Global.Property.Property_TriggeredOnInsert);
		}

		/// <summary>
		/// One grid carries properties from several event families: description and send flag, a
		/// calendar date-time, cyclical start and end, a period, and a weekly time with seven
		/// weekday flags.
		/// </summary>
		private void BusinessLogic__TimeBasedIncomingEventView()
		{
			// ArchitectureViewPoint.BusinessLogic.TimeBasedIncomingEvent
			TreeView view = (TreeView)this.businessLogic_TimeBasedIncomingEventVertex.InsertView(this.ruleSet.Global.Kind.TimeBasedIncomingEvent);

			// A tree key column is inserted ahead of the property columns, as in the system event
			// view.
			TreeKeyColumn treeKey = view.InsertTreeKeyColumn();

			PropertyColumn description = view.InsertPropertyColumn(this.ruleSet.Global.Property.TimeBasedIncomingEvent_Description);
			PropertyColumn send = view.InsertPropertyColumn(this.ruleSet.Global.Property.TimeBasedIncomingEvent_Send);


			PropertyColumn dateTime = view.InsertPropertyColumn(this.ruleSet.Global.Property.CalendarIncomingEvent_DateTime);

			PropertyColumn startsOn = view.InsertPropertyColumn(this.ruleSet.Global.Property.CyclicalIncomingEvent_StartsOn);
			PropertyColumn endsOn = view.InsertPropertyColumn(this.ruleSet.Global.Property.CyclicalIncomingEvent_EndsOn);


			PropertyColumn period = view.InsertPropertyColumn(this.ruleSet.Global.Property.PeriodBasedIncomingEvent_Period);

			PropertyColumn time = view.InsertPropertyColumn(this.ruleSet.Global.Property.WeekBasedIncomingEvent_Time);

			PropertyColumn monday = view.InsertPropertyColumn(this.ruleSet.Global.Property.WeekBasedIncomingEvent_Monday);
			PropertyColumn tuesday = view.InsertPropertyColumn(this.ruleSet.Global.Property.WeekBasedIncomingEvent_Tuesday);
			PropertyColumn wednesday = view.InsertPropertyColumn(this.ruleSet.Global.Property.WeekBasedIncomingEvent_Wednesday);
			PropertyColumn thursday = view.InsertPropertyColumn(this.ruleSet.Global.Property.WeekBasedIncomingEvent_Thursday);
			PropertyColumn friday = view.InsertPropertyColumn(this.ruleSet.Global.Property.WeekBasedIncomingEvent_Friday);
			PropertyColumn saturday = view.InsertPropertyColumn(this.ruleSet.Global.Property.WeekBasedIncomingEvent_Saturday);
			PropertyColumn sunday = view.InsertPropertyColumn(this.ruleSet.Global.Property.WeekBasedIncomingEvent_Sunday);
		}

		private void BusinessLogic__SystemIncomingEventView()
		{
			// ArchitectureViewPoint.BusinessLogic.SystemIncomingEvent
			TreeView view = (TreeView)this.businessLogic_SystemIncomingEventVertex.InsertView(this.ruleSet.Global.Kind.SystemIncomingEvent);
			// Sets a node icon, which the time-based view does not.
			view.AlternativeNodeIcon = this.ruleSet.Global.Icon.SystemIncomingEvent;

			TreeKeyColumn treeKey = view.InsertTreeKeyColumn();

			PropertyColumn description = view.InsertPropertyColumn(this.ruleSet.Global.Property.SystemIncomingEvent_Description);
			PropertyColumn send = view.InsertPropertyColumn(this.ruleSet.Global.Property.SystemIncomingEvent_Send);

			// Separately inserts a view of the general IncomingEvent kind on another vertex, after
			// the system event columns are added.
			this.businessLogic_IncomingEventVertex.InsertView(this.ruleSet.Global.Kind.IncomingEvent);
		}

		/// <summary>
		/// Cast to OnlyView rather than TreeView; the cast throws if InsertView returns another
		/// view type.
		/// </summary>
		private void BusinessLogic__UpdatingIncomingEventView()
		{
			// ArchitectureViewPoint.BusinessLogic.UpdatingIncomingEvent
			OnlyView view = (OnlyView)this.businessLogic_KindUpdatingIncomingEventVertex.InsertView(this.ruleSet.Global.Kind.UpdatingIncomingEvent);
			view.AlternativeNodeIcon = this.ruleSet.Global.Icon.UpdatingIncomingEvent;

			// The parent node column comes first with its grid icon hidden, followed by the insert
			// and delete trigger flags.
			OnlyParentNodeColumn main = view.InsertOnlyParentNodeColumn();
			main.ShowIconInDataGrid = false;

			PropertyColumn insert = view.InsertPropertyColumn(this.ruleSet.Global.Property.UpdatingIncomingEvent_TriggeredOnInsert);
			PropertyColumn delete = view.InsertPropertyColumn(this.ruleSet.Global.Property.UpdatingIncomingEvent_TriggeredOnDelete);
		}

#endregion
	}
}
