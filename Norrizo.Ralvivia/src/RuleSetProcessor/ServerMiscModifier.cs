/*
 * Keeps a typed rule set's derived values and cross-references consistent by reacting to model
 * events. The constructor registers one private handler per object type and event name with an
 * EventsManager, then clears every logged flag on access-role links; the manager is held until
 * Dispose releases it. Most handlers read the transaction from the event arguments and pass it to
 * static refresh helpers, which recompute names, headers, codes and grouping labels from the rule
 * set's WritableNodeSet defaults. Other handlers enforce rules by throwing, fill existing nodes
 * with default or rank values, or reload getter-expression signatures. The rest keep role and
 * access links and logged flags aligned, copy icon images, and apply themes to roles.
 */
using System;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Expression.Parsing;
using Attribute = Norrizo.Ralvivia.TypedRuleSet.Attribute;
using Global = Norrizo.Ralvivia.TypedRuleSet.Global;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
	/// <summary>
	/// In charge of managing all content modification.
	/// </summary>
	public class ServerMiscModifier : IDisposable
	{
		/// <summary>
		/// Rule set whose Global event sources are subscribed in the constructor. The handlers also
		/// use its Root, WritableNodeSet, role lookup and messaging.
		/// </summary>
		private readonly TypedRuleSet.TypedRuleSet ruleSet;
		/// <summary>
		/// Holds every registration made in the constructor. It is not readonly because Dispose
		/// releases it and sets it to null, so a second Dispose call does nothing.
		/// </summary>
		private EventsManager eventsManager;

		/// <summary>
		/// Creator.
		/// </summary>
		public ServerMiscModifier(TypedRuleSet.TypedRuleSet ruleSet)
		{
			this.ruleSet = ruleSet;
			// The manager must exist before the first Register call below.
			eventsManager = new EventsManager();

			// Each Register call pairs an event source from ruleSet.Global with an event name and
			// a delegate of the matching Global type, such as KindGlobal.EventDelegate for
			// Global.Kind. The same handler shape, taking the typed object plus EventContextArgs,
			// is used throughout.
			eventsManager.Register(this.ruleSet.Global.Kind, "AfterInsert", new Global.KindGlobal.EventDelegate(Kind_AfterInsert));
			eventsManager.Register(this.ruleSet.Global.Kind, "BeforeDelete", new Global.KindGlobal.EventDelegate(Kind_BeforeDelete));
			eventsManager.Register(this.ruleSet.Global.Kind, "AfterUpdateCode", new Global.KindGlobal.EventDelegate(Kind_AfterUpdateCode));
			eventsManager.Register(this.ruleSet.Global.Kind, "AfterUpdateName", new Global.KindGlobal.EventDelegate(Kind_AfterUpdateName));
			eventsManager.Register(this.ruleSet.Global.Kind, "AfterUpdateHeader", new Global.KindGlobal.EventDelegate(Kind_AfterUpdateHeader));
			eventsManager.Register(this.ruleSet.Global.Kind, "AfterUpdateGroupingNodeCode", new Global.KindGlobal.EventDelegate(Kind_AfterUpdateGroupingNodeCode));
			eventsManager.Register(this.ruleSet.Global.Kind, "AfterUpdateGroupingNodeLabel", new Global.KindGlobal.EventDelegate(Kind_AfterUpdateGroupingNodeLabel));

			// Key kinds recompute their derived texts when inserted or when either of their
			// versions changes.
			eventsManager.Register(this.ruleSet.Global.KeyKind, "AfterInsert", new Global.KeyKindGlobal.EventDelegate(KeyKind_AfterInsert));
			eventsManager.Register(this.ruleSet.Global.KeyKind, "AfterUpdateVersion", new Global.KeyKindGlobal.EventDelegate(KeyKind_AfterUpdateVersion));
			eventsManager.Register(this.ruleSet.Global.KeyKind, "AfterUpdateReverseVersion", new Global.KeyKindGlobal.EventDelegate(KeyKind_AfterUpdateReverseVersion));

			// States follow the same pattern as key kinds: a version change refreshes all derived
			// texts, and a reverse version change refreshes only the reverse ones.
			eventsManager.Register(this.ruleSet.Global.State, "AfterUpdateVersion", new Global.StateGlobal.EventDelegate(State_AfterUpdateVersion));
			eventsManager.Register(this.ruleSet.Global.State, "AfterUpdateReverseVersion", new Global.StateGlobal.EventDelegate(State_AfterUpdateReverseVersion));

			// Inserting a property fills defaults and derived texts. Changes to an attribute's
			// AllowNull or DefaultValue may write values into nodes that already exist.
			eventsManager.Register(this.ruleSet.Global.Property, "AfterInsert", new Global.PropertyGlobal.EventDelegate(Property_AfterInsert));
			eventsManager.Register(this.ruleSet.Global.Attribute, "AfterUpdateAllowNull", new Global.AttributeGlobal.EventDelegate(Attribute_AfterUpdateAllowNull));
			eventsManager.Register(this.ruleSet.Global.Attribute, "AfterUpdateDefaultValue", new Global.AttributeGlobal.EventDelegate(Attribute_AfterUpdateDefaultValue));

			eventsManager.Register(this.ruleSet.Global.ModeKind, "BeforeUpdateImplemented", new Global.ModeKindGlobal.EventDelegate(ModeKind_BeforeUpdateImplemented));

			// The BeforeChange check rejects inserting a property under an unimplemented mode
			// kind. Property_AfterInsert also returns early for such kinds.
			eventsManager.Register(this.ruleSet.Global.Property, "BeforeChange", new Global.PropertyGlobal.EventDelegate(Property_BeforeChange));

			// EventWithParametersDelegate handlers receive an extra string array. None of the
			// handlers in this class reads it.
			eventsManager.Register(this.ruleSet.Global.Kind, "AfterUpdateDeleteAllNodes", new Global.KindGlobal.EventWithParametersDelegate(Kind_AfterUpdateDeleteAllNodes));

			// Getter-expression signatures are loaded, unloaded or reloaded whenever their code,
			// formula or returned type changes.
			eventsManager.Register(this.ruleSet.Global.GetterExpression, "AfterInsert", new Global.GetterExpressionGlobal.EventDelegate(GetterExpression_AfterInsert));
			eventsManager.Register(this.ruleSet.Global.GetterExpression, "AfterDelete", new Global.GetterExpressionGlobal.EventDelegate(GetterExpression_AfterDelete));
			eventsManager.Register(this.ruleSet.Global.GetterExpression, "AfterUpdateFormula", new Global.GetterExpressionGlobal.EventDelegate(GetterExpression_AfterUpdateFormula));
			eventsManager.Register(this.ruleSet.Global.Property, "AfterUpdateCode", new Global.PropertyGlobal.EventDelegate(Property_AfterUpdateCode));
			eventsManager.Register(this.ruleSet.Global.NodeGetter, "AfterUpdateReturnedKind", new Global.NodeGetterGlobal.EventDelegate(NodeGetter_AfterUpdateReturnedKind));
			eventsManager.Register(this.ruleSet.Global.DataTypeGetter, "AfterUpdateReturnedDataType", new Global.DataTypeGetterGlobal.EventDelegate(DataTypeGetter_AfterUpdateReturnedDataType));

			eventsManager.Register(this.ruleSet.Global.LinkKind, "AfterUpdateBreaksOnSuccessfulCombinationChecking", new Global.LinkKindGlobal.EventDelegate(LinkKind_AfterUpdateBreaksOnSuccessfulCombinationChecking));

			eventsManager.Register(this.ruleSet.Global.Kind, "AfterUpdateIsReferenceData", new Global.KindGlobal.EventDelegate(Kind_AfterUpdateIsReferenceData));

			// Rights management: role and access insertion, default access creation, logged-state
			// propagation, and plug-in role kinds driven by contribution links.
			eventsManager.Register(this.ruleSet.Global.Role, "AfterInsert", new Global.RoleGlobal.EventDelegate(Role_AfterInsert));
			eventsManager.Register(this.ruleSet.Global.Role, "AfterUpdateCreateDefaultAccess", new Global.RoleGlobal.EventWithParametersDelegate(Role_AfterUpdateCreateDefaultAccess));
			eventsManager.Register(this.ruleSet.Global.LinkBetweenAccessAndRole, "AfterUpdateLogged", new Global.LinkBetweenAccessAndRoleGlobal.EventDelegate(LinkBetweenAccessAndRole_AfterUpdateLogged));
			eventsManager.Register(this.ruleSet.Global.ContributionLink, "AfterInsert", new Global.ContributionLinkGlobal.EventDelegate(Contributor_AfterInsert));
			eventsManager.Register(this.ruleSet.Global.ContributionLink, "AfterDelete", new Global.ContributionLinkGlobal.EventDelegate(ContributionLink_AfterDelete));

			eventsManager.Register(this.ruleSet.Global.Access, "AfterUpdateAccessAllAppliRoles", new Global.AccessGlobal.EventDelegate(Access_AfterUpdateAccessAllAppliRoles));
			eventsManager.Register(this.ruleSet.Global.Access, "AfterUpdateLogin", new Global.AccessGlobal.EventDelegate(Access_AfterUpdateLogin));
			eventsManager.Register(this.ruleSet.Global.Access, "AfterInsert", new Global.AccessGlobal.EventDelegate(Access_AfterInsert));

			// Icon images are copied into conditional icons whenever either side changes.
			eventsManager.Register(this.ruleSet.Global.ConditionalNodeIcon, "AfterUpdateIcon", new Global.ConditionalNodeIconGlobal.EventDelegate(ConditionalNodeIcon_AfterUpdateIcon));
			eventsManager.Register(this.ruleSet.Global.ViewConditionalNodeIcon, "AfterUpdateIcon", new Global.ViewConditionalNodeIconGlobal.EventDelegate(ViewConditionalNodeIcon_AfterUpdateIcon));
			eventsManager.Register(this.ruleSet.Global.Icon, "AfterInsert", new Global.IconGlobal.EventDelegate(Icon_AfterInsert));
			eventsManager.Register(this.ruleSet.Global.Icon, "AfterUpdateImage", new Global.IconGlobal.EventDelegate(Icon_AfterUpdateImage));

			eventsManager.Register(this.ruleSet.Global.Theme, "AfterUpdateApplyToAll", new Global.ThemeGlobal.EventWithParametersDelegate(Theme_AfterUpdateApplyToAll));
			eventsManager.Register(this.ruleSet.Global.Theme, "AfterUpdateApplyToAllNotDefined", new Global.ThemeGlobal.EventWithParametersDelegate(Theme_AfterUpdateApplyToAllNotDefined));

			// The Root handlers raise fixed exceptions or send fixed messages, whatever the node's
			// content.
			eventsManager.Register(this.ruleSet.Global.Root, "AfterUpdateTestInternalError", new Global.RootGlobal.EventWithParametersDelegate(Root_AfterUpdateTestInternalError));
			eventsManager.Register(this.ruleSet.Global.Root, "AfterUpdateTestUserError", new Global.RootGlobal.EventWithParametersDelegate(Root_AfterUpdateTestUserError));
			eventsManager.Register(this.ruleSet.Global.Root, "AfterUpdateTestSendMessage", new Global.RootGlobal.EventWithParametersDelegate(Root_AfterUpdateTestSendMessage));

			// Runs once per construction, after every registration, and clears the logged flag on
			// all access-role links.
			AfterStart();
		}

		#region Kind

		/// <summary>
		/// Fills only the derived texts that are still null after insertion, so any value supplied
		/// with the insert is kept. The grouping node code is set first, then the name, header and
		/// grouping label.
		/// </summary>
		private void Kind_AfterInsert(Kind kind, EventContextArgs advancedDetails)
		{
			// The event's transaction is passed to every default computation, so the defaults are
			// read within the same transaction as the change.
			Multithreading.BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;

			if (kind.GroupingNodeCode == null)
				refreshKindGroupingNodeCode(kind, transaction);
			if (kind.Name == null)
				refreshKindName(kind, transaction);
			if (kind.Header == null)
				refreshKindHeader(kind, transaction);
			if (kind.GroupingNodeLabel == null)
				refreshKindGroupingNodeLabel(kind, transaction);
		}

		/// <summary>
		/// Blocks deletion while any state refers to this kind. The loop throws on its first state,
		/// so the error names only one of them, formatted as owning kind code, a dot, then state
		/// code. For example, state Owner of kind Car gives Car.Owner.
		/// </summary>
		private void Kind_BeforeDelete(Kind kind, EventContextArgs advancedDetails)
		{
			if (kind.ReferringChildStates.Count != 0)
			{
				foreach (State state in kind.ReferringChildStates)
					throw new RuleSetProcessorException("CannotDeleteReferencedKind", kind.Node.Node_, state.PropertyGroup.Kind.Code + "." + state.Code);
			}
		}

		/// <summary>
		/// A code change made by a user leaves the name and grouping node code as they are; any
		/// other change re-derives both. In every case the codes of referring states and child key
		/// kinds are rebuilt, because refreshStateCode and refreshKeyKindCode append a parent
		/// kind's code.
		/// </summary>
		private void Kind_AfterUpdateCode(Kind kind, EventContextArgs advancedDetails)
		{
			Multithreading.BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;

			if (!advancedDetails.NodeSetEventArgs.ProcessingAction.IsUserAction)
			{
				refreshKindName(kind, transaction);
				refreshKindGroupingNodeCode(kind, transaction);
			}

			foreach (State state in kind.ReferringChildStates)
				refreshStateCode(state);
			foreach (KeyKind keyKind in kind.ChildKeyKinds)
				refreshKeyKindCode(keyKind);
		}

		/// <summary>
		/// Uses the same user-action rule as the code change: the grouping label and header are
		/// re-derived only for changes not made by a user. Then referring states get new names,
		/// this kind's own states get new reverse names, and child key kinds get new names.
		/// </summary>
		private void Kind_AfterUpdateName(Kind kind, EventContextArgs advancedDetails)
		{
			Multithreading.BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;

			if (!advancedDetails.NodeSetEventArgs.ProcessingAction.IsUserAction)
			{
				refreshKindGroupingNodeLabel(kind, transaction);
				refreshKindHeader(kind, transaction);
			}

			foreach (State state in kind.ReferringChildStates)
				refreshStateName(state, transaction);
			foreach (State state in kind.PropertyGroups.States)
				refreshStateReverseName(state, transaction);
			foreach (KeyKind keyKind in kind.ChildKeyKinds)
				refreshKeyKindName(keyKind, transaction);
		}

		/// <summary>
		/// A header change is cascaded unconditionally to the headers of referring states and child
		/// key kinds.
		/// </summary>
		private void Kind_AfterUpdateHeader(Kind kind, EventContextArgs advancedDetails)
		{
			Multithreading.BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;

			foreach (State state in kind.ReferringChildStates)
				refreshStateHeader(state, transaction);
			foreach (KeyKind keyKind in kind.ChildKeyKinds)
				refreshKeyKindHeader(keyKind, transaction);
		}

		private void Kind_AfterUpdateGroupingNodeCode(Kind kind, EventContextArgs advancedDetails)
		{
		}

		/// <summary>
		/// Referring states always get a new reverse grouping label. Key kinds are refreshed only
		/// when the kind is a BaseLinkKind, through its own ChildKeyKinds.
		/// </summary>
		private void Kind_AfterUpdateGroupingNodeLabel(Kind kind, EventContextArgs advancedDetails)
		{
			Multithreading.BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;

			foreach (State state in kind.ReferringChildStates)
				refreshStateReverseGroupingNodeLabel(state, transaction);
			if (kind is BaseLinkKind)
			{
				foreach (KeyKind keyKind in (kind as BaseLinkKind).ChildKeyKinds)
					refreshKeyKindReverseGroupingNodeLabel(keyKind, transaction);
			}
		}

		#endregion

		#region KeyKind

		/// <summary>
		/// Leaves user-supplied texts intact by filling only null ones. The key kind's code is not
		/// derived on insert; it is rebuilt on a version update.
		/// </summary>
		private void KeyKind_AfterInsert(KeyKind keyKind, EventContextArgs advancedDetails)
		{
			Multithreading.BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;

			if (keyKind.Name == null)
				refreshKeyKindName(keyKind, transaction);
			if (keyKind.Header == null)
				refreshKeyKindHeader(keyKind, transaction);
			if (keyKind.ReverseGroupingNodeLabel == null)
				refreshKeyKindReverseGroupingNodeLabel(keyKind, transaction);
		}

		/// <summary>
		/// Ignored unless the event is an update. When it is, the code is rebuilt from the new
		/// version first, followed by the name, header and reverse grouping label.
		/// </summary>
		private void KeyKind_AfterUpdateVersion(KeyKind keyKind, EventContextArgs advancedDetails)
		{
			if (advancedDetails.NodeSetEventArgs.IsUpdated)
			{
				Multithreading.BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;

				refreshKeyKindCode(keyKind);
				refreshKeyKindName(keyKind, transaction);
				refreshKeyKindHeader(keyKind, transaction);
				refreshKeyKindReverseGroupingNodeLabel(keyKind, transaction);
			}
		}

		/// <summary>
		/// Only the reverse grouping label depends on the reverse version, so it is the only text
		/// refreshed here.
		/// </summary>
		private void KeyKind_AfterUpdateReverseVersion(KeyKind keyKind, EventContextArgs advancedDetails)
		{
			if (advancedDetails.NodeSetEventArgs.IsUpdated)
			{
				Multithreading.BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;

				refreshKeyKindReverseGroupingNodeLabel(keyKind, transaction);
			}
		}

		#endregion

		#region State

		/// <summary>
		/// A version change affects all five derived state texts. The code comes first, computed
		/// without a transaction, then the four default-based texts.
		/// </summary>
		private void State_AfterUpdateVersion(State state, EventContextArgs advancedDetails)
		{
			if (advancedDetails.NodeSetEventArgs.IsUpdated)
			{
				Multithreading.BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;

				refreshStateCode(state);
				refreshStateName(state, transaction);
				refreshStateHeader(state, transaction);
				refreshStateReverseName(state, transaction);
				refreshStateReverseGroupingNodeLabel(state, transaction);
			}
		}

		/// <summary>
		/// The reverse version feeds only the reverse name and the reverse grouping label.
		/// </summary>
		private void State_AfterUpdateReverseVersion(State state, EventContextArgs advancedDetails)
		{
			if (advancedDetails.NodeSetEventArgs.IsUpdated)
			{
				Multithreading.BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;

				refreshStateReverseName(state, transaction);
				refreshStateReverseGroupingNodeLabel(state, transaction);
			}
		}

		#endregion

		#region Names refresh
		/// <summary>
		/// Each helper in this region overwrites its target unconditionally. Callers that must keep
		/// user-supplied values check for null before calling.
		/// </summary>
		private static void refreshKindName(Kind kind, Multithreading.BaseTransaction transaction)
		{
			kind.Name = kind.TypedRuleSet.WritableNodeSet.DefaultName((WritableNodeSet.TreeNode)kind.Node, transaction);
		}

		private static void refreshKindHeader(Kind kind, Multithreading.BaseTransaction transaction)
		{
			kind.Header = kind.TypedRuleSet.WritableNodeSet.DefaultHeader((WritableNodeSet.TreeNode)kind.Node, transaction);
		}

		private static void refreshKindGroupingNodeCode(Kind kind, Multithreading.BaseTransaction transaction)
		{
			kind.GroupingNodeCode = kind.TypedRuleSet.WritableNodeSet.DefaultGroupingNodeCode((WritableNodeSet.TreeNode)kind.Node, transaction);
		}

		private static void refreshKindGroupingNodeLabel(Kind kind, Multithreading.BaseTransaction transaction)
		{
			kind.GroupingNodeLabel = kind.TypedRuleSet.WritableNodeSet.DefaultGroupingNodeLabel((WritableNodeSet.TreeNode)kind.Node, transaction);
		}

		/// <summary>
		/// The code is the version followed directly by the parent kind's code, with no separator.
		/// For example, version A under parent code Order gives AOrder. No transaction is needed
		/// because both parts are read from the typed objects.
		/// </summary>
		private static void refreshKeyKindCode(KeyKind keyKind)
		{
			keyKind.Code = keyKind.Version + keyKind.KeyParentKind.Code;
		}

		/// <summary>
		/// Built the same way as key kind codes: the state's version followed by its parent kind's
		/// code.
		/// </summary>
		private static void refreshStateCode(State state)
		{
			state.Code = state.Version + state.StateParentKind.Code;
		}

		private static void refreshKeyKindName(KeyKind keyKind, Multithreading.BaseTransaction transaction)
		{
			keyKind.Name = keyKind.TypedRuleSet.WritableNodeSet.DefaultName((WritableNodeSet.TreeNode)keyKind.Node, transaction);
		}

		private static void refreshStateName(State state, Multithreading.BaseTransaction transaction)
		{
			state.Name = state.TypedRuleSet.WritableNodeSet.DefaultName((WritableNodeSet.TreeNode)state.Node, transaction);
		}

		private static void refreshKeyKindHeader(KeyKind keyKind, Multithreading.BaseTransaction transaction)
		{
			keyKind.Header = keyKind.TypedRuleSet.WritableNodeSet.DefaultHeader((WritableNodeSet.TreeNode)keyKind.Node, transaction);
		}

		private static void refreshStateHeader(State state, Multithreading.BaseTransaction transaction)
		{
			state.Header = state.TypedRuleSet.WritableNodeSet.DefaultHeader((WritableNodeSet.TreeNode)state.Node, transaction);
		}

		/// <summary>
		/// The reverse name is the only default computed through DefaultReverseName. The name and
		/// header use the same defaults as kinds and key kinds.
		/// </summary>
		private static void refreshStateReverseName(State state, Multithreading.BaseTransaction transaction)
		{
			state.ReverseName = state.TypedRuleSet.WritableNodeSet.DefaultReverseName((WritableNodeSet.TreeNode)state.Node, transaction);
		}

		private static void refreshStateReverseGroupingNodeLabel(State state, Multithreading.BaseTransaction transaction)
		{
			state.ReverseGroupingNodeLabel = state.TypedRuleSet.WritableNodeSet.DefaultReverseGroupingNodeLabel((WritableNodeSet.TreeNode)state.Node, transaction);
		}

		private static void refreshKeyKindReverseGroupingNodeLabel(KeyKind keyKind, Multithreading.BaseTransaction transaction)
		{
			keyKind.ReverseGroupingNodeLabel = keyKind.TypedRuleSet.WritableNodeSet.DefaultReverseGroupingNodeLabel((WritableNodeSet.TreeNode)keyKind.Node, transaction);
		}

		#endregion
		/// <summary>
		/// Ordered steps for a new property: skip unimplemented mode kinds, fix rank-field
		/// uniqueness, apply attribute default values to existing nodes, then fill any null derived
		/// texts.
		/// </summary>
		private void Property_AfterInsert(Property property, EventContextArgs advancedDetails)
		{
			Multithreading.BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;

			// Properties of a mode kind whose Implemented flag is false get nothing at all. The
			// is-check guarantees that the as cast here yields a non-null ModeKind.
			if (property.PropertyGroup.Kind is ModeKind  && !(property.PropertyGroup.Kind as ModeKind).Implemented)
				return;

			// Rank fields are forced to be unique within their parent but not across the whole
			// kind, so numbering restarts under each parent.
			if (property is RankField)
			{
				(property as RankField).UniqueInKind = false;
				(property as RankField).UniqueInParent = true;
			}

			// Attributes, State included, go through initWithDefaultValues before their derived
			// texts are filled. If that call throws, the texts below are never set.
			if (property is Attribute)
				initWithDefaultValues(property as Attribute, advancedDetails);

			if (property is State)
			{
				State state = property as State;
				if (state.Name == null)
					refreshStateName(state, transaction);
				if (state.Header == null)
					refreshStateHeader(state, transaction);
				if (state.ReverseName == null)
					refreshStateReverseName(state, transaction);
				if (state.ReverseGroupingNodeLabel == null)
					refreshStateReverseGroupingNodeLabel(state, transaction);
			}
			else
			{
				// Non-state properties need only a name and header, computed inline with the same
				// defaults the Kind helpers use.
				if (property.Name == null)
					property.Name = property.TypedRuleSet.WritableNodeSet.DefaultName((WritableNodeSet.TreeNode)property.Node, transaction);
				if (property.Header == null)
					property.Header = property.TypedRuleSet.WritableNodeSet.DefaultHeader((WritableNodeSet.TreeNode)property.Node, transaction);
			}
		}

		/// <summary>
		/// Only a change of AllowNull to false triggers filling existing nodes. Switching it to
		/// true leaves stored data untouched.
		/// </summary>
		private void Attribute_AfterUpdateAllowNull(Attribute attribute, EventContextArgs advancedDetails)
		{
			if (attribute.AllowNull == false)
				initWithDefaultValues(attribute, advancedDetails);
		}

		/// <summary>
		/// Utilised by Attribute_AfterUpdateAllowNull and Property_AfterInsert.
		/// </summary>
		/// <param name="attribute"></param>
		/// <param name="advancedDetails"></param>
		private void initWithDefaultValues(Attribute attribute, EventContextArgs advancedDetails)
		{
			// Resolves the data-layer kind and attribute. Only when the kind already holds nodes
			// does it either reject an insert that lacks a default value, or parse the default and
			// write it into every node where the attribute is still null. Rank fields skip the
			// default-value requirement and are renumbered instead.
			Multithreading.BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;

			// Looked up by code in the underlying NodeSet, because the fill below works on Data
			// and WritableNodeSet objects rather than on the typed model.
			Data.Kind dkind = ruleSet.WritableNodeSet.NodeSet.FindKind(attribute.PropertyGroup.Kind.Code, transaction);
			Data.Attribute dattribute;
			// Fields are resolved by code alone. States are resolved by their parent kind plus
			// their version, the same two parts refreshStateCode concatenates.
			if (attribute is Field)
				dattribute = dkind.Fields[attribute.Code, transaction];
			else if (attribute is State)
			{
				State state = attribute as State;
				dattribute = dkind.States[ruleSet.WritableNodeSet.NodeSet.FindKind(state.StateParentKind.Code, transaction), state.Version, transaction];
			}
			else
				throw new Norrizo.Ralvivia.Data.ApplicationErrorException("UnknownAttributesType", attribute.PropertyGroup.Kind.Code + "." + attribute.Code);

			// An empty kind has nothing to fill, so the method ends here without parsing the
			// default.
			int nodesCount = dkind.GetAllNodes(transaction).Count; // we avoid declaring attribute on kind with already defined nodes but having no default value in order to preserve data integrity
			if (nodesCount != 0)
			{
				// Without a default value, only an insert is refused; on an AllowNull update the
				// method leaves existing nodes unchanged. For example, adding a non-rank field
				// with no default to a kind holding 12 nodes throws, and the error carries the
				// count 12.
				if (!(attribute is RankField) && attribute.DefaultValue == null)
				{
					if (advancedDetails.NodeSetEventArgs.IsInserted)
						throw new Norrizo.Ralvivia.Data.ApplicationErrorException("AttributeNotInsertableBecauseExistingNodesAndNoDefaultValue",
							attribute.Node.Node_.LogLink,
							nodesCount);
				}
				else
				{
					// Rank fields can reach this branch without a default, so parsing is guarded.
					// With ErrorBehavior.ThrowError, a bad default is reported before any node is
					// written.
					if (attribute.DefaultValue != null)
						DefaultValuesParser.Parse(ruleSet.WritableNodeSet, ruleSet.ExpressionParser, advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction, dattribute, ErrorBehavior.ThrowError);

					// Converted to the writable layer so that per-node assignments go through
					// WritableNodeSet.Node indexers.
					Norrizo.Ralvivia.WritableNodeSet.Kind wkind = ruleSet.WritableNodeSet.Convert(dkind);
					if (dattribute is Data.Field)
					{
						// The writable field is located by the data field's current code within
						// the same transaction.
						Norrizo.Ralvivia.WritableNodeSet.Field wfield = wkind.Field(((Data.Field)dattribute).GetCode(transaction));
						initAllFieldValues(dkind, dattribute, wfield, transaction);
					}
					else if (dattribute is Data.State)
					{
						State state = attribute as State;
						initAllStateValues(dkind, dattribute, wkind, state, transaction);
					}
				}
			}
		}

		/// <summary>
		/// Expands the state's default value once into a single node and assigns that same node to
		/// every node whose state value is null. Nodes that already point somewhere are left alone.
		/// </summary>
		private void initAllStateValues(Data.Kind kind, Data.Attribute dataAttribute, WritableNodeSet.Kind wKind, State state, Multithreading.BaseTransaction transaction)
		{
			// The writable state is found by parent kind and version, matching the lookup used to
			// obtain the data attribute.
			WritableNodeSet.State wState = wKind.State(ruleSet.WritableNodeSet.NodeSet.FindKind(state.StateParentKind.Code, transaction), state.Version);
			Data.Node expanderNode = NodeSetWriter.Expander.StateDefaultValue((Data.State)dataAttribute, transaction);
			WritableNodeSet.Node node = ruleSet.WritableNodeSet.Convert(expanderNode);
			foreach (Data.Node n in kind.GetAllNodes(transaction))
			{
				WritableNodeSet.Node wNode = ruleSet.WritableNodeSet.Convert(n);
				if (wNode[wState] == null)
					wNode[wState] = node;
			}
		}

		/// <summary>
		/// A non-rank field gets one default object, computed once and assigned to every node whose
		/// value is null. A rank field is instead renumbered on all children of every parent,
		/// overwriting values those children already had.
		/// </summary>
		private void initAllFieldValues(Data.Kind kind, Data.Attribute dataAttribute, WritableNodeSet.Field wField, Multithreading.BaseTransaction transaction)
		{
			if (!(dataAttribute is Data.RankField))
			{
				object obj = NodeSetWriter.Expander.FieldDefaultValue((Data.Field)dataAttribute, transaction);

				foreach (Data.Node n in kind.GetAllNodes(transaction))
				{
					Data.Node node = n;
					WritableNodeSet.Node wNode = ruleSet.WritableNodeSet.Convert(node);
					if (wNode[wField] == null)
						wNode[wField] = obj;
				}
			}
			else
			{
				// Update rank attributes on existing nodes
				Norrizo.Ralvivia.Data.Kind childChildKind = null;
				// childChildKind is the kind whose nodes act as parents, and parentRel is the
				// relation used to enumerate their children. The branches below choose both
				// according to the writable kind's shape.
				Norrizo.Ralvivia.Data.IKindRelation parentRel = null;

				// Tree kinds use their parent kind together with the relation returned by
				// GetParentRelation.
				if (wField.Kind is WritableNodeSet.TreeKind)
				{
					childChildKind = (wField.Kind as WritableNodeSet.TreeKind).ParentKind.Kind_;
					parentRel = (wField.Kind as WritableNodeSet.TreeKind).TreeKind_.GetParentRelation(transaction);
				}
				else if (wField.Kind is WritableNodeSet.LinkKind)
				{
					// Link kinds use their first key kind, index 0, both as the relation and,
					// through ParenthoodKind, as the source of the parent kind.
					childChildKind = (wField.Kind.Kind_ as Data.LinkKind).KeyKinds[0, transaction].ParenthoodKind;
					parentRel = (wField.Kind.Kind_ as Data.LinkKind).KeyKinds[0, transaction];
				}
				else if (wField.Kind is WritableNodeSet.HeapKind)
				{
					// Each state overwrites both variables, so with several states only the last
					// one enumerated is used. With no states, childChildKind stays null.
					foreach (WritableNodeSet.State s in wField.Kind.States)
					{
						childChildKind = s.StateKind.Kind_;
						parentRel = s.State_;
					}
				}

				// Kinds matching none of the three shapes, and heap kinds without states, end here
				// without any numbering.
				if (childChildKind == null)
					return;

				foreach (Data.Node n in childChildKind.GetAllNodes(transaction))
				{
					Data.Node node = n;
					// Numbering restarts at 1 for each parent. A parent with three children
					// assigns 1, 2 and 3 in the order Children returns them.
					int counter = 1;
					foreach (Data.Node child in node.Children(parentRel, transaction))
					{
						WritableNodeSet.Node wChild = ruleSet.WritableNodeSet.Convert(child);
						wChild[wField] = counter;
						counter++;
					}
				}
			}
		}

		/// <summary>
		/// Only inserts are checked. Whenever IsInserted holds, the processing action is expected
		/// to be an InsertTreeNodeAction carrying the parent node's guid.
		/// </summary>
		private void Property_BeforeChange(Property property, EventContextArgs advancedDetails)
		{
			Multithreading.BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;

			if (advancedDetails.NodeSetEventArgs.IsInserted)
			{
				CommunicationData.InsertTreeNodeAction action = advancedDetails.NodeSetEventArgs.ProcessingAction.Action as CommunicationData.InsertTreeNodeAction;
				// The target kind is reached from the parent node through its property group,
				// because the property itself does not exist yet.
				Data.Node parentNode = action.ParentNodeGuid.GetNode(transaction);
				WritableNodeSet.Node wnode = ruleSet.WritableNodeSet.Convert(parentNode);
				PropertyGroup propertyGroup = ruleSet.PropertyGroup(wnode);
				Kind kind = propertyGroup.Kind;
				// The exception names the key value being inserted and the abstract kind, and its
				// suggestion points at the same kind node.
				if (kind is ModeKind && !(kind as ModeKind).Implemented)
				{
					RuleSetProcessorException ex = new RuleSetProcessorException("ArchitectPropertyInsertInAbstractKindException", action.KeyValueObject.ToString(), kind.Node.Node_);
					ex.AddSuggestion("ArchitectPropertyInsertInAbstractKindSuggestion", kind.Node.Node_);
					throw ex;
				}
			}
		}

		/// <summary>
		/// Refuses to set Implemented to false while the mode kind still owns properties. The new
		/// value is read from the pending UpdateFieldNodeAction, not from the mode kind.
		/// </summary>
		private void ModeKind_BeforeUpdateImplemented(ModeKind modeKind, EventContextArgs advancedDetails)
		{
			if (advancedDetails.NodeSetEventArgs.IsUpdated)
			{
				if (!(bool)(((CommunicationData.UpdateFieldNodeAction)advancedDetails.NodeSetEventArgs.ProcessingAction.Action).FieldValue).Value)
				{
					if (((Kind)modeKind).PropertyGroups.Properties.Count != 0)
					{
						// Builds a comma-separated list of the properties' log links. A separator
						// is added only once the string is non-empty, so properties a, b and c
						// give "a, b, c".
						string properties = "";
						foreach (Property p in ((Kind)modeKind).PropertyGroups.Properties)
						{
							if (!String.IsNullOrEmpty(properties))
								properties += ", ";
							properties += p.Node.Node_.LogLink;
						}
						RuleSetProcessorException ex = new RuleSetProcessorException("ArchitectPropertySetKindWithPropertiesImplementedFalseException", ((Kind)modeKind).Node.Node_, properties);
						throw ex;
					}
				}
			}
		}

		/// <summary>
		/// Parses the new default for every attribute, so a bad expression throws even when nulls
		/// are allowed. Only non-nullable attributes then go on to fill existing nodes; where nodes
		/// exist, that call parses the default a second time.
		/// </summary>
		private void Attribute_AfterUpdateDefaultValue(Attribute attribute, EventContextArgs advancedDetails)
		{
			Data.NodeSet nodeSet = attribute.TypedRuleSet.WritableNodeSet.NodeSet;
			Multithreading.BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;
			Data.Kind kind = nodeSet.FindKind(attribute.PropertyGroup.Kind.Code, transaction);

			Data.Attribute dataAttribute;
			if (attribute is Field)
				dataAttribute = kind.Fields[attribute.Code, transaction];
			else if (attribute is State)
			{
				State state = attribute as State;
				Data.Kind parentKind = nodeSet.FindKind(state.StateParentKind.Code, transaction);
				dataAttribute = kind.States[parentKind, state.Version, transaction];
			}
			else
				throw new Norrizo.Ralvivia.Data.ApplicationErrorException("UnknownAttributesType", attribute.PropertyGroup.Kind.Code + "." + attribute.Code);

			DefaultValuesParser.Parse(ruleSet.WritableNodeSet, ruleSet.ExpressionParser, advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction, dataAttribute, ErrorBehavior.ThrowError);

			if (attribute.AllowNull == false)
				initWithDefaultValues(attribute, advancedDetails);
		}

		/// <summary>
		/// Rule-set kinds and accessing kinds are refused before anything is deleted. Both checks
		/// throw the same error key, with a different kind label.
		/// </summary>
		private void Kind_AfterUpdateDeleteAllNodes(Kind kind, string[] parameters, EventContextArgs advancedDetails)
		{
			if (kind.IsRuleSetKind)
				throw new Data.ApplicationErrorException("CannotDeleteNodesOfKind", kind, "RuleSet");

			if (kind.IsAccessingKind)
				throw new Data.ApplicationErrorException("CannotDeleteNodesOfKind", kind, "Accessing");

			WritableNodeSet.WritableNodeSet wrNodeSet = kind.TypedRuleSet.WritableNodeSet;
			// Nodes are found through the writable kind with the same code and deleted one at a
			// time on behalf of the event's role node.
			foreach (WritableNodeSet.Node node in wrNodeSet.FindKind(kind.Code).GetAllNodes(advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction))
				node.Delete(advancedDetails.NodeSetEventArgs.RoleNode);
		}

		private void GetterExpression_AfterInsert(GetterExpression getterExpression, EventContextArgs advancedDetails)
		{
			loadGetterExpressionSignature(getterExpression);
		}

		private void GetterExpression_AfterDelete(GetterExpression getterExpression, EventContextArgs advancedDetails)
		{
			deleteGetterExpressionSignature(getterExpression);
		}

		/// <summary>
		/// A getter expression's code change reloads every getter expression of its owning kind,
		/// not only this one.
		/// </summary>
		private void Property_AfterUpdateCode(Property property, EventContextArgs advancedDetails)
		{
			if (advancedDetails.NodeSetEventArgs.IsUpdated)
			{
				if (property is GetterExpression)
					updateGetterExpressionKindSignatures(property as GetterExpression);
			}
		}

		private void GetterExpression_AfterUpdateFormula(GetterExpression getterExpression, EventContextArgs advancedDetails)
		{
			if (advancedDetails.NodeSetEventArgs.IsUpdated)
				reloadGetterExpressionSignature(getterExpression);
		}

		private void DataTypeGetter_AfterUpdateReturnedDataType(DataTypeGetter dataTypeGetter, EventContextArgs advancedDetails)
		{
			if (advancedDetails.NodeSetEventArgs.IsUpdated)
				reloadGetterExpressionSignature(dataTypeGetter);
		}

		/// <summary>
		/// No reload happens while the returned kind is null.
		/// </summary>
		private void NodeGetter_AfterUpdateReturnedKind(NodeGetter nodeGetter, EventContextArgs advancedDetails)
		{
			if (advancedDetails.NodeSetEventArgs.IsUpdated)
			{
				if (nodeGetter.ReturnedKind != null)
					reloadGetterExpressionSignature(nodeGetter);
			}
		}

		/// <summary>
		/// Unloading uses ErrorBehavior.ThrowError, so a failure aborts the event. Loading and
		/// reloading use JustPrint, which only prints the failure.
		/// </summary>
		private void deleteGetterExpressionSignature(GetterExpression getterExpression)
		{
			// The watcher is created just before the loader call, and TraceAndLog is called right
			// after it, with a label naming the call and the expression. The three methods below
			// follow the same pattern.
			PerfWatcher watcher = new PerfWatcher();
			GetterExpressionsLoader.Unload(getterExpression, ErrorBehavior.ThrowError);
			watcher.TraceAndLog("ServerMiscModifier.deleteGetterExpressionSignature().GetterExpressionsLoader.Unload('" + getterExpression + "')");
		}

		private void loadGetterExpressionSignature(GetterExpression getterExpression)
		{
			PerfWatcher watcher = new PerfWatcher();
			GetterExpressionsLoader.LoadAndParse(getterExpression, ErrorBehavior.JustPrint);
			watcher.TraceAndLog("ServerMiscModifier.loadGetterExpressionSignature().GetterExpressionsLoader.Load('" + getterExpression + "')");
		}

		private void reloadGetterExpressionSignature(GetterExpression getterExpression)
		{
			PerfWatcher watcher = new PerfWatcher();
			GetterExpressionsLoader.ReloadAndParse(getterExpression, ErrorBehavior.JustPrint);
			watcher.TraceAndLog("ServerMiscModifier.reloadGetterExpressionSignature().GetterExpressionsLoader.Reload('" + getterExpression + "')");
		}

		/// <summary>
		/// Passes the owning kind rather than the expression, so LoadAndParse processes the whole
		/// kind's getter expressions.
		/// </summary>
		private void updateGetterExpressionKindSignatures(GetterExpression getterExpression)
		{
			PerfWatcher watcher = new PerfWatcher();
			GetterExpressionsLoader.LoadAndParse(getterExpression.PropertyGroup.Kind, ErrorBehavior.JustPrint);
			watcher.TraceAndLog("ServerMiscModifier.updateGetterExpressionKindSignatures().GetterExpressionsLoader.Load('" + getterExpression.PropertyGroup.Kind + "')");
		}

		/// <summary>
		/// Warns when a link kind cannot be instantiated, which is the case when none of its mode
		/// kinds breaks on successful combination checking. Nothing is sent when there is no base
		/// kind or when it has fewer than two mode kinds.
		/// </summary>
		private void LinkKind_AfterUpdateBreaksOnSuccessfulCombinationChecking(LinkKind linkKind, EventContextArgs advancedDetails)
		{
			if (linkKind.GetBaseKind == null)
				return;
			
			// Each element of the base kind's mode kinds is treated as a LinkKind in the loop
			// below.
			Kinds modeKinds = (linkKind.GetBaseKind as Kind).GetAllModeKinds;
			if (modeKinds.Count <= 1)
				return;

			foreach (LinkKind lk in modeKinds)
			{
				// A single mode kind with the flag set to true is enough to suppress the message.
				if (lk.BreaksOnSuccessfulCombinationChecking == true)
					return;
			}
			// Reached only when there are at least two mode kinds and none has the flag true. The
			// text is sent as information to the event's role, without throwing.
			string name = "LinkKind " + (linkKind.GetBaseKind as Kind).Name;
			string info = "The " + name + " won't be instanciable because all its ModeKinds have the value \"Breaks on successful combination checking\" set to false.";
			this.ruleSet.SendInfo(info, "LinkKind entirely abstract", advancedDetails.Role);
		}

		/// <summary>
		/// IsReferenceData is copied from the kind to its mode kinds, but only to those
		/// RuleSetTools reports as implemented.
		/// </summary>
		private void Kind_AfterUpdateIsReferenceData(Kind kind, EventContextArgs advancedDetails)
		{
			foreach (ModeKind modeKind in kind.GetModeKinds)
			{
				if (RuleSetTools.IsImplementedKind(modeKind))
					modeKind.IsReferenceData = kind.IsReferenceData;
			}
		}

		#region Rights managament
		/// <summary>
		/// Creates the role's config priority entry, then links the new role to every access whose
		/// AccessAllAppliRoles is set. Links are made only when the role is an application role.
		/// </summary>
		private void Role_AfterInsert(Role role, EventContextArgs advancedDetails)
		{
			ConfigPriority configPriority = role.InsertConfigPriority(ruleSet.Root.Config);

			foreach (Access access in ruleSet.Root.Accesses)
			{
				bool isAppliRole = role.IsApplicationRole;
				if (access.AccessAllAppliRoles && isAppliRole)
				{
					LinkBetweenAccessAndRole linkBetweenAccessAndRole = role.InsertLinkBetweenAccessAndRole(access);
				}
			}
		}

		/// <summary>
		/// The login is taken from the role's heap node contributor. The access is then linked to
		/// this role, and its upper-case login is set just as Access_AfterInsert and
		/// Access_AfterUpdateLogin do.
		/// </summary>
		private void Role_AfterUpdateCreateDefaultAccess(Role role, string[] parameters, EventContextArgs advancedDetails)
		{
			string login = ((WritableNodeSet.HeapNode)role.Node).Contributor.ToString();
			string password = SecurityProvider.CreateStoredHashedPassword("welcome");
			Access access = ruleSet.Root.InsertAccess(login, password);
			access.UpperCaseLogin = login.ToUpperInvariant();
			LinkBetweenAccessAndRole linkBetweenAccessAndRole = role.InsertLinkBetweenAccessAndRole(access);
		}

		/// <summary>
		/// Recomputes both sides of the link: a role or access counts as logged when at least one
		/// of its links is logged. Each loop stops at the first logged link.
		/// </summary>
		private void LinkBetweenAccessAndRole_AfterUpdateLogged(LinkBetweenAccessAndRole linkBetweenAccessAndRole, EventContextArgs advancedDetails)
		{
			bool loggedRole = false;
			bool loggedAccess = false;
			foreach (LinkBetweenAccessAndRole link in linkBetweenAccessAndRole.Role.LinksBetweenAccessAndRole)
			{
				if (link.Logged)
				{
					loggedRole = true;
					break;
				}
			}
			foreach (LinkBetweenAccessAndRole link in linkBetweenAccessAndRole.Access.LinksBetweenAccessAndRole)
			{
				if (link.Logged)
				{
					loggedAccess = true;
					break;
				}
			}
			// Writes only when the value differs, so an unchanged flag triggers no further update.
			if (linkBetweenAccessAndRole.Role.Logged != loggedRole)
				linkBetweenAccessAndRole.Role.Logged = loggedRole;
			if (linkBetweenAccessAndRole.Access.Logged != loggedAccess)
				linkBetweenAccessAndRole.Access.Logged = loggedAccess;
		}

		/// <summary>
		/// Clears the logged flag on every access-role link. Only links currently true are written.
		/// </summary>
		private void AfterStart()
		{
			// disconnect everyone
			foreach (LinkBetweenAccessAndRole link in ruleSet.Root.Accesses.LinksBetweenAccessAndRole) 
			{
				if (link.Logged == true)
					link.Logged = false;
			}
		}

		/// <summary>
		/// Only contribution links whose base heap kind is the Role kind register the contributor's
		/// kind as a plug-in role kind.
		/// </summary>
		private void Contributor_AfterInsert(ContributionLink contributionLink, EventContextArgs advancedDetails)
		{
			Multithreading.BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;
			if (contributionLink.BaseHeapKind.Equals(ruleSet.Global.Kind.Role))
			{
				ruleSet.Global.PlugIn.TreeViewAndGrid.InsertPlugInRoleKind(contributionLink.ContributorDsetaClass.KindContributor);
			}
		}

		/// <summary>
		/// Mirrors the insert handler: for Role contributions, the matching plug-in role kind is
		/// deleted when one exists. The lookup is repeated for the delete.
		/// </summary>
		private void ContributionLink_AfterDelete(ContributionLink contributionLink, EventContextArgs advancedDetails)
		{
			Multithreading.BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;
			if (contributionLink.BaseHeapKind.Equals(ruleSet.Global.Kind.Role))
			{
				if (ruleSet.Global.PlugIn.TreeViewAndGrid.PlugInRoleKind(contributionLink.ContributorDsetaClass.KindContributor) != null)
					ruleSet.Global.PlugIn.TreeViewAndGrid.PlugInRoleKind(contributionLink.ContributorDsetaClass.KindContributor).Delete();
			}
		}

		/// <summary>
		/// Setting the flag to true links every application role that is not yet linked to this
		/// access. Setting it to false removes no links.
		/// </summary>
		private void Access_AfterUpdateAccessAllAppliRoles(Access access, EventContextArgs advancedDetails)
		{
			if (access.AccessAllAppliRoles)
			{
				foreach (Role role in ruleSet.GetAllRoles())
				{
					// Checking for an existing link first prevents a second link for the same role
					// and access.
					if (role.IsApplicationRole && role.LinkBetweenAccessAndRole(access) == null)
					{
						LinkBetweenAccessAndRole linkBetweenAccessAndRole = role.InsertLinkBetweenAccessAndRole(access);
					}
				}
			}
		}

		/// <summary>
		/// ToUpperInvariant makes the stored copy independent of the server culture. For example,
		/// Admin becomes ADMIN.
		/// </summary>
		private void Access_AfterUpdateLogin(Access access, EventContextArgs advancedDetails)
		{
			access.UpperCaseLogin = access.Login.ToUpperInvariant();
		}

		private void Access_AfterInsert(Access access, EventContextArgs advancedDetails)
		{
			access.UpperCaseLogin = access.Login.ToUpperInvariant();
		}
		#endregion

		#region Icons Management

		/// <summary>
		/// Clone gives the icon holder its own byte array, so later changes to Icon.Image do not
		/// alter the copy. A null icon clears the copy. The overload below does the same for
		/// ViewConditionalNodeIcon.
		/// </summary>
		private static void refreshImageCopy(ConditionalNodeIcon conditionalNodeIcon)
		{
			if (conditionalNodeIcon.Icon != null)
				conditionalNodeIcon.ImageCopy = (byte[])conditionalNodeIcon.Icon.Image.Clone();
			else
				conditionalNodeIcon.ImageCopy = null;
		}

		private static void refreshImageCopy(ViewConditionalNodeIcon conditionalNodeIcon)
		{
			if (conditionalNodeIcon.Icon != null)
				conditionalNodeIcon.ImageCopy = (byte[])conditionalNodeIcon.Icon.Image.Clone();
			else
				conditionalNodeIcon.ImageCopy = null;
		}

		private void ConditionalNodeIcon_AfterUpdateIcon(ConditionalNodeIcon conditionalNodeIcon, EventContextArgs advancedDetails)
		{
			refreshImageCopy(conditionalNodeIcon);
		}

		private void ViewConditionalNodeIcon_AfterUpdateIcon(ViewConditionalNodeIcon viewConditionalNodeIcon, EventContextArgs advancedDetails)
		{
			refreshImageCopy(viewConditionalNodeIcon);
		}

		/// <summary>
		/// A new image is pushed to every conditional and view conditional icon that references
		/// this icon, because each holds its own copy.
		/// </summary>
		private void Icon_AfterUpdateImage(Icon icon, EventContextArgs advancedDetails)
		{
			foreach (ConditionalNodeIcon conditionalNodeIcon in icon.ConditionalNodeIcons)
				refreshImageCopy(conditionalNodeIcon);
			foreach (ViewConditionalNodeIcon viewConditionalNodeIcon in icon.ViewConditionalNodeIcons)
				refreshImageCopy(viewConditionalNodeIcon);
		}

		/// <summary>
		/// Every new icon is given an icon filtering for the Application filter.
		/// </summary>
		private void Icon_AfterInsert(Icon icon, EventContextArgs advancedDetails)
		{
			icon.InsertIconFiltering(ruleSet.Global.IconFilter.Application);
		}
		#endregion

		/// <summary>
		/// Assigns the theme only to roles that have none, leaving existing choices as they are.
		/// </summary>
		private void Theme_AfterUpdateApplyToAllNotDefined(Theme theme, string[] parameters, EventContextArgs advancedDetails)
		{
			foreach (Role role in ruleSet.GetAllRoles()) 
			{
				if (role.Theme == null)
					role.Theme = theme;
			}
		}

		/// <summary>
		/// Overwrites the theme of every role, including roles that already had another theme.
		/// </summary>
		private void Theme_AfterUpdateApplyToAll(Theme theme, string[] parameters, EventContextArgs advancedDetails)
		{
			foreach (Role role in ruleSet.GetAllRoles()) 
			{
				role.Theme = theme;
			}
		}

		/// <summary>
		/// Always throws IndexOutOfRangeException, whatever the parameters.
		/// </summary>
		private void Root_AfterUpdateTestInternalError(Root root, string[] parameters, EventContextArgs advancedDetails)
		{
			throw new IndexOutOfRangeException("TestException");
		}

		/// <summary>
		/// Always throws SyntacticParsingException, a different exception type from the handler
		/// above.
		/// </summary>
		private void Root_AfterUpdateTestUserError(Root root, string[] parameters, EventContextArgs advancedDetails)
		{
			throw new SyntacticParsingException("TestException");
		}

		/// <summary>
		/// Sends one information message and one warning, both to the role that raised the event.
		/// </summary>
		private void Root_AfterUpdateTestSendMessage(Root root, string[] parameters, EventContextArgs advancedDetails)
		{
			string info = "A cactus (plural cacti, cactuses or cactus) is any member of the succulent plant family Cactaceae, native to the Americas. They are often used as ornamental plants, but some are also crop plants.";
			ruleSet.SendInfo(info, "Test Info", advancedDetails.Role); 
			ruleSet.SendWarning("Test", "Test Warning", advancedDetails.Role);
		}

		#region IDisposable Members

		/// <summary>
		/// The finalizer passes false, which releases nothing. The events manager is disposed only
		/// through an explicit Dispose call.
		/// </summary>
		~ServerMiscModifier()
		{
			Dispose(false);
		}
		
		/// <summary>
		/// Suppressing finalization after the manager is disposed avoids a redundant finalizer run.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The null check, together with the reset to null below, makes repeated Dispose
				// calls harmless.
				if (eventsManager != null)
				{
					eventsManager.Dispose();
					eventsManager = null;
				}
			}
		}

		#endregion
	}
}
