/*
 * Creates default views and columns on the way vertices of a typed rule set. Init asks a
 * WayBuilder for the administrator and data supervisor vertices, adds views only where none exist
 * yet, and then adjusts a few of them by locking, deleting or adding columns and by setting labels
 * and icons. For each new view, CreateDefaultColumns first adds the structural column that fits
 * the view type: tree parent and tree key, only parent, one key parent per key kind, or
 * contributor. It then adds property columns. Each Add helper returns without changes when its
 * column already exists. The helpers that need a wrapping vertex insert the column, check it,
 * delete it again and throw ApplicationErrorException when none was found, and callers turn that
 * exception into a warning through WritableNodeSet.SendWarning so the remaining columns are still
 * attempted.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using KeyKind = Norrizo.Ralvivia.TypedRuleSet.KeyKind;
using Kind = Norrizo.Ralvivia.TypedRuleSet.Kind;
using OnlyKind = Norrizo.Ralvivia.TypedRuleSet.OnlyKind;
using Property = Norrizo.Ralvivia.TypedRuleSet.Property;
using TreeKind = Norrizo.Ralvivia.TypedRuleSet.TreeKind;
using Trigger = Norrizo.Ralvivia.TypedRuleSet.Trigger;
using GetterExpression = Norrizo.Ralvivia.TypedRuleSet.GetterExpression;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
	/// <summary>
	/// Holds no state of its own. All results are written into the rule set objects that are passed
	/// in, so repeated calls see what earlier calls inserted.
	/// </summary>
	public static class ViewBuilder
	{
		/// <summary>
		/// Before it inserts anything, every block checks whether the vertex already has a view for
		/// the relevant kind, so running Init on an initialized rule set leaves existing views and
		/// their customizations alone. The transaction is passed down to the mode-kind checks that
		/// decide which columns are added and hidden.
		/// </summary>
		public static void Init(TypedRuleSet.TypedRuleSet ruleSet, WayProcessor wayProcessor, BaseTransaction transaction)
		{
			PerfWatcher perfDebug = new PerfWatcher();
			// The WayBuilder supplies every vertex and kind used below. Its construction is timed
			// on its own by the PerfWatcher trace that follows.
			WayBuilder wayBuilder = new WayBuilder(ruleSet, wayProcessor);
			perfDebug.TraceAndLog("ViewBuilder.Init().WayBuilder_ctor()");

			#region Init for administrator  views

			// When the administrator start point has no view for the administrator kind, one is
			// inserted. Then every view on that vertex, including any that already existed, is
			// cast to TreeView and receives a tree key column.
			if (wayBuilder.AdministratorStartPointVertex.View(wayBuilder.AdministratorKind) == (View)null)
			{
				wayBuilder.AdministratorStartPointVertex.InsertView(wayBuilder.AdministratorKind);
				foreach (TypedRuleSet.View view in wayBuilder.AdministratorStartPointVertex.Views)
				{
					TreeView treeView = (TreeView)view;
					treeView.InsertTreeKeyColumn();
				}
			}
			// The administrator root vertex gets a Root-kind view with no default columns.
			if (wayBuilder.AdministratorRootVertex.View(ruleSet.Global.Kind.Root) == (View)null)
			{
				wayBuilder.AdministratorRootVertex.InsertView(ruleSet.Global.Kind.Root);
			}

			#endregion Init for administrator views

			#region Generation of default CommonVertices views

			// The data supervisor start point views are built with a null role, so any warnings
			// raised while creating their columns are sent without a role node.
			if (wayBuilder.DataSupervisorStartPointVertex.View(wayBuilder.DataSupervisorKind) == (View)null)
			{
				wayBuilder.DataSupervisorStartPointVertex.InsertView(wayBuilder.DataSupervisorKind);
				foreach (View view in wayBuilder.DataSupervisorStartPointVertex.Views)
				{
					CreateDefaultColumns(view, null, transaction);
				}
			}
			perfDebug.TraceAndLog("ViewBuilder.Init() - Creation of default admin views");
			if (wayBuilder.DataSupervisorStartPointVertex.View(wayBuilder.DataSupervisorKind) == (View)null)
			{
				CreateDefaultView(wayBuilder.DataSupervisorStartPointVertex, null, transaction);
			}
			// The label value keeps its surrounding double quotes, so the quote characters are
			// part of the stored string.
			if (wayBuilder.DataSupervisorRootVertex.View(wayBuilder.RootKind) == (View)null)
			{
				View view = wayBuilder.DataSupervisorRootVertex.InsertView(wayBuilder.DataSupervisorRootVertex.Kind);
				view.AlternativeNodeLabel = "\"Application Data\"";
				view.AlternativeNodeIcon = ruleSet.Global.Icon.ApplicationData;
			}
			if (wayBuilder.DataSupervisorRoot_AccessingVertex.View(wayBuilder.RootKind) == (View)null)
			{
				// CreateDefaultView must run first so the property columns exist to be adjusted.
				// The version and service columns stay visible but become read-only. The test,
				// filter, start vertex, naming, lazy loading and init columns are removed from
				// this view.
				View view = CreateDefaultView(wayBuilder.DataSupervisorRoot_AccessingVertex, null, transaction);
				view.PropertyColumn(ruleSet.Global.Property.Root_RuleSetVersion).AllowUpdate = false;
				view.PropertyColumn(ruleSet.Global.Property.Root_ArchitectWaysVersion).AllowUpdate = false;
				view.PropertyColumn(ruleSet.Global.Property.Root_ServiceName).AllowUpdate = false;
				view.PropertyColumn(ruleSet.Global.Property.Root_ServiceVersion).AllowUpdate = false;
				view.PropertyColumn(ruleSet.Global.Property.Root_TestInternalError).Delete();
				view.PropertyColumn(ruleSet.Global.Property.Root_TestSendMessage).Delete();
				view.PropertyColumn(ruleSet.Global.Property.Root_TestUserError).Delete();
				view.PropertyColumn(ruleSet.Global.Property.Root_RuleSetIconFilter).Delete();
				view.PropertyColumn(ruleSet.Global.Property.Root_AccessingIconFilter).Delete();
				view.PropertyColumn(ruleSet.Global.Property.Root_ApplicationIconFilter).Delete();
				view.PropertyColumn(ruleSet.Global.Property.Root_RuleSetDsetaClassFilter).Delete();
				view.PropertyColumn(ruleSet.Global.Property.Root_AccessingDsetaClassFilter).Delete();
				view.PropertyColumn(ruleSet.Global.Property.Root_ApplicationDsetaClassFilter).Delete();
				view.PropertyColumn(ruleSet.Global.Property.Root_StartVertex).Delete();
				view.PropertyColumn(ruleSet.Global.Property.Root_ReverseModeKindNaming).Delete();
				view.PropertyColumn(ruleSet.Global.Property.Root_ClientLazyLoading).Delete();
				view.PropertyColumn(ruleSet.Global.Property.Root_Init).Delete();
				view.PropertyColumn(ruleSet.Global.Property.Root_InitBusinessLogic).Delete();
				view.PropertyColumn(ruleSet.Global.Property.Root_InitExpressions).Delete();
				view.PropertyColumn(ruleSet.Global.Property.Root_InitWays).Delete();
				view.PropertyColumn(ruleSet.Global.Property.Root_InitIcons).Delete();
				view.AlternativeNodeLabel = "\"Accessing Data\"";
				view.AlternativeNodeIcon = ruleSet.Global.Icon.AccessingData;
			}
			if (wayBuilder.DataSupervisorAddOnManagerVertex.View(wayBuilder.AddOnManagerKind) == (View)null)
			{
				View view = CreateDefaultView(wayBuilder.DataSupervisorAddOnManagerVertex, null, transaction);
			}
			if (wayBuilder.DataSupervisorRsaPublicKeyVertex.View(wayBuilder.RsaPublicKeyKind) == (View)null)
			{
				CreateDefaultView(wayBuilder.DataSupervisorRsaPublicKeyVertex, null, transaction);
			}
			if (wayBuilder.DataSupervisorAppliArchitectVertex.View(wayBuilder.AppliArchitectKind) == (View)null)
			{
				CreateDefaultView(wayBuilder.DataSupervisorAppliArchitectVertex, null, transaction);
			}
			if (wayBuilder.DataSupervisorAdministratorVertex.View(wayBuilder.AdministratorKind) == (View)null)
			{
				CreateDefaultView(wayBuilder.DataSupervisorAdministratorVertex, null, transaction);
			}
			// On the Access view, the session timestamps and the last IP and port are locked
			// against editing, and the upper-case login column is removed. A child link column for
			// the Access side of the access-role link is then added, with text filtering on and no
			// wrapping vertex.
			if (wayBuilder.DataSupervisorAccessVertex.View(wayBuilder.AccessKind) == (View)null)
			{
				View view = CreateDefaultView(wayBuilder.DataSupervisorAccessVertex, null, transaction);
				view.PropertyColumn(ruleSet.Global.Property.Access_CreationDate).AllowUpdate = false;
				view.PropertyColumn(ruleSet.Global.Property.Access_LastSessionIn).AllowUpdate = false;
				view.PropertyColumn(ruleSet.Global.Property.Access_LastSessionOut).AllowUpdate = false;
				view.PropertyColumn(ruleSet.Global.Property.Access_LastUsedIP).AllowUpdate = false;
				view.PropertyColumn(ruleSet.Global.Property.Access_LastUsedPort).AllowUpdate = false;
				view.PropertyColumn(ruleSet.Global.Property.Access_UpperCaseLogin).Delete();
				ChildLinkNodesColumn column = view.InsertChildLinkNodesColumn(ruleSet.Global.KeyKind.LinkBetweenAccessAndRole_Access);
				column.TextFilteringEnabled = true;
				column.WrappingWayVertex = null;
			}
			if (wayBuilder.DataSupervisorIPFilteringVertex.View(wayBuilder.IPFilteringKind) == (View)null)
			{
				CreateDefaultView(wayBuilder.DataSupervisorIPFilteringVertex, null, transaction);
			}
			if (wayBuilder.DataSupervisorIPVertex.View(wayBuilder.IPKind) == (View)null)
			{
				CreateDefaultView(wayBuilder.DataSupervisorIPVertex, null, transaction);
			}
			// No view is created for the access-role link vertex. Instead, every incoming edge is
			// flagged so that the vertices after it are hidden.
			if (wayBuilder.DataSupervisorLinkBetweenAccessAndRoleVertex.View(wayBuilder.LinkBetweenAccessAndRoleKind) == (View)null)
			{
				foreach (Edge edge in wayBuilder.DataSupervisorLinkBetweenAccessAndRoleVertex.PreviousEdges)
				{
					edge.AreAllTheNextVerticesHidden = true;
				}
			}
			// The remaining supervisor lookup vertices, from configuration priority to font style,
			// each get a plain default view with no adjustments.
			if (wayBuilder.DataSupervisorConfigPriorityVertex.View(wayBuilder.ConfigPriorityKind) == (View)null)
			{
				CreateDefaultView(wayBuilder.DataSupervisorConfigPriorityVertex, null, transaction);
			}
			if (wayBuilder.DataSupervisorThemeVertex.View(wayBuilder.ThemeKind) == (View)null)
			{
				CreateDefaultView(wayBuilder.DataSupervisorThemeVertex, null, transaction);
			}
            if (wayBuilder.DataSupervisorIconVertex.View(wayBuilder.IconKind) == (View)null)
            {
                CreateDefaultView(wayBuilder.DataSupervisorIconVertex, null, transaction);
            }
			if (wayBuilder.DataSupervisorIconSizeVertex.View(wayBuilder.IconSizeKind) == (View)null)
            {
                CreateDefaultView(wayBuilder.DataSupervisorIconSizeVertex, null, transaction);
            }
			if (wayBuilder.DataSupervisorImageLayoutVertex.View(wayBuilder.ImageLayoutKind) == (View)null)
            {
                CreateDefaultView(wayBuilder.DataSupervisorImageLayoutVertex, null, transaction);
            }
			if (wayBuilder.DataSupervisorColorVertex.View(wayBuilder.ColorKind) == (View)null)
            {
                CreateDefaultView(wayBuilder.DataSupervisorColorVertex, null, transaction);
            }
			if (wayBuilder.DataSupervisorFontFamilyVertex.View(wayBuilder.FontFamilyKind) == (View)null)
            {
                CreateDefaultView(wayBuilder.DataSupervisorFontFamilyVertex, null, transaction);
            }
			if (wayBuilder.DataSupervisorFontStyleVertex.View(wayBuilder.FontStyleKind) == (View)null)
            {
                CreateDefaultView(wayBuilder.DataSupervisorFontStyleVertex, null, transaction);
            }
			perfDebug.TraceAndLog("ViewBuilder.Init() - Creation of default Supervisor views");

			#endregion CommonVertices views
		}

        /// <summary>
        /// Gets or creates the root configuration's configured view for the column's view and
        /// inserts a basic column into it. For example, the first call for a view creates the
        /// configured view, and a second call for another column of that view reuses it.
        /// </summary>
        public static BasicColumn AddRootBasicColumn(TypedRuleSet.Column rsColumn)
        {
            TypedRuleSet.TypedRuleSet typedRuleSet = rsColumn.TypedRuleSet;
            View view = rsColumn.View;
            if (typedRuleSet.Root.Config.ConfiguredView(view) == null)
			{
                typedRuleSet.Root.Config.InsertConfiguredView(view);
			}
			return typedRuleSet.Root.Config.ConfiguredView(view).InsertBasicColumn(rsColumn);
        }

        /// <summary>
        /// Finds the view that owns a column by testing its contributor against each supported
        /// column type in turn and reading the view through that type's owner property. For
        /// example, a tree key contributor yields its TreeView and a key parent contributor yields
        /// its LinkView. Any contributor type that is not listed throws NotImplementedException.
        /// </summary>
        public static View GetViewFromColumn(TypedRuleSet.Column rsColumn)
        {
            View targetView;
            if (rsColumn.Contributor is PropertyColumn)
            {
                targetView = ((PropertyColumn)rsColumn.Contributor).View;
            }
            else if (rsColumn.Contributor is TreeKeyColumn)
            {
                targetView = ((TreeKeyColumn)rsColumn.Contributor).TreeView;
            }
            else if (rsColumn.Contributor is TreeParentNodeColumn)
            {
                targetView = ((TreeParentNodeColumn)rsColumn.Contributor).TreeView;
            }
            else if (rsColumn.Contributor is OnlyParentNodeColumn)
            {
                targetView = ((OnlyParentNodeColumn)rsColumn.Contributor).OnlyView;
            }
            else if (rsColumn.Contributor is KeyParentNodeColumn)
            {
                targetView = ((KeyParentNodeColumn)rsColumn.Contributor).LinkView;
            }
            else if (rsColumn.Contributor is ChildLinkNodesColumn)
            {
                targetView = ((ChildLinkNodesColumn)rsColumn.Contributor).View;
            }
			else if (rsColumn.Contributor is ContributorNodeColumn)
			{
				targetView = ((ContributorNodeColumn)rsColumn.Contributor).HeapView;
			}
            else if (rsColumn.Contributor is UniqueChildMergedViewColumn)
            {
                targetView = ((UniqueChildMergedViewColumn)rsColumn.Contributor).ParentView;
            }
            else
            {
                throw new NotImplementedException("Contributor of Column not defined.");
            }
            return targetView;
        }
		/// <summary>
		/// Walks the graph depth first in pre-order from the given vertex. Only WayVertex instances
		/// get a default view, but other vertices are still walked so that way vertices below them
		/// are reached.
		/// </summary>
		public static void CreateDefaultViewsForSubTree(Vertex vertex, HeapNode roleNode, BaseTransaction transaction)
		{
			if (vertex is WayVertex)
			{
				CreateDefaultView((WayVertex)vertex, roleNode, transaction);
			}
			foreach (Vertex nextVertex in vertex.NextEdges.NextVertices)
			{
				CreateDefaultViewsForSubTree(nextVertex, roleNode, transaction);
			}
		}
		
		/// <summary>
		/// Returns the vertex's existing view for its own kind unchanged, or inserts one and fills
		/// it with default columns. Default columns are added only when the view is created here.
		/// </summary>
		public static View CreateDefaultView(WayVertex wayVertex, HeapNode role, BaseTransaction transaction)
		{
			if (wayVertex.View(wayVertex.Kind) == (View)null)
			{
				View view = wayVertex.InsertView(wayVertex.Kind);
				CreateDefaultColumns(view, role, transaction);
				return view;
			}
			else
			    return wayVertex.View(wayVertex.Kind);
		}
		
		/// <summary>
		/// Only leaf mode kinds, those with no mode kinds of their own, get a view here. Each new
		/// view is filled with default columns, and existing views are left as they are.
		/// </summary>
		public static void CreateDefaultModeViews(WayVertex wayVertex, HeapNode role, BaseTransaction transaction)
		{
			foreach (Kind kind in wayVertex.Kind.GetAllModeKinds)
			{
				if (kind.GetModeKinds.Count == 0)
				{
					if (wayVertex.View(kind) == (View)null)
					{
						View view = wayVertex.InsertView(kind);
						CreateDefaultColumns(view, role, transaction);
					}
				}
			}
		}
		
		/// <summary>
		/// Structural columns are added before property columns. Each structural insert has its own
		/// try block, so a failing tree parent column still lets the key column be tried, and a
		/// failing key kind does not stop the next one.
		/// </summary>
		public static void CreateDefaultColumns(View view, HeapNode roleNode, BaseTransaction transaction)
		{
			if (view is TreeView)
			{
				try
				{
					AddDefaultTreeParentColumn((TreeView)view, roleNode, transaction);
				}
				catch (ApplicationErrorException applicationErrorException)
				{
					view.TypedRuleSet.WritableNodeSet.SendWarning(applicationErrorException.Message, string.Format(Resources.DefaultColumnCreationAvoidedTitle, "TreeParentColumn"), roleNode);
				}
				try
				{
					AddDefaultKeyColumn((TreeView)view);
				}
				catch (ApplicationErrorException applicationErrorException)
				{
					view.TypedRuleSet.WritableNodeSet.SendWarning(applicationErrorException.Message, string.Format(Resources.DefaultColumnCreationAvoidedTitle, "KeyColumn"), roleNode);
				}
			}
			else if (view is OnlyView)
			{
				try
				{
					AddDefaultOnlyParentColumn((OnlyView)view, roleNode, transaction);
				}
				catch (ApplicationErrorException applicationErrorException)
				{
					view.TypedRuleSet.WritableNodeSet.SendWarning(applicationErrorException.Message, string.Format(Resources.DefaultColumnCreationAvoidedTitle, "OnlyParentColumn"), roleNode);
				}
			}
			else if (view is LinkView)
			{
				// Assumes the base kind of a link view's kind is a BaseLinkKind. One key parent
				// column is attempted for each of its key kinds.
				BaseLinkKind baseLinkKind = (BaseLinkKind)view.Kind.GetBaseKind;
				foreach (KeyKind keyKind in baseLinkKind.KeyKinds)
				{
					try
					{
						AddDefaultKeyParentColumn(keyKind, (LinkView)view, roleNode);
					}
					catch (ApplicationErrorException applicationErrorException)
					{
						view.TypedRuleSet.WritableNodeSet.SendWarning(applicationErrorException.Message, string.Format(Resources.DefaultColumnCreationAvoidedTitle, "KeyParentColumn(" + keyKind + ")"), roleNode);
					}
				}
			}
			else if (view is HeapView)
			{
				// For heap views the failure is swallowed without a warning, unlike the other view
				// types.
				try
				{
					AddDefaultContributorColumn((HeapView)view, roleNode, transaction);
				}
				catch (ApplicationErrorException)
				{
				}
			}
			// Property columns come from every mode kind of the view's base kind. Kinds that are
			// not implemented are skipped, and a kind contributes only when it shares a common
			// mode kind with the view's own kind.
			foreach (Kind propertyKind in RuleSetTools.GetAllModeKinds(view.Kind.GetBaseKind))
			{
				if (false == RuleSetTools.IsImplementedKind(propertyKind))
				{
					continue;
				}
				if (RuleSetTools.HaveCommonModeKind(view.Kind, propertyKind, transaction))
				{
					foreach (Property property in propertyKind.PropertyGroups.Properties)
					{
						try
						{
							// AddDefaultPropertyColumn already turns insert failures into
							// warnings. This catch covers exceptions raised before its own try
							// block, such as during the existing-column lookup.
							AddDefaultPropertyColumn(property, view, roleNode);
						}
						catch (ApplicationErrorException applicationErrorException)
						{
							view.TypedRuleSet.WritableNodeSet.SendWarning(applicationErrorException.Message, string.Format(Resources.DefaultColumnCreationAvoidedTitle, "PropertyColumn(" + property + ")"), roleNode);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Deletes the property columns, then whichever structural columns match the view's runtime
		/// type. Each single structural column is null-checked first, because a default creation
		/// may have skipped or removed it.
		/// </summary>
		public static void RemoveAllExistingColumns(View view)
		{
			foreach (PropertyColumn propertyColumn in view.PropertyColumns)
			{
				propertyColumn.Delete();
			}
			if (view is TreeView)
			{
				if (((TreeView)view).TreeKeyColumn != null)
				{
					((TreeView)view).TreeKeyColumn.Delete();
				}
				if (((TreeView)view).TreeParentNodeColumn != null)
				{
					((TreeView)view).TreeParentNodeColumn.Delete();
				}
			}
			if (view is OnlyView)
			{
				if (((OnlyView)view).OnlyParentNodeColumn != null)
				{
					((OnlyView)view).OnlyParentNodeColumn.Delete();
				}
			}
			if (view is LinkView)
			{
				foreach (KeyParentNodeColumn keyParentNodeColumn in ((LinkView)view).KeyParentNodeColumns)
				{
					keyParentNodeColumn.Delete();
				}
			}
			if (view is HeapView)
			{
				if (((HeapView)view).ContributorNodeColumn != null)
				{
					((HeapView)view).ContributorNodeColumn.Delete();
				}
			}
		}
		
		/// <summary>
		/// Does nothing when the view already has a column for the property. Failures during
		/// insertion become a warning for the role node instead of propagating.
		/// </summary>
		public static void AddDefaultPropertyColumn(Property property, View view, HeapNode roleNode)
		{
			if (view.PropertyColumn(property) == (PropertyColumn)null)
			{
				try
				{
					PropertyColumn column = view.InsertPropertyColumn(property);
					// AllowUpdate is set only when ViewsAreReadonly has no value. For example, a
					// GetterExpression property gets AllowUpdate false, while an ordinary property
					// gets true. When ViewsAreReadonly has a value, the column keeps whatever its
					// insertion set.
					if (false == view.WayVertex.ViewsAreReadonly.HasValue)
					{
						column.AllowUpdate = false == (property is GetterExpression);
					}
					// Triggers and getter expressions with ShowInViews false keep their column,
					// but it is not displayed.
					if (property is Trigger && ((Trigger)property).ShowInViews == false)
					{
						column.Column.Displayed = false;
					}
					if (property is GetterExpression && ((GetterExpression)property).ShowInViews == false)
					{
						column.Column.Displayed = false;
					}
				}
				catch (ApplicationErrorException applicationErrorException)
				{
					view.TypedRuleSet.WritableNodeSet.SendWarning(applicationErrorException.Message, string.Format(Resources.DefaultColumnCreationAvoidedTitle, "PropertyColumn(" + property + ")"), roleNode);
				}
			}
		}
		
		
		/// <summary>
		/// A vertex whose kind code is "Root" never gets a tree key column. The column is made
		/// editable only when ViewsAreReadonly has no value.
		/// </summary>
		public static void AddDefaultKeyColumn(TreeView treeView)
		{
			if (treeView.TreeKeyColumn == (TreeKeyColumn)null)
			{
				if (treeView.WayVertex.Kind.Code != "Root")
				{
					TreeKeyColumn column = treeView.InsertTreeKeyColumn();
					if (false == treeView.WayVertex.ViewsAreReadonly.HasValue)
					{
						column.AllowUpdate = true;
					}
				}
			}
		}
		
		/// <summary>
		/// Root tree kinds are skipped. After insertion the column's WrappingWayVertex is checked,
		/// and null means no vertex could be found to show the parent. In that case the column is
		/// deleted again and the throw lets the caller issue a warning. The column is hidden when
		/// the parent kind is the root, or when any vertex just before this one on the way has a
		/// kind sharing a common mode kind with the parent kind.
		/// </summary>
		public static void AddDefaultTreeParentColumn(TreeView treeView, HeapNode roleNode, BaseTransaction transaction)
		{
			TreeKind treeKind = (TreeKind)treeView.WayVertex.Kind;
			if (treeKind.Code != "Root")
			{
				if (treeView.TreeParentNodeColumn == (TreeParentNodeColumn)null)
				{
					treeView.InsertTreeParentNodeColumn();
					if (treeKind.ParentKind.IsRoot)
					{
						treeView.TreeParentNodeColumn.Column.Displayed = false;
					}
					if (treeView.TreeParentNodeColumn.WrappingWayVertex == null)
					{
						treeView.TreeParentNodeColumn.Delete();
						throw new ApplicationErrorException("DefaultColumnCreationAvoidedNoWrappingVertex", new object[]{"TreeParentColumn", treeView.Node.Node_});
					}
					foreach (Kind kind in treeView.WayVertex.PreviousEdges.PreviousVertices.Kinds)
					{
						if (RuleSetTools.HaveCommonModeKind(treeKind.ParentKind, kind, transaction))
						{
							treeView.TreeParentNodeColumn.Column.Displayed = false;
							break;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Works like the tree parent case, using the OnlyKind's parent kind. There is no Root-code
		/// skip and no hiding for a root parent.
		/// </summary>
		public static void AddDefaultOnlyParentColumn(OnlyView onlyView, HeapNode roleNode, BaseTransaction transaction)
		{
			if (onlyView.OnlyParentNodeColumn == (OnlyParentNodeColumn)null)
			{
				onlyView.InsertOnlyParentNodeColumn();
				if (onlyView.OnlyParentNodeColumn.WrappingWayVertex == null)
				{
					onlyView.OnlyParentNodeColumn.Delete();
					throw new ApplicationErrorException("DefaultColumnCreationAvoidedNoWrappingVertex", new object[]{"OnlyParentColumn", onlyView.Node.Node_});
				}
				foreach (Kind kind in onlyView.WayVertex.PreviousEdges.PreviousVertices.Kinds)
				{
					if (RuleSetTools.HaveCommonModeKind(((OnlyKind)onlyView.WayVertex.Kind).ParentKind, kind, transaction))
					{
						onlyView.OnlyParentNodeColumn.Column.Displayed = false;
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// Inserts the key parent column for one key kind. If it has no wrapping vertex, it is
		/// deleted and an exception is thrown for the caller to report, and no hiding rule is
		/// applied.
		/// </summary>
		public static void AddDefaultKeyParentColumn(KeyKind keyKind, LinkView linkView, HeapNode roleNode)
		{
			if (linkView.KeyParentNodeColumn(keyKind) == (KeyParentNodeColumn)null)
			{
				linkView.InsertKeyParentNodeColumn(keyKind);
				if (linkView.KeyParentNodeColumn(keyKind).WrappingWayVertex == null)
				{
					linkView.KeyParentNodeColumn(keyKind).Delete();
					throw new ApplicationErrorException("DefaultColumnCreationAvoidedNoWrappingVertex", new object[]{"KeyParentColumn(" + keyKind + ")", linkView.Node.Node_});
				}
			}
		}
		
		/// <summary>
		/// The contributor column keeps only when every contribution link of the base heap kind
		/// received a wrapping vertex. For example, with three contribution links and only two
		/// vertices found, the counts are 2 and 3, so the column is deleted and the exception is
		/// thrown.
		/// </summary>
		public static void AddDefaultContributorColumn(HeapView heapView, HeapNode roleNode, BaseTransaction transaction)
		{
			if (heapView.ContributorNodeColumn == (ContributorNodeColumn)null)
			{
				ContributorNodeColumn column = heapView.InsertContributorNodeColumn();
				// Called explicitly here because the contributor entries must exist before the
				// count check below can compare them.
				SetWrappingWayVertices(column.Column, roleNode, transaction);
				if (column.ContributorNodeColumnContributors.Count != ((BaseHeapKind)heapView.Kind.GetBaseKind).ContributionLinks.Count)
				{
					column.Delete();
					throw new ApplicationErrorException("DefaultColumnCreationAvoidedNoWrappingVertexForAllContributors", new object[]{"ContributorColumn", heapView.Node.Node_});
				}
				// The break leaves only the inner loop, so later previous kinds are still checked.
				// That can only set Displayed to false again, never back to true.
				foreach (Kind kind in heapView.WayVertex.PreviousEdges.PreviousVertices.Kinds)
				{
					foreach (Kind contributorKind in ((BaseHeapKind)heapView.Kind.GetBaseKind).ContributionLinks.ContributorDsetaClasses.KindsContributors)
					{
						if (RuleSetTools.HaveCommonModeKind(contributorKind, kind, transaction))
						{
							heapView.ContributorNodeColumn.Column.Displayed = false;
							break;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Fills in the wrapping vertex for a column from its target kinds. Single-target
		/// contributors use kinds[0] and only when no wrapping vertex is set yet, so an existing
		/// assignment is kept. An empty target list makes that kinds[0] access throw
		/// ArgumentOutOfRangeException. Contributor types that are not handled throw
		/// NotImplementedException.
		/// </summary>
		public static void SetWrappingWayVertices(TypedRuleSet.Column rsColumn, HeapNode roleNode, BaseTransaction transaction)
		{
			
			WayVertex wayVertex = rsColumn.View.WayVertex;
			List<Kind> kinds = WayProcessor.GetColumnTargetKinds(rsColumn);
			if (rsColumn.Contributor is StateColumn)
			{
				StateColumn stateColumn = (StateColumn)rsColumn.Contributor;
				if (stateColumn.WrappingWayVertex == null)
				{
					stateColumn.WrappingWayVertex = WayProcessor.FindRightestWrappingVertex(kinds[0], wayVertex, transaction);
				}
			}
			else if (rsColumn.Contributor is TreeParentNodeColumn)
			{
				TreeParentNodeColumn treeParentNodeColumn = (TreeParentNodeColumn)rsColumn.Contributor;
				if (treeParentNodeColumn.WrappingWayVertex == null)
				{
					treeParentNodeColumn.WrappingWayVertex = WayProcessor.FindRightestWrappingVertex(kinds[0], wayVertex, transaction);
				}
			}
			else if (rsColumn.Contributor is OnlyParentNodeColumn)
			{
				OnlyParentNodeColumn onlyParentNodeColumn = (OnlyParentNodeColumn)rsColumn.Contributor;
				if (onlyParentNodeColumn.WrappingWayVertex == null)
				{
					onlyParentNodeColumn.WrappingWayVertex = WayProcessor.FindRightestWrappingVertex(kinds[0], wayVertex, transaction);
				}
			}
			else if (rsColumn.Contributor is KeyParentNodeColumn)
			{
				KeyParentNodeColumn keyParentNodeColumn = (KeyParentNodeColumn)rsColumn.Contributor;
				if (keyParentNodeColumn.WrappingWayVertex == null)
				{
					keyParentNodeColumn.WrappingWayVertex = WayProcessor.FindRightestWrappingVertex(kinds[0], wayVertex, transaction);
				}
			}
			else if (rsColumn.Contributor is ContributorNodeColumn)
			{
				// Each target kind is matched to its contribution link through the kind's
				// DsetaClass. An entry is added only when that link has no entry yet and a
				// wrapping vertex is found.
				foreach (Kind kind in kinds)
				{
					ContributionLink contributionLink = ((BaseHeapKind)wayVertex.Kind.GetBaseKind).ContributionLink(kind.DsetaClass);
					ContributorNodeColumn contributorNodeColumn = (ContributorNodeColumn)rsColumn.Contributor;
					if (contributorNodeColumn.ContributorNodeColumnContributor(contributionLink) == (ContributorNodeColumnContributor)null)
					{
						// A null result leaves the link without an entry.
						// AddDefaultContributorColumn detects this through its count comparison.
						WayVertex contributorColumnWayVertex = WayProcessor.FindRightestWrappingVertex(kind, wayVertex, transaction);
						if (contributorColumnWayVertex != null)
						{
							contributorNodeColumn.InsertContributorNodeColumnContributor(contributionLink, contributorColumnWayVertex);
						}
					}
				}
			}
			else if (rsColumn.Contributor is ChildLinkNodesColumn)
			{
				ChildLinkNodesColumn childLinkNodesColumn = (ChildLinkNodesColumn)rsColumn.Contributor;
				if (childLinkNodesColumn.WrappingWayVertex == null)
				{
					childLinkNodesColumn.WrappingWayVertex = WayProcessor.FindRightestWrappingVertex(kinds[0], wayVertex, transaction);
				}
			}
			else
			{
				throw new NotImplementedException();
			}
		}
		
	}		
}
