using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.TypedRuleSet.Global;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using Kind = Norrizo.Ralvivia.TypedRuleSet.Kind;
using Attribute = Norrizo.Ralvivia.TypedRuleSet.Attribute;
using KeyKind = Norrizo.Ralvivia.TypedRuleSet.KeyKind;
using Property = Norrizo.Ralvivia.TypedRuleSet.Property;
using State = Norrizo.Ralvivia.TypedRuleSet.State;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
	/// <summary>
	/// Registers its handlers on the rule set events when it is built, and unregisters them when it
	/// is disposed.
	/// </summary>
	public class ViewModifier : IDisposable
	{
		/// <summary>
		/// The rule set whose global event sources the handlers are registered on.
		/// </summary>
		private readonly TypedRuleSet.TypedRuleSet ruleSet;
		private readonly WayProcessor wayProcessor;

		/// <summary>
		/// Holds every handler registration. Disposing it releases them.
		/// </summary>
		private EventsManager eventsManager;

		// temporary variable
		private Dictionary<BaseTransaction, IndexedCollection<View>> viewsToReOrder = new Dictionary<BaseTransaction, IndexedCollection<View>>();

		/// <summary>
		/// Permet de surcharger les vues pour certaines actions.
		/// </summary>
		public ViewModifier(TypedRuleSet.TypedRuleSet ruleSet, WayProcessor wayProcessor)
		{
			// Every Register call below reads ruleSet.Global, so this field must be set before
			// them.
			this.ruleSet = ruleSet;
			// The way processor is stored here.
			this.wayProcessor = wayProcessor;

			// création du gestionnaire d'évènements
			eventsManager = new EventsManager();

			// :::::::::::::::
			// :: ViewGlobal ::
			// :::::::::::::::

			// AfterInsert
			eventsManager.Register(
				this.ruleSet.Global.View, // Classe d'instance
				"AfterInsert", // Nom de l'event
				new ViewGlobal.EventDelegate(View_AfterInsert)); // Délégué

			// ::::::::::::::::::
			// :: PropertyGlobal ::
			// ::::::::::::::::::

			// AfterInsert
			eventsManager.Register(
				this.ruleSet.Global.Property, // Classe d'instance
				"AfterInsert", // Nom de l'event
				new PropertyGlobal.EventDelegate(Property_AfterInsert)); // Délégué

			// :::::::::::::::::::
			// :: ViewGlobal 2 ::
			// :::::::::::::::::::

			// AfterUpdateCreateDefaultColumns
			eventsManager.Register(
				this.ruleSet.Global.View, // Classe d'instance
				"AfterUpdateCreateDefaultColumns", // Nom de l'event
				new ViewGlobal.EventWithParametersDelegate(View_AfterUpdateCreateDefaultColumns)); // Délégué

			// AfterUpdateRemoveAllExistingColumns
			eventsManager.Register(
				this.ruleSet.Global.View, // Classe d'instance
				"AfterUpdateRemoveAllExistingColumns", // Nom de l'event
				new ViewGlobal.EventWithParametersDelegate(View_AfterUpdateRemoveAllExistingColumns)); // Délégué

			// :::::::::::::::::::
			// :: ColumnGlobal ::
			// :::::::::::::::::::

			// AfterInsert
			eventsManager.Register(
				this.ruleSet.Global.Column, // Classe d'instance
				"AfterInsert", // Nom de l'event
				new ColumnGlobal.EventDelegate(Column_AfterInsert)); // Délégué

			// ::::::::::::::::::::::::::
			// :: PropertyColumnGlobal ::
			// ::::::::::::::::::::::::::

			// AfterInsert
			eventsManager.Register(
				this.ruleSet.Global.PropertyColumn, // Classe d'instance
				"AfterInsert", // Nom de l'event
				new PropertyColumnGlobal.EventDelegate(PropertyColumn_AfterInsert)); // Délégué

			// ::::::::::::::::::
			// :: StateGlobal 3 ::
			// ::::::::::::::::::

			// AfterUpdateStateParentKind
			eventsManager.Register(
				this.ruleSet.Global.State, // Classe d'instance
				"AfterUpdateStateParentKind", // Nom de l'event
				new StateGlobal.EventDelegate(State_AfterUpdateStateParentKind)); // Délégué

			// ::::::::::::::::::::::::::::
			// :: GetterExpressionGlobal ::
			// ::::::::::::::::::::::::::::

			// AfterUpdateShowInViews
			eventsManager.Register(
				this.ruleSet.Global.GetterExpression, // Classe d'instance
				"AfterUpdateShowInViews", // Nom de l'event
				new GetterExpressionGlobal.EventDelegate(GetterExpression_AfterUpdateShowInViews)); // Délégué

			// ::::::::::::::::::::::::::
			// :: TreeKeyColumnGlobal ::
			// ::::::::::::::::::::::::::

			// AfterInsert
			eventsManager.Register(
				this.ruleSet.Global.TreeKeyColumn, // Classe d'instance
				"AfterInsert", // Nom de l'event
				new TreeKeyColumnGlobal.EventDelegate(TreeKeyColumn_AfterInsert)); // Délégué

			// ::::::::::::::::::::::::::::::::::
			// :: TreeParentNodeColumnGlobal 2 ::
			// ::::::::::::::::::::::::::::::::::

			// AfterInsert
			eventsManager.Register(
				this.ruleSet.Global.TreeParentNodeColumn, // Classe d'instance
				"AfterInsert", // Nom de l'event
				new TreeParentNodeColumnGlobal.EventDelegate(TreeParentNodeColumn_AfterInsert)); // Délégué

			// :::::::::::::::::::::::::::::::::
			// :: OnlyParentNodeColumnGlobal ::
			// :::::::::::::::::::::::::::::::::

			// AfterInsert
			eventsManager.Register(
				this.ruleSet.Global.OnlyParentNodeColumn, // Classe d'instance
				"AfterInsert", // Nom de l'event
				new OnlyParentNodeColumnGlobal.EventDelegate(OnlyParentNodeColumn_AfterInsert)); // Délégué

			// :::::::::::::::::::::::::::
			// :: MonoParentKindGlobal 2 ::
			// :::::::::::::::::::::::::::

			// AfterUpdateParentKind
			eventsManager.Register(
				this.ruleSet.Global.MonoParentKind, // Classe d'instance
				"AfterUpdateParentKind", // Nom de l'event
				new MonoParentKindGlobal.EventDelegate(MonoParentKind_AfterUpdateParentKind)); // Délégué

			// :::::::::::::::::::::::::::::
			// :: KeyParentNodeColumnGlobal 2 ::
			// :::::::::::::::::::::::::::::

			// AfterInsert
			eventsManager.Register(
				this.ruleSet.Global.KeyParentNodeColumn, // Classe d'instance
				"AfterInsert", // Nom de l'event
				new KeyParentNodeColumnGlobal.EventDelegate(KeyParentNodeColumn_AfterInsert)); // Délégué

			// ::::::::::::::::::::::::::::::::
			// :: ChildLinkNodesColumnGlobal ::
			// ::::::::::::::::::::::::::::::::

			// AfterInsert
			eventsManager.Register(
				this.ruleSet.Global.ChildLinkNodesColumn, // Classe d'instance
				"AfterInsert", // Nom de l'event
				new ChildLinkNodesColumnGlobal.EventDelegate(ChildLinkNodesColumn_AfterInsert)); // Délégué

			// :::::::::::::::::::::::
			// :: KeyKindGlobal 2 ::
			// :::::::::::::::::::::::

			// AfterUpdateKeyParentKind
			eventsManager.Register(
				this.ruleSet.Global.KeyKind, // Classe d'instance
				"AfterUpdateKeyParentKind", // Nom de l'event
				new KeyKindGlobal.EventDelegate(KeyKind_AfterUpdateKeyParentKind)); // Délégué

			// :::::::::::::::::::::::::::::::::::::::::
			// :: ContributorNodeColumnContributorGlobal ::
			// :::::::::::::::::::::::::::::::::::::::::

			// AfterInsert
			eventsManager.Register(
				this.ruleSet.Global.ContributorNodeColumnContributor, // Classe d'instance
				"AfterInsert", // Nom de l'event
				new ContributorNodeColumnContributorGlobal.EventDelegate(ContributorNodeColumnContributor_AfterInsert)); // Délégué

			// :::::::::::::::::::::::::::::::::::::::::
			// :: StateColumnGlobal ::
			// :::::::::::::::::::::::::::::::::::::::::

			// AfterUpdateWrappingWayVertex
			eventsManager.Register(
				this.ruleSet.Global.StateColumn, // Classe d'instance
				"AfterUpdateWrappingWayVertex", // Nom de l'event
				new StateColumnGlobal.EventDelegate(StateColumn_AfterUpdateWrappingWayVertex)); // Délégué

			// :::::::::::::::::::::::::::::::::::::::::
			// :: TreeParentNodeColumnGlobal 3 ::
			// :::::::::::::::::::::::::::::::::::::::::

			// AfterUpdateWrappingWayVertex
			eventsManager.Register(
				this.ruleSet.Global.TreeParentNodeColumn, // Classe d'instance
				"AfterUpdateWrappingWayVertex", // Nom de l'event
				new TreeParentNodeColumnGlobal.EventDelegate(TreeParentNodeColumn_AfterUpdateWrappingWayVertex)); // Délégué

			// ::::::::::::::::::::::::::::::::::::::::::
			// :: OnlyParentNodeColumnGlobal 2 ::
			// ::::::::::::::::::::::::::::::::::::::::::

			// AfterUpdateWrappingWayVertex
			eventsManager.Register(
				this.ruleSet.Global.OnlyParentNodeColumn, // Classe d'instance
				"AfterUpdateWrappingWayVertex", // Nom de l'event
				new OnlyParentNodeColumnGlobal.EventDelegate(OnlyParentNodeColumn_AfterUpdateWrappingWayVertex)); // Délégué

			// :::::::::::::::::::::::::::::::::::::::::
			// :: KeyParentNodeColumnGlobal 3 ::
			// :::::::::::::::::::::::::::::::::::::::::

			// AfterUpdateWrappingWayVertex
			eventsManager.Register(
				this.ruleSet.Global.KeyParentNodeColumn, // Classe d'instance
				"AfterUpdateWrappingWayVertex", // Nom de l'event
				new KeyParentNodeColumnGlobal.EventDelegate(KeyParentNodeColumn_AfterUpdateWrappingWayVertex)); // Délégué

			// :::::::::::::::::::::::::::::::::::::::::
			// :: ContributorNodeColumnContributor ::
			// :::::::::::::::::::::::::::::::::::::::::

			// AfterUpdateWrappingWayVertex
			eventsManager.Register(
				this.ruleSet.Global.ContributorNodeColumnContributor, // Classe d'instance
				"AfterUpdateWrappingWayVertex", // Nom de l'event
				new ContributorNodeColumnContributorGlobal.EventDelegate(ContributorNodeColumnContributor_AfterUpdateWrappingWayVertex)); // Délégué

			// ::::::::::::::::::::::::::::::::::::
			// :: ColumnGlobal 2 ::
			// ::::::::::::::::::::::::::::::::::::

			// AfterUpdateDisplayed
			eventsManager.Register(
				this.ruleSet.Global.Column, // Classe d'instance
				"AfterUpdateDisplayed", // Nom de l'event
				new ColumnGlobal.EventDelegate(Column_AfterUpdateDisplayed)); // Délégué

			// ::::::::::::::::::::::::::::::::::::
			// :: ColumnGlobal 3 ::
			// ::::::::::::::::::::::::::::::::::::

			// AfterUpdateRank
			eventsManager.Register(
				this.ruleSet.Global.Column, // Classe d'instance
				"AfterUpdateRank", // Nom de l'event
				new ColumnGlobal.EventDelegate(Column_AfterUpdateRank)); // Délégué

			// ::::::::::::::::::::::::::::::::::::
			// :: PropertyGlobal 3 ::
			// ::::::::::::::::::::::::::::::::::::

			// BeforeUpdateRank
			eventsManager.Register(
				this.ruleSet.Global.Property, // Classe d'instance
				"BeforeUpdateRank", // Nom de l'event
				new PropertyGlobal.EventDelegate(Property_BeforeUpdateRank)); // Délégué

			// AfterUpdateRank
			eventsManager.Register(
				this.ruleSet.Global.Property, // Classe d'instance
				"AfterUpdateRank", // Nom de l'event
				new PropertyGlobal.EventDelegate(Property_AfterUpdateRank)); // Délégué

			// ::::::::::::::::::::::::::::::::::::
			// :: PropertyColumnGlobal 3 ::
			// ::::::::::::::::::::::::::::::::::::

			// AfterUpdateAllowUpdate
			eventsManager.Register(
				this.ruleSet.Global.PropertyColumn, // Classe d'instance
				"AfterUpdateAllowUpdate", // Nom de l'event
				new PropertyColumnGlobal.EventDelegate(PropertyColumn_AfterUpdateAllowUpdate)); // Délégué

			// ::::::::::::::::::::::::::::::::::::
			// :: DisplayedColumnGlobal 4 ::
			// ::::::::::::::::::::::::::::::::::::

			// BeforeDelete
			eventsManager.Register(
				this.ruleSet.Global.DisplayedColumn, // Classe d'instance
				"BeforeDelete", // Nom de l'event
				new DisplayedColumnGlobal.EventDelegate(DisplayedColumn_BeforeDelete)); // Délégué

			// ::::::::::::::::::::::::::::::::::::
			// :: ColumnGlobal 4 ::
			// ::::::::::::::::::::::::::::::::::::

			// AfterUpdateTextStyle
			eventsManager.Register(
				this.ruleSet.Global.Column, // Classe d'instance
				"AfterUpdateTextStyle", // Nom de l'event
				new ColumnGlobal.EventDelegate(Column_AfterUpdateTextStyle)); // Délégué

			// AfterUpdateTextAlignment
			eventsManager.Register(
				this.ruleSet.Global.Column, // Classe d'instance
				"AfterUpdateTextAlignment", // Nom de l'event
				new ColumnGlobal.EventDelegate(Column_AfterUpdateTextAlignment)); // Délégué

			// AfterUpdateUsedForHeaderAndNameTextAlignment
			eventsManager.Register(
				this.ruleSet.Global.Column, // Classe d'instance
				"AfterUpdateUsedForHeaderAndNameTextAlignment", // Nom de l'event
				new ColumnGlobal.EventDelegate(Column_AfterUpdateUsedForHeaderAndNameTextAlignment)); // Délégué

			// AfterUpdateUsedForHeaderAndNameTextStyle
			eventsManager.Register(
				this.ruleSet.Global.Column, // Classe d'instance
				"AfterUpdateUsedForHeaderAndNameTextStyle", // Nom de l'event
				new ColumnGlobal.EventDelegate(Column_AfterUpdateUsedForHeaderAndNameTextStyle)); // Délégué

			// ::::::::::::::::::::::::::::::::::::
			// :: DisplayedColumnGlobal 5 ::
			// ::::::::::::::::::::::::::::::::::::

			// AfterUpdateTextAlignment
			eventsManager.Register(
				this.ruleSet.Global.DisplayedColumn, // Classe d'instance
				"AfterUpdateTextAlignment", // Nom de l'event
				new DisplayedColumnGlobal.EventDelegate(DisplayedColumn_AfterUpdateTextAlignment)); // Délégué

			// ::::::::::::::::::::::::::::::::::::
			// :: DisplayedColumnGlobal 6 ::
			// ::::::::::::::::::::::::::::::::::::

			// AfterUpdateTextStyle
			eventsManager.Register(
				this.ruleSet.Global.DisplayedColumn, // Classe d'instance
				"AfterUpdateTextStyle", // Nom de l'event
				new DisplayedColumnGlobal.EventDelegate(DisplayedColumn_AfterUpdateTextStyle)); // Délégué

			// AfterUpdateUsedForHeaderAndNameTextAlignment
			eventsManager.Register(
				this.ruleSet.Global.DisplayedColumn, // Classe d'instance
				"AfterUpdateUsedForHeaderAndNameTextAlignment", // Nom de l'event
				new DisplayedColumnGlobal.EventDelegate(DisplayedColumn_AfterUpdateUsedForHeaderAndNameTextAlignment)); // Délégué

			// AfterUpdateUsedForHeaderAndNameTextStyle
			eventsManager.Register(
				this.ruleSet.Global.DisplayedColumn, // Classe d'instance
				"AfterUpdateUsedForHeaderAndNameTextStyle", // Nom de l'event
				new DisplayedColumnGlobal.EventDelegate(DisplayedColumn_AfterUpdateUsedForHeaderAndNameTextStyle)); // Délégué

			// ::::::::::::::::::::::::::::::::::::
			// :: BasicColumnGlobal 7 ::
			// ::::::::::::::::::::::::::::::::::::

			// AfterDelete
			eventsManager.Register(
				this.ruleSet.Global.BasicColumn, // Classe d'instance
				"AfterDelete", // Nom de l'event
				new BasicColumnGlobal.EventDelegate(BasicColumn_AfterDelete)); // Délégué


			// :::::::::::::::::::::::::::::::::::::
			// :: WayVertexGlobal 2 ::
			// :::::::::::::::::::::::::::::::::::::

			// AfterUpdateCreateDefaultView
			eventsManager.Register(
				this.ruleSet.Global.WayVertex, // Classe d'instance
				"AfterUpdateCreateDefaultView", // Nom de l'event
				new WayVertexGlobal.EventWithParametersDelegate(WayVertex_AfterUpdateCreateDefaultView)); // Délégué

			// :::::::::::::::::::::::::::::::::::::
			// :: WayVertexGlobal 3 ::
			// :::::::::::::::::::::::::::::::::::::

			// AfterUpdateCreateDefaultModeViews
			eventsManager.Register(
				this.ruleSet.Global.WayVertex, // Classe d'instance
				"AfterUpdateCreateDefaultModeViews", // Nom de l'event
				new WayVertexGlobal.EventWithParametersDelegate(WayVertex_AfterUpdateCreateDefaultModeViews)); // Délégué


			// :::::::::::::::::::::::::::::::::::::
			// :: WayVertexGlobal 4 ::
			// :::::::::::::::::::::::::::::::::::::

			// AfterUpdateViewsAreReadonly
			eventsManager.Register(
				this.ruleSet.Global.WayVertex, // Classe d'instance
				"AfterUpdateViewsAreReadonly", // Nom de l'event
				new WayVertexGlobal.EventDelegate(WayVertex_AfterUpdateViewsAsReadonly)); // Délégué

			// :::::::::::::::::::::::::::::::::::::
			// :: WayVertexGlobal 5 ::
			// :::::::::::::::::::::::::::::::::::::

			// AfterUpdateViewsAreReadonly
			eventsManager.Register(
				this.ruleSet.Global.WayVertex, // Classe d'instance
				"AfterUpdateViewsAreReadonly", // Nom de l'event
				new WayVertexGlobal.EventDelegate(WayVertex_AfterUpdateViewsAreReadonly)); // Délégué

		} // ViewModifier()

		/// <summary>
		/// Checks a newly inserted view against the other views of its kind, then applies the
		/// vertex's read-only right to its columns.
		/// </summary>
		private void View_AfterInsert(TypedRuleSet.View view, EventContextArgs advancedDetails)
		{
			// test s'il n'y aurait pas des modes de saisie communs entre
			// la nouvelle vue et celles déjà existantes
			foreach (View viewTmp in view.Kind.Views)
			{
				// le mode ne doit pas être le même que celui de la vue en cours de traitement
				if (viewTmp.WayVertex.Path != view.WayVertex.Path)
				{
					// un mode ne doit pas être en doublon
					if (viewTmp.Kind.Code != view.Kind.Code)
					{
						// test s'il a des modes de saisie communs entre la nouvelle vue et celles existantes
						if (RuleSetTools.HaveCommonModeKind(viewTmp.Kind, view.Kind, advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction))
						{
							// Throwing here rejects the insert, so the new view never coexists
							// with an overlapping one.
							throw new ApplicationErrorException("ViewHasCommonModeKind", view.Node.Node_, viewTmp.Node.Node_);
						}
					}
				}
			}

			// si besoin de mettre à jour les droits
			if (view.WayVertex.ViewsAreReadonly.HasValue)
			{
				// The flag is inverted, so read-only views get AllowUpdate set to false.
				setAllColumnsAccessRights(view, !view.WayVertex.ViewsAreReadonly.Value);
			}

		} // View_AfterInsert(TypedRuleSet.View, EventContextArgs)

		/// <summary>
		/// Adds default columns for a new property.
		/// </summary>
		private void Property_AfterInsert(Property property, EventContextArgs advancedDetails)
		{
			// A new property gets a default column in every view of its core kinds and in every
			// view of its mode kinds. A view reachable both ways is handed to
			// AddDefaultPropertyColumn twice.
			foreach (View view in property.PropertyGroup.Kind.GetAllCoreKinds.Views)
			{
				// Core views.
				ViewBuilder.AddDefaultPropertyColumn(property, view, advancedDetails.NodeSetEventArgs.RoleNode);
			}
			// Mode kinds.
			foreach (View view in property.PropertyGroup.Kind.GetAllModeKinds.Views)
			{
				// Mode views.
				ViewBuilder.AddDefaultPropertyColumn(property, view, advancedDetails.NodeSetEventArgs.RoleNode);
			}
		} // Property_AfterInsert(Property, EventContextArgs)

		/// <summary>
		/// Builds default columns on request, but only into an empty view.
		/// </summary>
		private void View_AfterUpdateCreateDefaultColumns(View view, string[] parameters, EventContextArgs advancedDetails)
		{
			// Default columns are built only into an empty view. If any column exists the request
			// fails, and nothing is merged or duplicated.
			if (WayProcessor.GetAllColumns(view).Count == 0)
			{
				// Build.
				ViewBuilder.CreateDefaultColumns(view, advancedDetails.NodeSetEventArgs.RoleNode, advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction);
			}
			else
			{
				// Reject.
				throw new ApplicationErrorException("DefaultColumnsAlreadyExist", view.Node.Node_);
			}
		} // View_AfterUpdateCreateDefaultColumns(View, EventContextArgs)

		private void View_AfterUpdateRemoveAllExistingColumns(View view, string[] parameters, EventContextArgs advancedDetails)
		{
			// Removes every column of the view, whatever its type.
			ViewBuilder.RemoveAllExistingColumns(view);
		} // View_AfterUpdateRemoveAllExistingColumns(View, EventContextArgs)

		/// <summary>
		/// Mise à jour des droits d'accès aux colonnes suivant le droit global des vues.
		/// </summary>
		/// <param name="rsView">The rs view.</param>
		/// <param name="allowUpdate">if set to <c>true</c> [allow update].</param>
		private void setAllColumnsAccessRights(TypedRuleSet.View rsView, bool allowUpdate)
		{
			// les colonnes de saisie des propriétés
			foreach (PropertyColumn rsPropertyColumn in rsView.PropertyColumns)
			{
				// Each property column gets the same right.
				rsPropertyColumn.AllowUpdate = allowUpdate;
			}
			// si vue arborescente, mise à jour des droits sur la colonne identifiant
			if (rsView is TreeView)
			{
				// The cast is safe, since the type was checked on the line above.
				TreeView rsTreeView = (TreeView) rsView;
				// Key present.
				if (rsTreeView.TreeKeyColumn != null)
				{
					// The key column gets the same right as the property columns.
					rsTreeView.TreeKeyColumn.AllowUpdate = allowUpdate;
				}
			}
		} // setAllColumnsAccessRights(TypedRuleSet.View, bool)

		/// <summary>
		/// Mise à jour des droits d'accès aux colonnes suivant le droit global des vues.
		/// </summary>
		/// <param name="rsWayVertex">The rs way vertex.</param>
		private void setAllViewsAccessRights(WayVertex rsWayVertex)
		{
			// With no value set, the views and edges keep their current rights.
			if (rsWayVertex.ViewsAreReadonly.HasValue)
			{
				// récupération de la valeur de mise à jour de référence
				bool allowUpdate = !rsWayVertex.ViewsAreReadonly.Value;
				// mise à jour de toutes les vues
				foreach (View rsView in rsWayVertex.Views)
				{
					// Applied to every view of the vertex.
					setAllColumnsAccessRights(rsView, allowUpdate);
				}
				// si vertex cible et pas vertex source, alors mise à jour de l'arc
				foreach (Edge rsEdge in rsWayVertex.PreviousEdges)
				{
					// Forward only.
					if (rsEdge is ForwardEdge)
					{
						((ForwardEdge) rsEdge).AllowDelete = allowUpdate;
						((ForwardEdge) rsEdge).AllowInsert = allowUpdate;
					}
				}
			}
		} // setAllViewsAccessRights(WayVertex)

		/// <summary>
		/// Détermine la vue de la colonne et insère une ou des colonnes pour l'affichage de la classe d'instance définie par la colonne (sauf certains cas
		/// comme ceux des arbres).
		/// </summary>
		/// <param name="rsColumn">Colonne issue de l'arbre de donnée.</param>
		/// <param name="advancedDetails">Détail de l'évènement (réglages de sous-réglages).</param>
		private void Column_AfterInsert(TypedRuleSet.Column rsColumn, EventContextArgs advancedDetails)
		{
			// détermination de la vue en fonction des vertex
			rsColumn.View = ViewBuilder.GetViewFromColumn(rsColumn);
			// ajout d'une colonne "racine"
			BasicColumn rootBasicColumn = ViewBuilder.AddRootBasicColumn(rsColumn);
			// mise à jour de l'ordre de la colonne pour l'affichage sur sélection d'une racine
			orderRootBasicColumn(rootBasicColumn);
		} // Column_AfterInsert(TypedRuleSet.Column, EventContextArgs)

		/// <summary>
		/// Positionne le bon vertex d'état voulu en fonction de vertex de la colonne.
		/// </summary>
		/// <param name="rsPropertyColumn">La colonne de propriété en cours de traitement.</param>
		/// <param name="advancedDetails">Détail de l'évènement.</param>
		private void PropertyColumn_AfterInsert(PropertyColumn rsPropertyColumn, EventContextArgs advancedDetails)
		{
			// Kind.
			Kind rsStatePropertyKind = rsPropertyColumn.Property.PropertyGroup.Kind;
			// The view's vertex decides the right of the new column.
			WayVertex rsVisibleWayVertex = rsPropertyColumn.View.WayVertex;

			// The transaction scopes the mode-kind checks to the current edit.
			BaseTransaction trans = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;

			// test si les propriétés de la colonne sont bien du même mode que la vue
			if (!rsStatePropertyKind.GetBaseKind.Equals(rsPropertyColumn.View.Kind.GetBaseKind))
			{
				// Reject.
				throw new RuleSetProcessorException("PropertyInvolvedWithoutCommonModeKindOfView", rsPropertyColumn.Node.Node_, rsPropertyColumn.Property.Code, rsPropertyColumn.View.Kind.Code);
			}

			// création du Vertex d'état automatiquement
			if (rsPropertyColumn is StateColumn && ((StateColumn) rsPropertyColumn).WrappingWayVertex == null)
			{
				// puisque le vertex état est déterminé par rapport au vertex de la colonne, pas de problème
				ViewBuilder.SetWrappingWayVertices(rsPropertyColumn.Column, advancedDetails.NodeSetEventArgs.RoleNode, trans);
			}

			// si besoin de mettre à jour les droits
			if (rsVisibleWayVertex.ViewsAreReadonly.HasValue)
			{
				// The flag is inverted, so read-only views get AllowUpdate set to false.
				rsPropertyColumn.AllowUpdate = !rsVisibleWayVertex.ViewsAreReadonly.Value;
			}
		} // PropertyColumn_AfterInsert(PropertyColumn, EventContextArgs)

		/// <summary>
		/// Permet d'ajuster l'ordre de la colonne racine correspondante pour que toutes les modes de saisie qui l'utilisent l'affichent bien à leur bon endroit.
		/// </summary>
		/// <param name="basicColumn"></param>
		private void orderRootBasicColumn(BasicColumn basicColumn)
		{
			// recalcul de l'ordre car les colonnes racines peuvent être dans le désordre dans certains cas
			if (basicColumn.ConfiguredView.DisplayedColumns.Count > 1)
			{
				// Only a column that has no followers is a tail of the chain. The new root column
				// is hooked after the first tail found, so it ends up last.
				foreach (DisplayedColumn displayedColumn in basicColumn.ConfiguredView.DisplayedColumns)
				{
					// recherche de la colonne racine correspondant à la vue
					if (displayedColumn.NextDisplayedColumns.Count == 0)
					{
						// Link.
						basicColumn.PreviousDisplayedColumn = displayedColumn;
						// Stopping at the first match keeps the new column from being linked to
						// more than one predecessor.
						break;
					}
				}
			}
		} // orderRootBasicColumn(TypedRuleSet.BasicColumn)

		/// <summary>
		/// Détermine l'ensemble des vertex grâce à la ou les colonnes d'état.
		/// </summary>
		/// <param name="state">L'état utilisé par les colonnes.</param>
		/// <param name="advancedDetails">Détail de l'évènement.</param>
		private void State_AfterUpdateStateParentKind(State state, EventContextArgs advancedDetails)
		{
			// Transaction.
			BaseTransaction trans = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;

			// Only a real update of StateParentKind moves the vertices. Other events that reach
			// this handler change nothing.
			if (advancedDetails.NodeSetEventArgs.IsUpdated)
			{
				// parcourt de toutes les colonnes d'état pour mettre à jour leurs vertex
				foreach (StateColumn rsStateColumn in state.StateColumns)
				{
					// The search starts from the column view's vertex for each state column.
					WayVertex rsWrappingWayVertex = WayProcessor.FindRightestWrappingVertex(state.StateParentKind, rsStateColumn.View.WayVertex, trans);
					// When no wrapping vertex can be found, the column keeps its previous one
					// instead of being cleared.
					if (rsWrappingWayVertex != null)
					{
						// Kept unchanged when no vertex is found.
						rsStateColumn.WrappingWayVertex = rsWrappingWayVertex;
					}
				}
			}
		} // State_AfterUpdateStateParentKind(State, EventContextArgs)

		/// <summary>
		/// Active tous les affichages de colonnes liées à un GetterExpression si l'option ShowInViews de GetterExpression est activée.
		/// </summary>
		/// <param name="getterExpression">GetterExpression en cours de traitement.</param>
		/// <param name="advancedDetails">Détail de l'évènement.</param>
		private void GetterExpression_AfterUpdateShowInViews(GetterExpression getterExpression, EventContextArgs advancedDetails)
		{
			// Only the switch to updated triggers this. Columns are forced to show, and they are
			// never hidden here.
			if (advancedDetails.NodeSetEventArgs.IsUpdated)
			{
				// Columns.
				foreach (TypedRuleSet.Column column in getterExpression.PropertyColumns.Columns)
				{
					// Displayed set here may trigger Column_AfterUpdateDisplayed for each column.
					column.Displayed = true;
				}
			}
		} // private void GetterExpression_AfterUpdateShowInViews(GetterExpression getterExpression, EventContextArgs advancedDetails)

		/// <summary>
		/// Applies the view's right to a new tree key column.
		/// </summary>
		private void TreeKeyColumn_AfterInsert(TypedRuleSet.TreeKeyColumn treeKeyColumn, EventContextArgs advancedDetails)
		{
			// si besoin de mettre à jour les droits
			if (treeKeyColumn.TreeView.WayVertex.ViewsAreReadonly.HasValue)
			{
				// Follows the tree view's vertex, as for property columns.
				treeKeyColumn.AllowUpdate = !treeKeyColumn.TreeView.WayVertex.ViewsAreReadonly.Value;
			}
		} // TreeKeyColumn_AfterInsert(TypedRuleSet.TreeKeyColumn, EventContextArgs)

		/// <summary>
		/// Sets the default wrapping vertex of a new tree parent column.
		/// </summary>
		private void TreeParentNodeColumn_AfterInsert(TypedRuleSet.TreeParentNodeColumn treeParentNodeColumn, EventContextArgs advancedDetails)
		{
			BaseTransaction trans = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;

			// The computed vertex is only a default and never replaces one that was set.
			if (treeParentNodeColumn.WrappingWayVertex == null)
			{
				// Vertex.
				ViewBuilder.SetWrappingWayVertices(treeParentNodeColumn.Column, advancedDetails.NodeSetEventArgs.RoleNode, trans);
			}
		} // TreeParentNodeColumn_AfterInsert(TypedRuleSet.TreeParentNodeColumn, EventContextArgs)

		/// <summary>
		/// Sets the default wrapping vertex of a new only parent column.
		/// </summary>
		private void OnlyParentNodeColumn_AfterInsert(TypedRuleSet.OnlyParentNodeColumn onlyParentNodeColumn, EventContextArgs advancedDetails)
		{
			BaseTransaction trans = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;

			// As for tree parent columns, the default is computed only when the vertex is null.
			if (onlyParentNodeColumn.WrappingWayVertex == null)
			{
				// Vertex.
				ViewBuilder.SetWrappingWayVertices(onlyParentNodeColumn.Column, advancedDetails.NodeSetEventArgs.RoleNode, trans);
			}
		} // OnlyParentNodeColumn_AfterInsert(TypedRuleSet.OnlyParentNodeColumn, EventContextArgs)

		/// <summary>
		/// Place les vertex aux bons endroits si des colonnes les utilisant existent déjà.
		/// </summary>
		/// <param name="monoParentKind">Mono parent en cours de traitement.</param>
		/// <param name="advancedDetails">Détail de l'évènement.</param>
		private void MonoParentKind_AfterUpdateParentKind(MonoParentKind monoParentKind, EventContextArgs advancedDetails)
		{
			// Transaction.
			BaseTransaction trans = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;

			// Updated.
			if (advancedDetails.NodeSetEventArgs.IsUpdated)
			{
				// Every mode view of this kind has to be a tree view or an only view. Any other
				// view type throws, and the whole update stops.
				foreach (View view in monoParentKind.GetAllModeKinds.Views)
				{
					// Tree view.
					if (view is TreeView)
					{
						// Column.
						TreeParentNodeColumn treeParentNodeColumn = ((TreeView) view).TreeParentNodeColumn;
						if (treeParentNodeColumn != null)
						{
							// Search.
							WayVertex rsWrappingWayVertex = WayProcessor.FindRightestWrappingVertex(monoParentKind.ParentKind, view.WayVertex, trans);
							// A missing vertex leaves the current wrapping vertex unchanged.
							if (rsWrappingWayVertex != null)
							{
								// Kept unchanged when no vertex is found.
								treeParentNodeColumn.WrappingWayVertex = rsWrappingWayVertex;
							}
						}
					}
					else if (view is OnlyView)
					{
						// Column.
						OnlyParentNodeColumn onlyParentNodeColumn = ((OnlyView) view).OnlyParentNodeColumn;
						if (onlyParentNodeColumn != null)
						{
							// Same search as for tree views, starting from the only view's vertex.
							WayVertex rsWrappingWayVertex = WayProcessor.FindRightestWrappingVertex(monoParentKind.ParentKind, view.WayVertex, trans);
							if (rsWrappingWayVertex != null)
							{
								// Kept unchanged when no vertex is found.
								onlyParentNodeColumn.WrappingWayVertex = rsWrappingWayVertex;
							}
						}
					}
					else
					{
						// Other view types are not supported.
						throw new NotSupportedException();
					}
				}
			} // if
		} // MonoParentKind_AfterUpdateParentKind(MonoParentKind, EventContextArgs)

		/// <summary>
		/// Sets the default wrapping vertex of a new key parent column.
		/// </summary>
		private void KeyParentNodeColumn_AfterInsert(TypedRuleSet.KeyParentNodeColumn keyParentNodeColumn, EventContextArgs advancedDetails)
		{
			BaseTransaction trans = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;

			// The default vertex is computed only when no vertex was given.
			if (keyParentNodeColumn.WrappingWayVertex == null)
			{
				// Vertex.
				ViewBuilder.SetWrappingWayVertices(keyParentNodeColumn.Column, advancedDetails.NodeSetEventArgs.RoleNode, trans);
			}
		} // KeyParentNodeColumn_AfterInsert(TypedRuleSet.KeyParentNodeColumn, EventContextArgs)

		/// <summary>
		/// Vérifie la cohérence de la colonne liés (LinkView) puis détermine le vertex d'état (WayVertex) en fonction du vertex de la colonne liés.
		/// </summary>
		/// <param name="childLinkNodesColumn">La colonne des liés en cours de traitement.</param>
		/// <param name="advancedDetails">Détail de l'évènement.</param>
		private void ChildLinkNodesColumn_AfterInsert(ChildLinkNodesColumn childLinkNodesColumn, EventContextArgs advancedDetails)
		{
			//Colonne liés sans mode de saisie commun
			BaseTransaction trans = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;
			// Link columns are rejected when the view's kind and the key's parent kind share no
			// mode kind.
			if (!RuleSetTools.HaveCommonModeKind(childLinkNodesColumn.View.WayVertex.Kind, childLinkNodesColumn.KeyKind.KeyParentKind, trans))
			{
				// Reject.
				throw new ApplicationErrorException("ChildLinkNodeColumnHasNoCommonModeKind", childLinkNodesColumn.Node.Node_, childLinkNodesColumn.KeyKind.Node.Node_);
			}

			//Colonne liés avec un BaseLink kind n'ayant pas 2 KeyKinds
			if (childLinkNodesColumn.KeyKind.BaseLinkKind.KeyKinds.Count != 2)
			{
				// Reject.
				throw new ApplicationErrorException("ChildLinkNodeColumnLinkKindWithoutTwoKeyKinds", childLinkNodesColumn.Node.Node_);
			}

			//Colonne liés sans mode d'insertion d'edge
			if (!(canInsertAndDelete(childLinkNodesColumn.View.WayVertex, childLinkNodesColumn.KeyKind.BaseLinkKind, trans)))
			{
				// Reject.
				throw new ApplicationErrorException("ChildLinkNodeColumnNoEdgeInsertAndDelete", childLinkNodesColumn.Node.Node_, childLinkNodesColumn.KeyKind.BaseLinkKind.Node.Node_);
			}

			//Propriété sans valeur par défaut
			foreach (Property property in childLinkNodesColumn.KeyKind.BaseLinkKind.GetAllProperties)
			{
				// Attribute without a default value.
				if (property is Attribute && ((Attribute) property).DefaultValue == null)
				{
					// Reject.
					throw new ApplicationErrorException("ChildLinkNodeColumnNoDefaultValueAttribut", childLinkNodesColumn.Node.Node_, property.Node.Node_);
				}
			}

			// récupération de l'autre clé du lien
			foreach (KeyKind tmpKeyKind in childLinkNodesColumn.KeyKind.BaseLinkKind.KeyKinds)
			{
				// Differs.
				if (!tmpKeyKind.Equals(childLinkNodesColumn.KeyKind))
				{
					// Other key.
					childLinkNodesColumn.SecondKeyKind = tmpKeyKind;
				}
			}
			// contrôle au cas où le second keyKind n'aurait pas été trouvé
			if (childLinkNodesColumn.SecondKeyKind == null)
			{
				// No second key.
				throw new NullReferenceException("Unable to find the second key kind for '" + childLinkNodesColumn + "'.");
			}

			// The wrapping vertex is set last, after all the checks have passed.
			if (childLinkNodesColumn.WrappingWayVertex == null)
			{
				// Vertex.
				ViewBuilder.SetWrappingWayVertices(childLinkNodesColumn.Column, advancedDetails.NodeSetEventArgs.RoleNode, trans);
			}
		} // ChildLinkNodesColumn_AfterInsert(TypedRuleSet.ChildLinkNodesColumn, EventContextArgs)

		/// <summary>
		/// Contrôle si un WayVertex possède un edge pouvant insérer et supprimer un BaseLinkKind.
		/// </summary>
		/// <param name="wayVertex">WayVertex que l'on veut tester.</param>
		/// <param name="kind">Kind du lien que l'on veut insérer et supprimer</param>
		/// <param name="transaction">Transaction utilisée.</param>
		/// <returns>Vrai s'il existe un edge permettant d'insérer et de supprimer le BaseLinkKind, faux s'il n'y en a pas.
		/// L'edge doit, parmis tous les edges du WayVertex, posséder des modes de saisie en commun avec le BaseLinkKind passé en paramètre.</returns>
		private static bool canInsertAndDelete(WayVertex wayVertex, Kind kind, BaseTransaction transaction)
		{
			// Edges.
			foreach (ForwardEdge forwardEdge in wayVertex.NextEdges.ForwardEdges)
			{
				// A heap edge is accepted whatever its insert and delete flags are. Any other
				// forward edge needs both flags. In both cases the target vertex must share a mode
				// kind with the link kind.
				if ((forwardEdge is ForwardHeapEdge || (forwardEdge.AllowInsert && forwardEdge.AllowDelete)) && RuleSetTools.HaveCommonModeKind(forwardEdge.Edge.NextVertex.Kind, kind, transaction))
				{
					// Found.
					return true;
				}
			}
			// No edge qualifies.
			return false;
		} // canInsertAndDelete(WayVertex, Kind, BaseTransaction)

		/// <summary>
		/// Passe à jour les colonnes de KeyKind.
		/// </summary>
		/// <param name="keyKind">KeyKind en cours de traitement.</param>
		/// <param name="advancedDetails">Détail de l'évènement.</param>
		private void KeyKind_AfterUpdateKeyParentKind(KeyKind keyKind, EventContextArgs advancedDetails)
		{
			// Transaction.
			BaseTransaction trans = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;

			// Updated.
			if (advancedDetails.NodeSetEventArgs.IsUpdated)
			{
				// Columns.
				foreach (KeyParentNodeColumn keyParentNodeColumn in keyKind.KeyParentNodeColumns)
				{
					// The vertex is searched from the link view's own vertex, so each column
					// follows its own view.
					WayVertex rsWrappingWayVertex = WayProcessor.FindRightestWrappingVertex(keyKind.KeyParentKind, keyParentNodeColumn.LinkView.WayVertex, trans);
					// Found.
					if (rsWrappingWayVertex != null)
					{
						// Kept unchanged when no vertex is found.
						keyParentNodeColumn.WrappingWayVertex = rsWrappingWayVertex;
					}
				}
			}
		} // KeyKind_AfterUpdateKeyParentKind(KeyKind, EventContextArgs)

		/// <summary>
		/// Checks a new contributor against the heap view's vertex kind, then sets its wrapping
		/// vertex if none was given.
		/// </summary>
		private void ContributorNodeColumnContributor_AfterInsert(ContributorNodeColumnContributor contributorNodeColumnContributor, EventContextArgs advancedDetails)
		{
			// Link kind.
			Kind contributorDsetaClass = contributorNodeColumnContributor.ContributionLink.BaseHeapKind;
			// Heap view kind.
			Kind kindOfWayVertex = contributorNodeColumnContributor.ContributorNodeColumn.HeapView.WayVertex.Kind;

			// Transaction.
			BaseTransaction trans = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;


			// test si la ContributorDsetaClass est bien la même que le véritable contributeur du Heap
			if (!contributorDsetaClass.Equals(kindOfWayVertex))
			{
				// The error points at the wrapping vertex when there is one, and at the node
				// itself otherwise.
				throw new RuleSetProcessorException("ContributorNodeColumnNoKindOfWayVertex", contributorNodeColumnContributor.WrappingWayVertex != null ? contributorNodeColumnContributor.WrappingWayVertex.Node.Node_ : contributorNodeColumnContributor.Node.Node_);
			}

			// création du Vertex d'état automatiquement
			if (contributorNodeColumnContributor.WrappingWayVertex == null)
			{
				// puisque le vertex état est déterminé par rapport au vertex de la colonne, pas de problème
				ViewBuilder.SetWrappingWayVertices(contributorNodeColumnContributor.ContributorNodeColumn.Column, advancedDetails.NodeSetEventArgs.RoleNode, trans);
			}
		} // ContributorNodeColumnContributor_AfterInsert(ContributorNodeColumnContributor, EventContextArgs)

		/// <summary>
		/// Contrôle le lien avec le WayVertex indiqué dans le wrapping way vertex.
		/// </summary>
		/// <param name="stateColumn">MetaColonne en cours de traitement.</param>
		/// <param name="advancedDetails">Détail de l'évènement.</param>
		private void StateColumn_AfterUpdateWrappingWayVertex(StateColumn stateColumn, EventContextArgs advancedDetails)
		{
			// A cleared wrapping vertex is accepted without checks.
			if (stateColumn.WrappingWayVertex != null)
			{
				// Cast to State, which assumes the property is a State.
				State state = (State) stateColumn.Property;

				// test si StateParentKind est bien relié à l'arc d'état
				if (!RuleSetTools.HaveCommonModeKind(state.StateParentKind, stateColumn.WrappingWayVertex.Kind, advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction))
				{
					// Wrong targets are rejected.
					throw new ApplicationErrorException("StateColumnBadTarget", stateColumn.Node.Node_, stateColumn.WrappingWayVertex.Kind.Node.Node_, state.StateParentKind.Node.Node_);
				}

				// test si le Role du vertex d'état est le même que le vertex de mode de saisie
				// récupération du Role du vertex de la vue
				Data.Kind viewVertexRole = (Data.Kind) advancedDetails.NodeSetEventArgs.WritableNodeSet.FindKind(stateColumn.View.WayVertex.StartingPointKind.Code);
				// récupération du Role du vertex d'état
				Data.Kind vertexRole = (Data.Kind) advancedDetails.NodeSetEventArgs.WritableNodeSet.FindKind(stateColumn.WrappingWayVertex.StartingPointKind.Code);
				// comparaison des 2 Role
				if (!viewVertexRole.Is(vertexRole, advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction))
				{
					// A role that differs only produces a warning. The vertex is kept, but some
					// modes will not show the column.
					advancedDetails.TypedRuleSet.WritableNodeSet.SendWarning("In '" + stateColumn + "': the wrapping vertex '" + stateColumn.WrappingWayVertex + "' has a different Role than the one of the Column. All the '" + stateColumn.View.WayVertex.StartingPointKind + " modes will not be able to see this State Column'.",
						"Incomplete Wrapping Way Vertex", advancedDetails.NodeSetEventArgs.RoleNode);
				}
			} // if StateColumn.WrappingWayVertex
		} // StateColumn_AfterUpdateWrappingWayVertex(StateColumn, EventContextArgs)

		/// <summary>
		/// Contrôle le lien avec le WayVertex indiqué dans le wrapping way vertex.
		/// </summary>
		/// <param name="treeParentNodeColumn">MetaColonne en cours de traitement.</param>
		/// <param name="advancedDetails">Détail de l'évènement.</param>
		private void TreeParentNodeColumn_AfterUpdateWrappingWayVertex(TreeParentNodeColumn treeParentNodeColumn, EventContextArgs advancedDetails)
		{
			// Cleared.
			if (treeParentNodeColumn.WrappingWayVertex != null)
			{
				// The cast assumes a tree view's base kind is a BaseTreeKind.
				BaseTreeKind baseTreeKind = (BaseTreeKind) treeParentNodeColumn.TreeView.WayVertex.Kind.GetBaseKind;

				// test si MonoParentKind.ParentKind est bien relié au wrapping way vertex
				if (!RuleSetTools.HaveCommonModeKind(baseTreeKind.ParentKind, treeParentNodeColumn.WrappingWayVertex.Kind, advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction))
				{
					// Wrong targets are rejected.
					throw new ApplicationErrorException("TreeParentColumnBadTarget", treeParentNodeColumn.Node.Node_, treeParentNodeColumn.WrappingWayVertex.Kind.Node.Node_, baseTreeKind.ParentKind.Node.Node_);
				}

				// test si le Role du vertex d'état est le même que le vertex de mode de saisie
				if (!treeParentNodeColumn.WrappingWayVertex.StartingPointKind.Equals(treeParentNodeColumn.TreeView.WayVertex.StartingPointKind))
				{
					// Warning only.
					advancedDetails.TypedRuleSet.WritableNodeSet.SendWarning("In '" + treeParentNodeColumn + "': the wrapping vertex '" + treeParentNodeColumn.WrappingWayVertex + "' has a different Role than the one of the Column. All the '" + treeParentNodeColumn.TreeView.WayVertex.StartingPointKind + " modes will not be able to see this State Column'.",
						"Incomplete Wrapping Way Vertex", advancedDetails.NodeSetEventArgs.RoleNode);
				}
			} // if WrappingWayVertex
		} // TreeParentNodeColumn_AfterUpdateWrappingWayVertex(TreeParentNodeColumn, EventContextArgs)

		/// <summary>
		/// Contrôle le lien avec le WayVertex indiqué dans le wrapping way vertex.
		/// </summary>
		/// <param name="onlyParentNodeColumn">MetaColonne en cours de traitement.</param>
		/// <param name="advancedDetails">Détail de l'évènement.</param>
		private void OnlyParentNodeColumn_AfterUpdateWrappingWayVertex(OnlyParentNodeColumn onlyParentNodeColumn, EventContextArgs advancedDetails)
		{
			// Cleared.
			if (onlyParentNodeColumn.WrappingWayVertex != null)
			{
				// The cast assumes an only view's base kind is a BaseOnlyKind.
				BaseOnlyKind baseOnlyKind = (BaseOnlyKind) onlyParentNodeColumn.OnlyView.WayVertex.Kind.GetBaseKind;

				// test si MonoParentKind.ParentKind est bien relié au wrapping way vertex
				if (!RuleSetTools.HaveCommonModeKind(baseOnlyKind.ParentKind, onlyParentNodeColumn.WrappingWayVertex.Kind, advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction))
				{
					// Wrong targets are rejected.
					throw new ApplicationErrorException("OnlyParentColumnBadTarget", onlyParentNodeColumn.Node.Node_, onlyParentNodeColumn.WrappingWayVertex.Kind.Node.Node_, baseOnlyKind.ParentKind.Node.Node_);
				}

				// test si le Role du vertex d'état est le même que le vertex de mode de saisie
				if (!onlyParentNodeColumn.WrappingWayVertex.StartingPointKind.Equals(onlyParentNodeColumn.OnlyView.WayVertex.StartingPointKind))
				{
					// Warning only.
					advancedDetails.TypedRuleSet.WritableNodeSet.SendWarning("In '" + onlyParentNodeColumn + "': the wrapping vertex '" + onlyParentNodeColumn.WrappingWayVertex + "' has a different Role than the one of the Column. All the '" + onlyParentNodeColumn.OnlyView.WayVertex.StartingPointKind + " modes will not be able to see this State Column'.",
						"Incomplete Wrapping Way Vertex", advancedDetails.NodeSetEventArgs.RoleNode);
				}
			} // if WrappingWayVertex
		} // OnlyParentNodeColumn_AfterUpdateWrappingWayVertex(OnlyParentNodeColumn, EventContextArgs)

		/// <summary>
		/// Contrôle le lien avec le WayVertex indiqué dans le wrapping way vertex.
		/// </summary>
		/// <param name="keyParentNodeColumn">MetaColonne en cours de traitement.</param>
		/// <param name="advancedDetails">Détail de l'évènement.</param>
		private void KeyParentNodeColumn_AfterUpdateWrappingWayVertex(KeyParentNodeColumn keyParentNodeColumn, EventContextArgs advancedDetails)
		{
			// Here the parent kind is the key's parent kind, not a mono parent kind.
			if (keyParentNodeColumn.WrappingWayVertex != null)
			{
				// test si MonoParentKind.ParentKind est bien relié au wrapping way vertex
				if (!RuleSetTools.HaveCommonModeKind(keyParentNodeColumn.KeyKind.KeyParentKind, keyParentNodeColumn.WrappingWayVertex.Kind, advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction))
				{
					// Wrong targets are rejected.
					throw new ApplicationErrorException("KeyParentColumnBadTarget", keyParentNodeColumn.Node.Node_, keyParentNodeColumn.WrappingWayVertex.Kind.Node.Node_, keyParentNodeColumn.KeyKind.KeyParentKind.Node.Node_);
				}

				// test si le Role du vertex d'état est le même que le vertex de mode de saisie
				if (!keyParentNodeColumn.WrappingWayVertex.StartingPointKind.Equals(keyParentNodeColumn.LinkView.WayVertex.StartingPointKind))
				{
					// Warning only.
					advancedDetails.TypedRuleSet.WritableNodeSet.SendWarning("In '" + keyParentNodeColumn + "': the wrapping vertex '" + keyParentNodeColumn.WrappingWayVertex + "' has a different Role than the one of the Column. All the '" + keyParentNodeColumn.LinkView.WayVertex.StartingPointKind + " modes will not be able to see this State Column'.",
						"Incomplete Wrapping Way Vertex", advancedDetails.NodeSetEventArgs.RoleNode);
				}
			} // if WrappingWayVertex
		} // KeyParentNodeColumn_AfterUpdateWrappingWayVertex(KeyParentNodeColumn, EventContextArgs)

		/// <summary>
		/// Contrôle le lien avec le WayVertex indiqué dans le wrapping way vertex.
		/// </summary>
		/// <param name="contributorNodeColumnContributor">MetaColonne en cours de traitement.</param>
		/// <param name="advancedDetails">Détail de l'évènement.</param>
		private void ContributorNodeColumnContributor_AfterUpdateWrappingWayVertex(ContributorNodeColumnContributor contributorNodeColumnContributor, EventContextArgs advancedDetails)
		{
			// Cleared.
			if (contributorNodeColumnContributor.WrappingWayVertex != null)
			{
				// The cast to Kind assumes the contributor is a Kind, and it throws otherwise.
				Kind contributorDsetaClass = (Kind) contributorNodeColumnContributor.ContributionLink.ContributorDsetaClass.Contributor;

				// test si MonoParentKind.ParentKind est bien relié au wrapping way vertex
				if (!RuleSetTools.HaveCommonModeKind(contributorDsetaClass, contributorNodeColumnContributor.WrappingWayVertex.Kind, advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction))
				{
					// Wrong targets are rejected.
					throw new ApplicationErrorException("ContributorNodeColumnBadTarget", contributorNodeColumnContributor.Node.Node_, contributorNodeColumnContributor.WrappingWayVertex.Kind.Node.Node_, contributorDsetaClass.Node.Node_);
				}

				// test si le Role du vertex d'état est le même que le vertex de mode de saisie
				if (!contributorNodeColumnContributor.WrappingWayVertex.StartingPointKind.Equals(contributorNodeColumnContributor.ContributorNodeColumn.HeapView.WayVertex.StartingPointKind))
				{
					// Warning only.
					advancedDetails.TypedRuleSet.WritableNodeSet.SendWarning("In '" + contributorNodeColumnContributor + "': the wrapping vertex '" + contributorNodeColumnContributor.WrappingWayVertex + "' has a different Role than the one of the Column. All the '" + contributorNodeColumnContributor.ContributorNodeColumn.HeapView.WayVertex.StartingPointKind + " modes will not be able to see this State Column'.",
						"Incomplete Wrapping Way Vertex", advancedDetails.NodeSetEventArgs.RoleNode);
				}
			} // if WrappingWayVertex
		} // ContributorNodeColumnContributor_AfterUpdateWrappingWayVertex(ContributorNodeColumnContributor, EventContextArgs)

		/// <summary>
		/// Détermine le comportement de la colonne visible à l'affichage (afficher uniquement). Surtout destiné pour la classe d'interface.
		/// </summary>
		/// <param name="column">La colonne en cours de traitement.</param>
		/// <param name="advancedDetails">Détail de l'évènement.</param>
		private void Column_AfterUpdateDisplayed(TypedRuleSet.Column column, EventContextArgs advancedDetails)
		{
			// Hiding columns are handled only in the root config's view of the column.
			Config userConfig = advancedDetails.TypedRuleSet.Root.Config;
			// récupération des colonnes configurées de la vue
			ConfiguredView configuredView = userConfig.ConfiguredView(column.View);

			// When an existing column becomes displayed, its hiding columns are deleted. A column
			// just inserted as displayed has none, so that step is skipped.
			if (!advancedDetails.NodeSetEventArgs.IsInserted && column.Displayed)
			{
				// suppression des colonnes cachées qui référence cette colonne
				foreach (HidingColumn hidingColumn in configuredView.HidingColumns)
				{
					// Matches on the related column.
					if (hidingColumn.RelatedColumn.Equals(column))
					{
						// Every matching hiding column is deleted.
						hidingColumn.Delete();
					}
				}
			}
			else if (!column.Displayed)
			{
				// création d'une colonne cachée pour chaque colonne qui référence cette colonne
				foreach (DisplayedColumn displayedColumn in configuredView.DisplayedColumns)
				{
					// Matches on the related column.
					if (displayedColumn.RelatedColumn.Equals(column))
					{
						// Hide.
						configuredView.InsertHidingColumn(displayedColumn);
					}
				}
			}
		} // Column_AfterUpdateDisplayed(Column, EventContextArgs)

		/// <summary>
		/// Détermine l'ordre des colonnes.
		/// </summary>
		/// <param name="column">La colonne en cours de traitement.</param>
		/// <param name="advancedDetails">Détail de l'évènement.</param>
		private void Column_AfterUpdateRank(TypedRuleSet.Column column, EventContextArgs advancedDetails)
		{
			// Only direct user edits trigger this. Rank changes made by the expander or by
			// internal actions leave the root chain alone.
			if (advancedDetails.NodeSetEventArgs.ProcessingAction.IsUserAction && !advancedDetails.NodeSetEventArgs.ProcessingAction.IsExpanderAction)
			{
				// Chain.
				reorderRootBasicColumns(column.View);
			}
		} // Column_AfterUpdateRank(Column, EventContextArgs)

		/// <summary>
		/// Rebuilds the previous-column chain of root basic columns for the whole view. Basic
		/// columns that belong to other configs are never touched.
		/// </summary>
		private static void reorderRootBasicColumns(View view)
		{
			// A null previous column marks the head of the chain. The first column found under the
			// root config gets it.
			DisplayedColumn lastDisplayedColumn = null;

			// Columns are visited in the order of view.Columns.
			foreach (TypedRuleSet.Column column in view.Columns)
			{
				// Basic columns of each column.
				foreach (BasicColumn basicColumn in column.BasicColumns)
				{
					// Only basic columns under the root config take part, so user configs keep
					// their own order.
					if (basicColumn.ConfiguredView.Config.Equals(view.TypedRuleSet.Root.Config))
					{
						// Each root column is linked to the root column of the column before it,
						// so the chain follows the order of view.Columns. For columns A, B and C,
						// A gets null, B gets A and C gets B.
						basicColumn.PreviousDisplayedColumn = lastDisplayedColumn;
						// The current column becomes the predecessor of the next one.
						lastDisplayedColumn = basicColumn;
						// Only the first basic column under the root config is chained for each
						// column. Any others for the same column are left as they are.
						break;
					}
				} // foreach BasicColumn
			} // foreach Column
		} // reorderRootBasicColumns(TypedRuleSet.View)

		/// <summary>
		/// Détecte si on a bougé l'ordre des colonnes dans Dseta.
		/// </summary>
		/// <param name="property">La propriété en cours de traitement.</param>
		/// <param name="advancedDetails">Détail de l'évènement.</param>
		private void Property_BeforeUpdateRank(Property property, EventContextArgs advancedDetails)
		{
			// The transaction is the queue key.
			BaseTransaction trans = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;

			// Property inserts do not count as rank moves. Only changes to existing properties do.
			if (!advancedDetails.NodeSetEventArgs.IsInserted) // modification
			{
				// User.
				if (advancedDetails.NodeSetEventArgs.ProcessingAction.IsUserAction && !advancedDetails.NodeSetEventArgs.ProcessingAction.IsExpanderAction)
				{
					// All mode kinds of the property's base kind are scanned, because a rank
					// change can move columns in any view of any mode.
					foreach (Kind kind in RuleSetTools.GetAllModeKinds(property.PropertyGroup.Kind.GetBaseKind))
					{
						// Views of every vertex of the kind.
						foreach (View view in kind.WayVertices.Views)
						{
							// The view is queued only if its ranks are still the default ones.
							// Views whose columns were ordered by hand keep that order when a
							// property rank changes.
							if (areColumnsInDefaultOrder(view))
							{
								// Views are queued per transaction. This keeps rank edits that run
								// in separate transactions from mixing their views.
								if (!viewsToReOrder.ContainsKey(trans))
								{
									// A new queue is created on the first matching view of a
									// transaction.
									viewsToReOrder.Add(trans, new IndexedCollection<View>());
								}
								// The same view can be queued more than once when several rank
								// updates in one transaction find it. It is then reordered once
								// for each entry.
								viewsToReOrder[trans].Add(view);
							}
						}
					}
				}
			}
		} // Property_BeforeUpdateRank(Property, EventContextArgs)

		/// <summary>
		/// Détecte si on a bougé l'ordre des propriétées dans Dseta.
		/// </summary>
		/// <param name="property">La propriété en cours de traitement.</param>
		/// <param name="advancedDetails">Détail de l'évènement.</param>
		private void Property_AfterUpdateRank(Property property, EventContextArgs advancedDetails)
		{
			// The transaction is the queue key.
			BaseTransaction trans = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;

			// Must use the same check as the Before handler, or queued views would never be
			// drained.
			if (!advancedDetails.NodeSetEventArgs.IsInserted) // modification
			{
				// User.
				if (advancedDetails.NodeSetEventArgs.ProcessingAction.IsUserAction && !advancedDetails.NodeSetEventArgs.ProcessingAction.IsExpanderAction)
				{
					// Nothing is queued when the Before handler found no view in default order. In
					// that case no rank is rewritten.
					if (viewsToReOrder.ContainsKey(trans))
					{
						// Each queued view.
						foreach (View view in viewsToReOrder[trans])
						{
							// Ranks are renumbered first and the root chain is rebuilt after. The
							// chain follows view.Columns, so it must see the new ranks.
							reorderColumns(view);
							// The root chain is rebuilt after the new ranks are written.
							reorderRootBasicColumns(view);
						}

						// Removing the entry keeps the dictionary from growing for each
						// transaction. It also makes sure a later rank update starts from an empty
						// queue.
						viewsToReOrder.Remove(trans);
					}
				}
			}
		} // Property_AfterUpdateRank(Property, EventContextArgs)

		/// <summary>
		/// Returns true only if every rank matches the default numbering.
		/// </summary>
		private static bool areColumnsInDefaultOrder(View view)
		{
			// Ranks start at 1, and each present column raises the expected rank by one, so no
			// gaps are allowed. Ranks of 1, 2 and 4 fail at the third column.
			int rank = 1;

			if (view is TreeView)
			{
				// Tree view.
				TreeView treeView = (TreeView) view;
				// Parent column.
				if (treeView.TreeParentNodeColumn != null)
				{
					// The tree parent column comes first and the key column second.
					if (treeView.TreeParentNodeColumn.Column.Rank != rank)
					{
						// Mismatch.
						return false;
					}
					// Advance.
					rank++;
				}

				// Key column.
				if (treeView.TreeKeyColumn != null)
				{
					// The key column is checked after the parent column.
					if (treeView.TreeKeyColumn.Column.Rank != rank)
					{
						// Mismatch.
						return false;
					}
					// Advance.
					rank++;
				}
			}
			else if (view is OnlyView)
			{
				// Only view.
				OnlyView onlyView = (OnlyView) view;
				// Only parent column.
				if (onlyView.OnlyParentNodeColumn != null)
				{
					// Compare.
					if (onlyView.OnlyParentNodeColumn.Column.Rank != rank)
					{
						// Mismatch.
						return false;
					}
					// Advance.
					rank++;
				}
			}
			else if (view is LinkView)
			{
				// Link view.
				LinkView linkView = (LinkView) view;
				// Key parent columns must follow the order of the link kind's key kinds, not the
				// order in which they are stored on the view.
				foreach (KeyKind keyKind in ((BaseLinkKind) linkView.Kind.GetBaseKind).KeyKinds)
				{
					foreach (KeyParentNodeColumn keyParentNodeColumn in linkView.KeyParentNodeColumns)
					{
						// The key column's kind must match the key kind being checked.
						if (keyParentNodeColumn.KeyKind.Equals(keyKind))
						{
							// Compare.
							if (keyParentNodeColumn.Column.Rank != rank)
							{
								// Mismatch.
								return false;
							}
							// The expected rank moves on only for key columns that matched.
							rank++;
						}
					}
				}
			}
			else if (view is HeapView)
			{
				// Heap view.
				HeapView heapView = (HeapView) view;
				// A heap view's contributor column comes before all property columns.
				if (heapView.ContributorNodeColumn != null)
				{
					// A heap view with no contributor column starts the properties at 1.
					if (heapView.ContributorNodeColumn.Column.Rank != rank)
					{
						// Mismatch.
						return false;
					}
					// Advance.
					rank++;
				}
			} // if

			// A property without a column in this view takes no rank. The next present column
			// expects the same number.
			foreach (Kind kind in RuleSetTools.GetAllModeKinds(view.Kind.GetBaseKind))
			{
				// Each property.
				foreach (Property property in kind.PropertyGroups.Properties)
				{
					// si propriété non vide
					if (view.PropertyColumn(property) != null)
					{
						// Compares the actual rank with the expected one.
						if (view.PropertyColumn(property).Column.Rank != rank)
						{
							// Mismatch.
							return false;
						}
						// Advance.
						rank++;
					}
				}
			}

			// si on est là, c'est que c'est juste
			return true;
		} // areColumnsInDefaultOrder(View)

		/// <summary>
		/// Calcule le nouvel ordre de la vue pour une numérotation en incrément de 1.
		/// <remarks>Cette action ne doit pas être exécutée si l'on est expanseur</remarks>
		/// </summary>
		/// <param name="view">La vue en cours de traitement.</param>
		private static void reorderColumns(View view)
		{
			// Numbering starts at 1.
			int rank = 1;

			if (view is TreeView)
			{
				// Tree view.
				TreeView treeView = (TreeView) view;
				if (treeView.TreeParentNodeColumn != null)
				{
					// A tree parent column always gets rank 1.
					treeView.TreeParentNodeColumn.Column.Rank = rank;
					// Advance.
					rank++;
				}

				if (treeView.TreeKeyColumn != null)
				{
					// The key column follows the parent column, or it gets rank 1 when there is no
					// parent column.
					treeView.TreeKeyColumn.Column.Rank = rank;
					// Advance.
					rank++;
				}
			}
			else if (view is OnlyView)
			{
				// Only view.
				OnlyView onlyView = (OnlyView) view;
				if (onlyView.OnlyParentNodeColumn != null)
				{
					// An only parent column always gets rank 1.
					onlyView.OnlyParentNodeColumn.Column.Rank = rank;
					// Advance.
					rank++;
				}
			}
			else if (view is LinkView)
			{
				// Link view.
				LinkView linkView = (LinkView) view;
				// The cast assumes a LinkView's base kind is a BaseLinkKind, and it throws
				// otherwise. The same cast is made in areColumnsInDefaultOrder.
				foreach (KeyKind keyKind in ((BaseLinkKind) linkView.Kind.GetBaseKind).KeyKinds)
				{
					foreach (KeyParentNodeColumn keyParentNodeColumn in linkView.KeyParentNodeColumns)
					{
						// The key column's kind must match the key kind being numbered.
						if (keyParentNodeColumn.KeyKind.Equals(keyKind))
						{
							// Key columns are numbered in the order of the key kinds.
							keyParentNodeColumn.Column.Rank = rank;
							// Advance.
							rank++;
						}
					}
				}
			}
			else if (view is HeapView)
			{
				// Heap view.
				HeapView heapView = (HeapView) view;
				if (heapView.ContributorNodeColumn != null)
				{
					// Assign.
					heapView.ContributorNodeColumn.Column.Rank = rank;
					// The contributor column's rank comes before the property columns.
					rank++;
				}
			} // if

			// Each mode kind.
			foreach (Kind kind in RuleSetTools.GetAllModeKinds(view.Kind.GetBaseKind))
			{
				// Each property.
				foreach (Property property in kind.PropertyGroups.Properties)
				{
					// si propriété non vide
					if (view.PropertyColumn(property) != null)
					{
						// The column is looked up twice, and both lookups must return the same
						// column.
						view.PropertyColumn(property).Column.Rank = rank;
						// Advance.
						rank++;
					}
				}
			}

		} // reorderColumns(View)

		/// <summary>
		/// Met à jour les droits d'accès aux colonnes.
		/// </summary>
		/// <param name="propertyColumn">La colonne en cours de traitement.</param>
		/// <param name="advancedDetails">Détail de l'évènement.</param>
		private void PropertyColumn_AfterUpdateAllowUpdate(PropertyColumn propertyColumn, EventContextArgs advancedDetails)
		{
			// les colonnes en écriture seule ne sont pas visible dans les vues
			if (propertyColumn is TriggerColumn && !propertyColumn.AllowUpdate)
			{
				// This sets Displayed, which in turn runs Column_AfterUpdateDisplayed and creates
				// the hiding columns.
				propertyColumn.Column.Displayed = false;
			}
		} // PropertyColumn_AfterUpdateAllowUpdate(PropertyColumn, EventContextArgs)

		/// <summary>
		/// Detaches the column from the chain.
		/// </summary>
		private void DisplayedColumn_BeforeDelete(DisplayedColumn displayedColumn, EventContextArgs advancedDetails)
		{
			// The following columns are moved onto this column's predecessor before it goes away.
			// For a chain A, B, C, deleting B leaves C pointing at A.
			foreach (DisplayedColumn nextDisplayedColumn in displayedColumn.NextDisplayedColumns)
			{
				// Must run before the delete, while NextDisplayedColumns still lists the
				// followers.
				nextDisplayedColumn.PreviousDisplayedColumn = displayedColumn.PreviousDisplayedColumn;
			}
		} // DisplayedColumn_BeforeDelete(DisplayedColumn, EventContextArgs)

		/// <summary>
		/// Détermine si c'est la colonne est une colonne racine.
		/// </summary>
		/// <param name="configuredColumn">La colonne en cours de traitement.</param>
		/// <returns>True s'il s'agit d'une colonne racine, sinon False.</returns>
		private static bool isTheRootConfigColumn(ConfiguredColumn configuredColumn)
		{
			// A configured column is a root column when its view's config is the root config of
			// the rule set.
			return configuredColumn.ConfiguredView.Config.Equals(configuredColumn.TypedRuleSet.Root.Config);
		} // isTheRootConfigColumn(ConfiguredColumn)

		/// <summary>
		/// Détermine la colonne racine d'une colonne métier.
		/// </summary>
		/// <param name="column">La colonne en cours de traitement.</param>
		/// <returns>La colonne racine.</returns>
		private static BasicColumn findRootBasicColumn(TypedRuleSet.Column column)
		{
			// Scan.
			foreach (BasicColumn basicColumn in column.BasicColumns)
			{
				// Root config test.
				if (isTheRootConfigColumn(basicColumn))
				{
					// Root found.
					return basicColumn;
				}
			}
			// Null means the column has no root basic column. The style and alignment handlers
			// below do not check for it.
			return null;
		} // findRootBasicColumn(Column)

		/// <summary>
		/// Sends the column's header and name style to its root column.
		/// </summary>
		private void Column_AfterUpdateUsedForHeaderAndNameTextStyle(TypedRuleSet.Column column, EventContextArgs advancedDetails)
		{
			// Copies the column's header and name text style to its root basic column.
			BasicColumn rootBasicColumn = findRootBasicColumn(column);

			// mise à jour du style de texte de la colonne racine
			if (!Equals(rootBasicColumn.UsedForHeaderAndNameTextStyle, column.UsedForHeaderAndNameTextStyle))
			{
				// Copied only when the values differ.
				rootBasicColumn.UsedForHeaderAndNameTextStyle = column.UsedForHeaderAndNameTextStyle;
			} // if rootBasicColumn

		} // Column_AfterUpdateUsedForHeaderAndNameTextStyle(Column, EventContextArgs)

		/// <summary>
		/// Sends the column's header and name alignment to its root column.
		/// </summary>
		private void Column_AfterUpdateUsedForHeaderAndNameTextAlignment(TypedRuleSet.Column column, EventContextArgs advancedDetails)
		{
			// Copies the column's header and name alignment to its root basic column.
			BasicColumn rootBasicColumn = findRootBasicColumn(column);

			// mise à jour du style de texte de la colonne racine
			if (!Equals(rootBasicColumn.UsedForHeaderAndNameTextAlignment, column.UsedForHeaderAndNameTextAlignment))
			{
				// Copied only when the values differ.
				rootBasicColumn.UsedForHeaderAndNameTextAlignment = column.UsedForHeaderAndNameTextAlignment;
			} // if rootBasicColumn
		} // Column_AfterUpdateUsedForHeaderAndNameTextAlignment(Column, EventContextArgs)

		/// <summary>
		/// Sends the column's alignment to its root column.
		/// </summary>
		private void Column_AfterUpdateTextAlignment(TypedRuleSet.Column column, EventContextArgs advancedDetails)
		{
			// Copies the column's text alignment to its root basic column.
			BasicColumn rootBasicColumn = findRootBasicColumn(column);

			// mise à jour du style de texte de la colonne racine
			if (!Equals(rootBasicColumn.TextAlignment, column.TextAlignment))
			{
				// Copied only when the values differ.
				rootBasicColumn.TextAlignment = column.TextAlignment;
			} // if rootBasicColumn
		} // Column_AfterUpdateTextAlignment(Column, EventContextArgs)

		/// <summary>
		/// Sends the column's style to its root column.
		/// </summary>
		private void Column_AfterUpdateTextStyle(TypedRuleSet.Column column, EventContextArgs advancedDetails)
		{
			// Copies the column's text style to its root basic column.
			BasicColumn rootBasicColumn = findRootBasicColumn(column);

			// mise à jour du style de texte de la colonne racine
			if (!Equals(rootBasicColumn.TextStyle, column.TextStyle))
			{
				// Copied only when the values differ.
				rootBasicColumn.TextStyle = column.TextStyle;
			}
		} // Column_AfterUpdateTextStyle(Column, EventContextArgs)

		/// <summary>
		/// Copies a root column's header and name style change back to the column.
		/// </summary>
		private void DisplayedColumn_AfterUpdateUsedForHeaderAndNameTextStyle(DisplayedColumn displayedColumn, EventContextArgs advancedDetails)
		{
			// si colonne racine
			if (isTheRootConfigColumn(displayedColumn))
			{
				// The cast assumes a root displayed column is always a BasicColumn.
				TypedRuleSet.Column column = ((BasicColumn) displayedColumn).Column;

				// mise à jour du style de texte dans la colonne
				if (!Equals(column.UsedForHeaderAndNameTextStyle, displayedColumn.UsedForHeaderAndNameTextStyle))
				{
					// Copied only when the values differ.
					column.UsedForHeaderAndNameTextStyle = displayedColumn.UsedForHeaderAndNameTextStyle;
				}
			}
		} // DisplayedColumn_AfterUpdateUsedForHeaderAndNameTextStyle(DisplayedColumn, EventContextArgs)

		/// <summary>
		/// Copies a root column's header and name alignment change back to the column.
		/// </summary>
		private void DisplayedColumn_AfterUpdateUsedForHeaderAndNameTextAlignment(DisplayedColumn displayedColumn, EventContextArgs advancedDetails)
		{
			// si colonne racine
			if (isTheRootConfigColumn(displayedColumn))
			{
				// Copies the root column's header and name alignment back to the column.
				TypedRuleSet.Column column = ((BasicColumn) displayedColumn).Column;

				// mise à jour du style de texte dans la colonne
				if (!Equals(column.UsedForHeaderAndNameTextAlignment, displayedColumn.UsedForHeaderAndNameTextAlignment))
				{
					// Copied only when the values differ.
					column.UsedForHeaderAndNameTextAlignment = displayedColumn.UsedForHeaderAndNameTextAlignment;
				}
			}
		} // DisplayedColumn_AfterUpdateUsedForHeaderAndNameTextAlignment(DisplayedColumn, EventContextArgs)

		/// <summary>
		/// Copies a root column's text style change back to the column.
		/// </summary>
		private void DisplayedColumn_AfterUpdateTextStyle(DisplayedColumn displayedColumn, EventContextArgs advancedDetails)
		{
			// si colonne racine
			if (isTheRootConfigColumn(displayedColumn))
			{
				// Copies the root column's text style back to the column.
				TypedRuleSet.Column column = ((BasicColumn) displayedColumn).Column;

				// mise à jour du style de texte dans la colonne
				if (!Equals(column.TextStyle, displayedColumn.TextStyle))
				{
					// Copied only when the values differ.
					column.TextStyle = displayedColumn.TextStyle;
				}
			}
		} // DisplayedColumn_AfterUpdateTextStyle(DisplayedColumn, EventContextArgs)

		/// <summary>
		/// Copies a root column's alignment change back to the column.
		/// </summary>
		private void DisplayedColumn_AfterUpdateTextAlignment(DisplayedColumn displayedColumn, EventContextArgs advancedDetails)
		{
			// si colonne racine
			if (isTheRootConfigColumn(displayedColumn))
			{
				// Copies the root column's text alignment back to the column.
				TypedRuleSet.Column column = ((BasicColumn) displayedColumn).Column;

				// mise à jour du style de texte dans la colonne
				if (!Equals(column.TextAlignment, displayedColumn.TextAlignment))
				{
					// Copied only when the values differ.
					column.TextAlignment = displayedColumn.TextAlignment;
				}
			}
		} // DisplayedColumn_AfterUpdateTextAlignment(DisplayedColumn, EventContextArgs)

		/// <summary>
		/// On ré-ordonne la première colonne de la nouvelle liste de colonne (sans la colonne supprimée).
		/// </summary>
		/// <param name="basicColumn">La colonne en cours de traitement.</param>
		/// <param name="advancedDetails">Détail de l'évènement.</param>
		private void BasicColumn_AfterDelete(BasicColumn basicColumn, EventContextArgs advancedDetails)
		{
			// A column already detached from its view has nothing left to reorder.
			if (basicColumn.Column.View != null)
			{
				// Rebuild.
				reorderRootBasicColumns(basicColumn.Column.View);
			}
		} // BasicColumn_AfterDelete(BasicColumn, EventContextArgs)

		/// <summary>
		/// Détermine si les vues doivent être accessibles en écriture ou pas. Prend en compte ViewsAreReadOnly.<para/>
		/// Met à jour les droits des vues suivant le droit ViewAreReadOnly.<para/>
		/// </summary>
		/// <param name="wayVertex">Le vertex en cours de traitement.</param>
		/// <param name="advancedDetails">Détail de l'évènement.</param>
		private void WayVertex_AfterUpdateViewsAsReadonly(WayVertex wayVertex, EventContextArgs advancedDetails)
		{
			// Also updates the insert and delete rights on the incoming forward edges, through
			// setAllViewsAccessRights.
			setAllViewsAccessRights(wayVertex);
		} // private void WayVertex_AfterUpdateViewsAsReadonly(WayVertex wayVertex, EventContextArgs advancedDetails)

		/// <summary>
		/// Crée une vue par défaut pour le vertex avec les propriétés attribuées.
		/// </summary>
		/// <param name="wayVertex">Le vertex en cours de traitement.</param>
		/// <param name="parameters"></param>
		/// <param name="advancedDetails">Détail de l'évènement.</param>
		private void WayVertex_AfterUpdateCreateDefaultView(WayVertex wayVertex, string[] parameters, EventContextArgs advancedDetails)
		{
			// A root kind gets a single view of its own kind, and no default columns are built for
			// it.
			if (wayVertex.Kind.IsRoot)
			{
				// si vertex correspond à la classe d'instance de base
				wayVertex.InsertView(wayVertex.Kind);
			}
			else
			{
				// création d'une vue par défaut
				ViewBuilder.CreateDefaultView(wayVertex, advancedDetails.NodeSetEventArgs.RoleNode, advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction);
			}
		} // WayVertex_AfterUpdateCreateDefaultView(WayVertex, string[], EventContextArgs)

		/// <summary>
		/// Crée toutes les vues des modes du vertex.
		/// </summary>
		/// <param name="wayVertex">Le vertex en cours de traitement.</param>
		/// <param name="parameters"></param>
		/// <param name="advancedDetails">Détail de l'évènement.</param>
		private void WayVertex_AfterUpdateCreateDefaultModeViews(WayVertex wayVertex, string[] parameters, EventContextArgs advancedDetails)
		{
			// As for the default view, a root kind gets one view instead of one view per mode.
			if (wayVertex.Kind.IsRoot)
			{
				// si vertex correspond à la classe d'instance de base
				wayVertex.InsertView(wayVertex.Kind);
			}
			else
			{
				// création de toutes les vues des modes
				ViewBuilder.CreateDefaultModeViews(wayVertex, advancedDetails.NodeSetEventArgs.RoleNode, advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction);
			}
		} // WayVertex_AfterUpdateCreateDefaultModeViews(WayVertex, string[], EventContextArgs)

		/// <summary>
		/// Met à jour les droits d'accès aux vues.
		/// </summary>
		/// <param name="wayVertex">Le vertex en cours de traitement.</param>
		/// <param name="advancedDetails">Détail de l'évènement.</param>
		private void WayVertex_AfterUpdateViewsAreReadonly(WayVertex wayVertex, EventContextArgs advancedDetails)
		{
			// si besoin de mettre à jour les droits
			if (wayVertex.ViewsAreReadonly.HasValue)
			{
				// The flag is inverted, so true means read-only and AllowUpdate is set to false.
				bool allowUpdate = !wayVertex.ViewsAreReadonly.Value;
				// mise à jour de toutes les vues
				foreach (View view in wayVertex.Views)
				{
					setAllColumnsAccessRights(view, allowUpdate);
				}
			}
		} // WayVertex_AfterUpdateViewsAreReadonly(WayVertex, EventContextArgs)


		/// <summary>
		/// Finalizer.
		/// </summary>
		~ViewModifier()
		{
			// The finalizer releases nothing managed.
			Dispose(false);
		}
		/// <summary>
		/// Public dispose.
		/// </summary>
		public void Dispose()
		{
			// Full dispose.
			Dispose(true);
			// The finalizer is no longer needed once the resources have been released.
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Only the explicit Dispose releases the events manager and the queued collections. The
		/// finalizer path does nothing, since those objects may already be finalized.
		/// </summary>
		private void Dispose(bool disposing)
		{
			// Managed cleanup.
			if (disposing)
			{
				// Null after the first dispose.
				if (eventsManager != null)
				{
					// Unregisters all handlers, so rule set events stop reaching this object.
					eventsManager.Dispose();
					// Setting the field to null makes a second Dispose call do nothing for the
					// manager.
					eventsManager = null;
				}

				// Pending queues.
				foreach (IndexedCollection<View> views in viewsToReOrder.Values)
				{
					// Each queued collection is disposed before the dictionary is cleared.
					views.Dispose();
				}

				// Clearing the dictionary drops every pending reorder, so later rank events find
				// nothing queued.
				viewsToReOrder.Clear();
			}
		}
	}
}
