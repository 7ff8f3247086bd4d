/*
 * Validates edits to a typed rule set as they happen. The constructor subscribes private handlers,
 * through an EventsManager and by event name, to Before/After events of the rule set's global
 * element collections. Each handler checks the element it receives and rejects a bad change by
 * throwing ApplicationErrorException or RuleSetProcessorException. A few handlers also adjust
 * data: one resets a default value and one deletes dependent inheritance applications. The
 * handlers share only the rule set and the events manager. Static helpers compare DSETA class
 * filter flags between parent and child kinds, and Dispose releases the subscriptions.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.TypedRuleSet.Global;
using Norrizo.Tools.Common;
using Kind = Norrizo.Ralvivia.TypedRuleSet.Kind;
using Attribute = Norrizo.Ralvivia.TypedRuleSet.Attribute;
using DateTimeField = Norrizo.Ralvivia.TypedRuleSet.DateTimeField;
using HeapKind = Norrizo.Ralvivia.TypedRuleSet.HeapKind;
using KeyKind = Norrizo.Ralvivia.TypedRuleSet.KeyKind;
using LinkKind = Norrizo.Ralvivia.TypedRuleSet.LinkKind;
using OnlyKind = Norrizo.Ralvivia.TypedRuleSet.OnlyKind;
using Property = Norrizo.Ralvivia.TypedRuleSet.Property;
using RankField = Norrizo.Ralvivia.TypedRuleSet.RankField;
using State = Norrizo.Ralvivia.TypedRuleSet.State;
using TreeKind = Norrizo.Ralvivia.TypedRuleSet.TreeKind;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
  public partial class ServerRuleSetValidator :
    IDisposable
  {
    /// <summary>
    /// Rule set whose global collections are watched; it is also used to look up codes, the root
    /// and public role kinds.
    /// </summary>
    private readonly TypedRuleSet.TypedRuleSet ruleSet;
    /// <summary>
    /// Owns every subscription made in the constructor; Dispose disposes it and sets it to null.
    /// </summary>
    private EventsManager eventsManager;

    /// <summary>
    /// Shortcut to the node set behind the rule set's writable node set.
    /// </summary>
    private NodeSet NodeSet
    {
      get { return ruleSet.WritableNodeSet.NodeSet; }
    }

    public ServerRuleSetValidator(TypedRuleSet.TypedRuleSet ruleSet)
    {
      this.ruleSet = ruleSet;
      // The events manager must exist before any Register call. Each call pairs a global
      // collection with an event name string and a typed delegate, so a misspelled name or wrong
      // delegate type ties the handler to a different event.
      eventsManager = new EventsManager();

      // RoleGlobal
      eventsManager.Register(
        this.ruleSet.Global.Role, "BeforeDelete", new RoleGlobal.EventDelegate(Role_BeforeDelete));

      // PublicRoleKindGlobal
      eventsManager.Register(
        this.ruleSet.Global.PublicRoleKind, "AfterInsert",
        new PublicRoleKindGlobal.EventDelegate(PublicRoleKind_AfterInsert));

      // KindGlobal
      eventsManager.Register(
        this.ruleSet.Global.Kind, "AfterChange", new KindGlobal.EventDelegate(Kind_AfterChange));
      // Both Kind events are handled: AfterChange rechecks naming, and AfterUpdateCode checks the
      // code itself.
      eventsManager.Register(
        this.ruleSet.Global.Kind, "AfterUpdateCode", new KindGlobal.EventDelegate(Kind_AfterUpdateCode));

      // MonoParentKindGlobal
      eventsManager.Register(
        this.ruleSet.Global.MonoParentKind, "AfterUpdateParentKind",
        new MonoParentKindGlobal.EventDelegate(MonoParentKind_AfterUpdateParenthoodKind));
      // The Before handler checks the old state, while the After handler checks the new parent
      // kind.
      eventsManager.Register(
        this.ruleSet.Global.MonoParentKind, "BeforeUpdateParentKind",
        new MonoParentKindGlobal.EventDelegate(MonoParentKind_BeforeUpdateParenthoodKind));

      // KeyKindGlobal
      eventsManager.Register(
        this.ruleSet.Global.KeyKind, "BeforeUpdateKeyParentKind",
        new KeyKindGlobal.EventDelegate(KeyKind_BeforeUpdateKeyParentKind));
      // KeyKind gets four handlers: a Before/After pair for the parent kind, an insert check and a
      // naming check on any change.
      eventsManager.Register(
        this.ruleSet.Global.KeyKind, "AfterUpdateKeyParentKind",
        new KeyKindGlobal.EventDelegate(KeyKind_AfterUpdateKeyParentKind));
      // Runs on insert to limit key kinds that have child link node columns.
      eventsManager.Register(
        this.ruleSet.Global.KeyKind, "AfterInsert",
        new KeyKindGlobal.EventDelegate(KeyKind_AfterInsert));
      // Registered under AfterChange but does naming checks only.
      eventsManager.Register(
        this.ruleSet.Global.KeyKind, "AfterChange",
        new KeyKindGlobal.EventDelegate(KeyKind_AfterChange_Naming));

      // InheritanceLayerGlobal
      eventsManager.Register(
        this.ruleSet.Global.InheritanceLayer, "AfterUpdateCode",
        new InheritanceLayerGlobal.EventDelegate(InheritanceLayer_AfterUpdateCode));

      // ApplyingOfInheritanceGlobal
      eventsManager.Register(
        this.ruleSet.Global.ApplyingOfInheritance, "AfterInsert",
        new ApplyingOfInheritanceGlobal.EventDelegate(ApplyingOfInheritance_AfterInsert));
      // Deleting an inheritance application cascades to mandatory-only children instead of
      // throwing.
      eventsManager.Register(
        this.ruleSet.Global.ApplyingOfInheritance, "AfterDelete",
        new ApplyingOfInheritanceGlobal.EventDelegate(ApplyingOfInheritance_AfterDelete));

      // DsetaClassFilteringGlobal
      eventsManager.Register(
        this.ruleSet.Global.DsetaClassFiltering, "AfterInsert",
        new DsetaClassFilteringGlobal.EventDelegate(DsetaClassFiltering_AfterInsert));
      // Mode/core links reuse the parenthood filter check from the DSETA class filtering handlers.
      eventsManager.Register(
        this.ruleSet.Global.LinkBetweenModeAndCore, "AfterInsert",
        new LinkBetweenModeAndCoreGlobal.EventDelegate(LinkBetweenModeAndCore_AfterInsert));
      // Removing a filter reruns the compatibility checks, without the naming check done on
      // insert.
      eventsManager.Register(
        this.ruleSet.Global.DsetaClassFiltering, "AfterDelete",
        new DsetaClassFilteringGlobal.EventDelegate(DsetaClassFiltering_AfterDelete));

      // PropertyGlobal
      eventsManager.Register(
        this.ruleSet.Global.Property, "AfterChange",
        new PropertyGlobal.EventDelegate(Property_AfterChange));
      // Inserting a property checks the owning kind's code.
      eventsManager.Register(
        this.ruleSet.Global.Property, "AfterInsert",
        new PropertyGlobal.EventDelegate(Property_AfterInsert));

      // AttributeGlobal
      eventsManager.Register(
        this.ruleSet.Global.Attribute, "AfterUpdateAllowNull",
        new AttributeGlobal.EventDelegate(Attribute_AfterUpdateAllowNull));
      // The AllowNull and DefaultValue handlers work together: the first may change DefaultValue
      // and the second rejects null defaults in some cases.
      eventsManager.Register(
        this.ruleSet.Global.Attribute, "AfterUpdateDefaultValue",
        new AttributeGlobal.EventDelegate(Attribute_AfterUpdateDefaultValue));

      // A State's parent kind is checked with the same rules as KeyKind and MonoParentKind
      // parents.
      eventsManager.Register(
        this.ruleSet.Global.State, "AfterUpdateStateParentKind",
        new StateGlobal.EventDelegate(State_AfterUpdateStateParentKind));

      // Keeps a single node icon per kind.
      eventsManager.Register(
        this.ruleSet.Global.IconField, "AfterUpdateUseAsNodeIcon",
        new IconFieldGlobal.EventDelegate(IconField_AfterUpdateUseAsNodeIcon));

      // A node getter must name the kind it returns when it is inserted.
      eventsManager.Register(
        this.ruleSet.Global.NodeGetter, "AfterInsert",
        new NodeGetterGlobal.EventDelegate(NodeGetter_AfterInsert));

      // DateTimeField
      eventsManager.Register(
        this.ruleSet.Global.DateTimeField, "AfterInsert",
        new DateTimeFieldGlobal.EventDelegate(DateTimeField_AfterInsert));
      // DateOnly and HourOnly are checked on insert and again when either flag changes, so neither
      // order of edits can turn both on.
      eventsManager.Register(
        this.ruleSet.Global.DateTimeField, "AfterUpdateDateOnly",
        new DateTimeFieldGlobal.EventDelegate(DateTimeField_AfterUpdateDateOnly));
      // Same check as for DateOnly, triggered by the other flag.
      eventsManager.Register(
        this.ruleSet.Global.DateTimeField, "AfterUpdateHourOnly",
        new DateTimeFieldGlobal.EventDelegate(DateTimeField_AfterUpdateHourOnly));

      // Contribution links are checked on insert for their contributor kind and on any change for
      // naming.
      eventsManager.Register(
        this.ruleSet.Global.ContributionLink, "AfterInsert",
        new ContributionLinkGlobal.EventDelegate(ContributionLink_AfterInsert));

      // ContributionLinkGlobal
      eventsManager.Register(
        this.ruleSet.Global.ContributionLink, "AfterChange",
        new ContributionLinkGlobal.EventDelegate(ContributionLink_AfterChange));

      // OutgoingActionGlobal
      eventsManager.Register(
        this.ruleSet.Global.OutgoingAction, "AfterInsert",
        new OutgoingActionGlobal.EventDelegate(outgoingAction_AfterInsert));

      // Inserting a merged view column starts a cycle search over merged views.
      eventsManager.Register(
        this.ruleSet.Global.UniqueChildMergedViewColumn, "AfterInsert",
        new UniqueChildMergedViewColumnGlobal.EventDelegate(UniqueChildMergedViewColumn_AfterInsert));
    }

    /// <summary>
    /// Handles a property change by rechecking naming on every mode kind and every core kind of the
    /// property's owning kind, because a property name can clash with names in any of them.
    /// </summary>
    private void Property_AfterChange(
      Property property, EventContextArgs advancedDetails)
    {
      // Deletions raise AfterChange too; a removed property cannot create a naming conflict, so it
      // is skipped.
      if (advancedDetails.NodeSetEventArgs.IsDeleted)
        return;

      // Check ModeKinds naming
      foreach (Kind modeKind in property.PropertyGroup.Kind.GetAllModeKinds)
      {
        // ThrowError makes the first conflict end the change with an exception instead of
        // returning a result.
        NamingChecker namingChecker = new NamingChecker(modeKind, ErrorBehavior.ThrowError);
        namingChecker.Check();
      }

      // Check not ModeKinds naming
      foreach (Kind coreKind in property.PropertyGroup.Kind.GetAllCoreKinds)
      {
        // Core kinds are checked after mode kinds; any failure stops the loop at that kind.
        NamingChecker namingChecker = new NamingChecker(coreKind, ErrorBehavior.ThrowError);
        namingChecker.Check();
      }
    }

    /// <summary>
    /// Handles any change to a kind by checking its naming and then the naming of each neighborhood
    /// kind, since a change can clash with names defined next to it.
    /// </summary>
    private void Kind_AfterChange(
      Kind kind, EventContextArgs advancedDetails)
    {
      // A deleted kind is not checked.
      if (advancedDetails.NodeSetEventArgs.IsDeleted)
        return;

      // Check naming itself
      NamingChecker mainNamingChecker = new NamingChecker(kind, ErrorBehavior.ThrowError);
      // The kind itself is checked first, so its own error is reported before any neighbor's.
      mainNamingChecker.Check();

      // Check naming for all neighborhoods
      foreach (Kind neighborhoodKind in kind.NeighborhoodKinds)
      {
        // Each neighborhood kind gets its own checker; the first conflict throws.
        NamingChecker namingChecker = new NamingChecker(neighborhoodKind, ErrorBehavior.ThrowError);
        namingChecker.Check();
      }
    }

    /// <summary>
    /// Handles a change to a contribution link by checking naming on its base heap kind and that
    /// kind's neighborhoods.
    /// </summary>
    private void ContributionLink_AfterChange(
      ContributionLink contributionLink, EventContextArgs advancedDetails)
    {
      // A deleted link is not checked.
      if (advancedDetails.NodeSetEventArgs.IsDeleted)
        return;

      // Naming is checked on the heap kind that owns the link, not on the link itself.
      NamingChecker mainNamingChecker = new NamingChecker(contributionLink.BaseHeapKind, ErrorBehavior.ThrowError);
      mainNamingChecker.Check();

      // Neighborhood kinds of the heap kind are checked the same way.
      foreach (Kind neighborhoodKind in contributionLink.BaseHeapKind.NeighborhoodKinds)
      {
        NamingChecker namingChecker = new NamingChecker(neighborhoodKind, ErrorBehavior.ThrowError);
        namingChecker.Check();
      }
    }

    /// <summary>
    /// Handles a change to a key kind by checking naming on its base link kind and that kind's
    /// neighborhoods.
    /// </summary>
    private void KeyKind_AfterChange_Naming(
      KeyKind keyKind, EventContextArgs advancedDetails)
    {
      // A deleted key kind is not checked.
      if (advancedDetails.NodeSetEventArgs.IsDeleted)
        return;

      // The check runs on the link kind that owns the key kind.
      NamingChecker mainNamingChecker = new NamingChecker(keyKind.BaseLinkKind, ErrorBehavior.ThrowError);
      mainNamingChecker.Check();

      // Neighborhood kinds of the link kind are checked in turn.
      foreach (Kind neighborhoodKind in keyKind.BaseLinkKind.NeighborhoodKinds)
      {
        NamingChecker namingChecker = new NamingChecker(neighborhoodKind, ErrorBehavior.ThrowError);
        namingChecker.Check();
      }
    }

    /// <summary>
    /// Rejects a kind code containing two underscores in a row, for example "My__Kind"; a single
    /// underscore, as in "My_Kind", passes.
    /// </summary>
    private static void assertCodeHasNoDoubleUnderscore(
      Kind rsKind)
    {
      if (rsKind.Code.Contains("__"))
      {
          // The error carries the kind's node, and a suggestion to change the code is added before
          // throwing.
          ApplicationErrorException exception = new ApplicationErrorException(
          "ServerRuleSetValidatorDoubleUnderscoreforbidden", rsKind.Node.Node_);
          exception.AddSuggestion("ServerRuleSetValidatorSuggestionChangeCode");
          throw exception;
      }
    }

    /// <summary>
    /// After a kind's code changes, rejects it when an inheritance layer already has the same code,
    /// then applies the double-underscore rule.
    /// </summary>
    private void Kind_AfterUpdateCode(
      Kind kind, EventContextArgs advancedDetails)
    {
      // Kind codes and inheritance layer codes share one namespace in the root config, so the new
      // code is looked up among layers.
      InheritanceLayer inheritanceLayerSameName = ruleSet.Root.Config.InheritanceLayer(kind.Code);
      if (inheritanceLayerSameName != null)
      {
        throw new ApplicationErrorException(
          "ServerRuleSetValidatorDistinctInheritLayerKindName", kind.Code, inheritanceLayerSameName.Node.Node_);
      }

      // The layer clash is tested first, so a code that breaks both rules reports the layer clash.
      assertCodeHasNoDoubleUnderscore(kind);
    }

    /// <summary>
    /// Mirror of Kind_AfterUpdateCode: after a layer's code changes, rejects it when a kind already
    /// has that code.
    /// </summary>
    private void InheritanceLayer_AfterUpdateCode(
      InheritanceLayer inheritanceLayer, EventContextArgs advancedDetails)
    {
      // The lookup uses the layer's new code among kinds.
      Kind kindForInheritanceSameName = ruleSet.Root.Config.Kind(inheritanceLayer.Code);
      if (kindForInheritanceSameName != null)
      {
        // The error names the clashing kind's code and node, not the layer's.
        throw new ApplicationErrorException(
          "ServerRuleSetValidatorDistinctInheritLayerKindName",
          kindForInheritanceSameName.Code, kindForInheritanceSameName.Node.Node_);
      }
    }

    /// <summary>
    /// Runs before a key kind's parent kind is updated. Once a parent kind is set, it cannot be
    /// replaced.
    /// </summary>
    private void KeyKind_BeforeUpdateKeyParentKind(
      KeyKind keyKind, EventContextArgs advancedDetails)
    {
      // Only updates are checked; other processing that raises this event passes.
      if (advancedDetails.NodeSetEventArgs.IsUpdated)
      {
        // A null current parent means the parent is being set for the first time, which is
        // allowed.
        if (keyKind.KeyParentKind != null)
        {
          ApplicationErrorException exception = new ApplicationErrorException(
            "ServerRuleSetValidatorChangeKeyKindParentKindForbidden", keyKind.Node.Node_);
          exception.AddSuggestion("ServerRuleSetValidatorChangeKeyKindParentKindForbiddenSuggestion");
          throw exception;
        }
      }
    }

    /// <summary>
    /// After a key kind's parent kind changes, requires a parent for user actions and rejects a
    /// mode kind that is not implemented.
    /// </summary>
    private void KeyKind_AfterUpdateKeyParentKind(
      KeyKind keyKind, EventContextArgs advancedDetails)
    {
      Kind parentKind = keyKind.KeyParentKind;

      // A null parent is rejected only for user actions; other processing actions may clear it
      // without error.
      if (parentKind == null && advancedDetails.NodeSetEventArgs.ProcessingAction.IsUserAction)
      {
        throw new ApplicationErrorException("ServerRuleSetValidatorNullParentKind", "KeyKind '" + keyKind.Name + "'");
      }

      // A parent that is a ModeKind with Implemented false is refused, and the suggestion names
      // that parent.
      if (parentKind is ModeKind && !(((ModeKind)parentKind)).Implemented)
      {
        ApplicationErrorException exception = new ApplicationErrorException(
          "ServerRuleSetValidatorNotImplementedParentKind", "KeyKind '" + keyKind.Name + "'");
        exception.AddSuggestion("ServerRuleSetValidatorNotImplementedParentKindSuggestion", parentKind.Name);
        throw exception;
      }
    }

    /// <summary>
    /// Same parent kind rules as for key kinds, applied to a state's parent kind.
    /// </summary>
    private void State_AfterUpdateStateParentKind(
      State state, EventContextArgs advancedDetails)
    {
      Kind parentKind = state.StateParentKind;
      // Only user actions require a parent.
      if (parentKind == null && advancedDetails.NodeSetEventArgs.ProcessingAction.IsUserAction)
      {
        throw new ApplicationErrorException("ServerRuleSetValidatorNullParentKind", "State '" + state.Name + "'");
      }

      // A ModeKind parent must be implemented.
      if (parentKind is ModeKind && !(((ModeKind)parentKind)).Implemented)
      {
        ApplicationErrorException exception = new ApplicationErrorException(
          "ServerRuleSetValidatorNotImplementedParentKind", "State '" + state.Name + "'");
        exception.AddSuggestion("ServerRuleSetValidatorNotImplementedParentKindSuggestion", parentKind.Name);
        throw exception;
      }
    }

    /// <summary>
    /// Requires a version on a state whose owning kind and parent kind share a mode kind, as found
    /// by RuleSetTools within the current transaction.
    /// </summary>
    private void StateVerifyVersionExistance(
      State state,
      EventContextArgs advancedDetails)
    {
      // Version can only be empty when all state from source are linked to state to destination.
      if (state.Version == "")
      {
        // Only an exact empty string enters this branch; a null Version does not.
        if (RuleSetTools.HaveCommonModeKind(
            state.PropertyGroup.Kind, state.StateParentKind, advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction))
        {
          // The error carries both kinds' nodes so the message can name the pair.
          throw new ApplicationErrorException(
            "ServerRuleSetValidatorMustProvideVersionForStateBetweenSameKinds",
            state.PropertyGroup.Kind.Node.Node_, state.StateParentKind.Node.Node_);
        }
      }
    }

    /// <summary>
    /// Requires a reverse version when the state's parent kind is a mode kind of a kind that the
    /// state's owning kind hangs under.
    /// </summary>
    private void StateVerifyReverseVersionExistance(
      State state,
      EventContextArgs advancedDetails)
    {
      // Null and empty are treated alike, so either starts the search.
      if (string.IsNullOrEmpty(state.ReverseVersion))
      {
        // Collects the kinds that the state's owning kind hangs under.
        List<Kind> kinds = new List<Kind>();

        Kind kind = state.PropertyGroup.Kind;
        // The branch is chosen by the owning kind's type: tree and only kinds add one parent, link
        // kinds add every key parent, and heap kinds add every contributing kind of their base
        // heap kind.
        if (kind is TreeKind)
          kinds.Add(((TreeKind)kind).ParentKind);
        else if (kind is OnlyKind)
          kinds.Add(((OnlyKind)kind).ParentKind);
        else if (kind is LinkKind)
          kinds.AddRange(((LinkKind)kind).KeyParentKinds);
        else if (kind is HeapKind)
          kinds.AddRange(((BaseHeapKind)kind.GetBaseKind).ContributionLinks.ContributorDsetaClasses.KindsContributors);

        // Any kind not matched above leaves the list empty, and nothing is rejected.
        foreach (Kind superKind in kinds)
        {
          // Each super kind is expanded into all its mode kinds.
          foreach (Kind modeSuperKind in superKind.GetAllModeKinds)
          {
            // The first mode kind equal to the state's parent kind throws, naming both codes.
            if (modeSuperKind.Equals(state.StateParentKind))
              throw new ApplicationErrorException(
                "ServerRuleSetValidatorMustSpecifyReverseVersion",
                state.PropertyGroup.Kind.Code, state.StateParentKind.Code);
          }
        }
      }
    }

    private void StateVerifyUnicityWithReverseVersion(
      State state, EventContextArgs advancedDetails)
    {
    }

    /// <summary>
    /// Keeps an attribute's default value and AllowNull flag consistent, and forbids nullable rank
    /// fields.
    /// </summary>
    private void Attribute_AfterUpdateAllowNull(Attribute attribute, EventContextArgs advancedDetails)
    {
      // Means allow null, we must reset this default value to real .Net null
      if (!attribute.AllowNull && attribute.DefaultValue == "null")
      {
        // Replacing the string with a real null means later checks such as DefaultValue == null
        // see the value as unset.
        attribute.DefaultValue = null;
      }

      // Rank field can be null ONLY on TreeKind insertion.
      if (attribute is RankField && attribute.AllowNull)
      {
        // The rank field check comes after the reset, so a nullable rank field is rejected
        // whatever its default.
        throw new ApplicationErrorException(
          "ServerRuleSetValidatorRankFieldAllowNullForbidden",
          attribute.Node.Node_);
      }
    }

    /// <summary>
    /// Rejects a null default value in two cases: on a link kind whose base link kind has a key
    /// kind with child link node columns, and for state or picture attributes of a kind that is a
    /// public role kind.
    /// </summary>
    private void Attribute_AfterUpdateDefaultValue(Attribute attribute, EventContextArgs advancedDetails)
    {
      // Only attributes of link kinds with no default are checked here.
      if (attribute.PropertyGroup.Kind is LinkKind && attribute.DefaultValue == null)
      {
        // The owning kind's base kind is cast to BaseLinkKind to reach all its key kinds.
        BaseLinkKind parentKind = (BaseLinkKind)attribute.PropertyGroup.Kind.GetBaseKind;
        foreach (KeyKind keyKind in parentKind.KeyKinds)
        {
          // Any key kind with at least one child link node column is enough to reject the null
          // default.
          if (keyKind.ChildLinkNodesColumns.Count != 0)
          {
            throw new ApplicationErrorException(
              "ServerRuleSetValidatorNullForbiddenChildLinkNodeColumn",
              attribute.Node.Node_);
          }
        }
      }

      // Mandatory picture & mandatory state when the kind is a PublicRoleKind
      if (attribute.PropertyGroup.Kind.PublicRoleKind(ruleSet.Root) != null)
      {
        // A State with no default would be mandatory, which the public role rule forbids.
        if (attribute is State && attribute.DefaultValue == null)
        {
          throw new ApplicationErrorException(
            "PublicRoleForbiddenHasMandatoryState",
            attribute.PropertyGroup.Kind.Node.Node_, attribute.Node.Node_);
        }

        // Icon and image fields follow the same rule as states.
        if ((attribute is IconField || attribute is ImageField) && attribute.DefaultValue == null)
          {
            throw new ApplicationErrorException(
            "PublicRoleForbiddenHasMandatoryPicture",
            attribute.PropertyGroup.Kind.Node.Node_, attribute.Node.Node_);
        }
      }
    }

    /// <summary>
    /// When a kind gains a public role, every attribute of the kind is checked against the public
    /// role rules through Attribute_AfterUpdateDefaultValue.
    /// </summary>
    private void PublicRoleKind_AfterInsert(PublicRoleKind publicRoleKind, EventContextArgs advancedDetails)
    {
      // A kind that becomes a public role kind must not already hold a mandatory state or picture.
      foreach (Attribute attribute in publicRoleKind.Kind.PropertyGroups.Attributes)
        Attribute_AfterUpdateDefaultValue(attribute, advancedDetails);
    }

    /// <summary>
    /// A date-time field cannot be both hour-only and date-only; this runs on insert.
    /// </summary>
    private void DateTimeField_AfterInsert(
      DateTimeField dateTimeField, EventContextArgs advancedDetails)
    {
      if (dateTimeField.HourOnly && dateTimeField.DateOnly)
      {
        throw new ApplicationErrorException(
          "ServerRuleSetValidatorDateTimeHourAndDateOnly", dateTimeField.Node.Node_);
      }
    }

    private void DateTimeField_AfterUpdateDateOnly(
      DateTimeField dateTimeField, EventContextArgs advancedDetails)
    {
      // Same test as on insert, run when DateOnly changes.
      if (dateTimeField.DateOnly && dateTimeField.HourOnly)
      {
        throw new ApplicationErrorException(
          "ServerRuleSetValidatorDateTimeHourAndDateOnly", dateTimeField.Node.Node_);
      }
    }

    private void DateTimeField_AfterUpdateHourOnly(
      DateTimeField dateTimeField, EventContextArgs advancedDetails)
    {
      // Same test again, run when HourOnly changes.
      if (dateTimeField.DateOnly && dateTimeField.HourOnly)
      {
        throw new ApplicationErrorException(
          "ServerRuleSetValidatorDateTimeHourAndDateOnly", dateTimeField.Node.Node_);
      }
    }

    /// <summary>
    /// Forbids adding a property to the kind whose code is exactly "Root"; the comparison is
    /// case-sensitive.
    /// </summary>
    private void Property_AfterInsert(Property property, EventContextArgs advancedDetails)
    {
      if (property.PropertyGroup.Kind.Code == "Root")
      {
        throw new ApplicationErrorException("ServerRuleSetValidatorInsertRootProperty");
      }
    }

    /// <summary>
    /// Allows at most one icon field per kind to have UseAsNodeIcon set.
    /// </summary>
    private void IconField_AfterUpdateUseAsNodeIcon(
      IconField iconField, EventContextArgs advancedDetails)
    {
      // Clearing the flag needs no check, so only setting it is examined.
      if (iconField.UseAsNodeIcon)
      {
        // All icon fields of the owning kind are scanned, including this one.
        foreach (IconField otherIconField in ((Property)iconField).PropertyGroup.Kind.PropertyGroups.IconFields)
        {
          // The field itself is skipped by reference comparison, so the first other field with the
          // flag set throws, naming both fields.
          if ((otherIconField != (IconField)iconField) && otherIconField.UseAsNodeIcon)
          {
            throw new ApplicationErrorException(
              "ServerRuleSetValidatorUseAsIconRefused",
              iconField.Node.Node_, otherIconField.Node.Node_);
          }
        }
      }
    }

    /// <summary>
    /// A node getter must have a returned kind when inserted.
    /// </summary>
    private void NodeGetter_AfterInsert(
      NodeGetter nodeGetter, EventContextArgs advancedDetails)
    {
      if (nodeGetter.ReturnedKind == null)
      {
        throw new ApplicationErrorException("ServerRuleSetValidatorNodeGetterReturnedKindIsNull");
      }
    }

    /// <summary>
    /// Checks a new contribution link whose contributor is a Kind: the contributor must be an
    /// implemented kind if it is a mode kind, and it must not share a mode kind with another
    /// contributor of the same heap kind.
    /// </summary>
    private void ContributionLink_AfterInsert(
      ContributionLink contributionLink, EventContextArgs advancedDetails)
    {
      // The transaction is needed by RuleSetTools to compare mode kinds.
      BaseTransaction baseTransaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;

      // Contributors that are not Kinds are not checked.
      if (contributionLink.ContributorDsetaClass.Contributor is Kind)
      {
        Kind parentKind = (Kind)contributionLink.ContributorDsetaClass.Contributor;

        if (parentKind == null)
        {
          throw new ApplicationErrorException(
            "ServerRuleSetValidatorNullParentKind", "ContributionLink '" + contributionLink.Node.Node_ + "'");
        }

        // A ModeKind contributor must be implemented; the suggestion names it.
        if (parentKind is ModeKind && !((ModeKind)parentKind).Implemented)
        {
          ApplicationErrorException exception = new ApplicationErrorException(
            "ServerRuleSetValidatorNotImplementedParentKind", "ContributionLink '" + contributionLink.Node.Node_ + "'");
          exception.AddSuggestion("ServerRuleSetValidatorNotImplementedParentKindSuggestion", parentKind.Name);
          throw exception;
        }

        // The heap kind's links include the new one; it is skipped below because its contributor
        // equals parentKind.
        foreach (ContributionLink otherContributionLink in contributionLink.BaseHeapKind.ContributionLinks)
        {
          // Links without a contributor class, or whose contributor is not a Kind, are skipped.
          if (otherContributionLink.ContributorDsetaClass != null
            && otherContributionLink.ContributorDsetaClass.Contributor is Kind)
          {
            Kind otherContributorKind = (Kind)otherContributionLink.ContributorDsetaClass.Contributor;
            // Example: if contributors A and B share a mode kind M, adding a link from B to a heap
            // that A already feeds is refused, while a second link from A itself passes the Equals
            // test.
            if (!otherContributorKind.Equals(parentKind) && RuleSetTools.HaveCommonModeKind(otherContributorKind, parentKind, baseTransaction))
            {
              throw new ApplicationErrorException(
                "ServerRuleSetValidatorAddContributorForbidden",
                parentKind.Node, contributionLink.BaseHeapKind.Node, otherContributorKind.Node);
            }
          }
        }
      }
    }

    /// <summary>
    /// Before a mono parent kind's parent changes, refuses the change when data nodes of that kind
    /// already exist.
    /// </summary>
    private void MonoParentKind_BeforeUpdateParenthoodKind(
      MonoParentKind monoParentKind, EventContextArgs advancedDetails)
    {
      // The transaction is used to find the data kind and read its nodes.
      BaseTransaction baseTransaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;

      // Only updates are checked.
      if (advancedDetails.NodeSetEventArgs.IsUpdated)
      {
        // The data kind is found by the rule set kind's code in the writable node set.
        Data.Kind kind = monoParentKind.TypedRuleSet.WritableNodeSet.NodeSet.FindKind(monoParentKind.Code, baseTransaction);
        // A single existing node is enough to block the change.
        if (kind.GetAllNodes(baseTransaction).Count != 0)
        {
          RuleSetProcessorException exception = new RuleSetProcessorException(
            "ServerRuleSetValidatorChangeParenthoodNotNodeEmptyKindException", monoParentKind.Node.Node_);
          // Mandatory only kinds get an extra suggestion attached before the exception is thrown.
          if (monoParentKind is MandatoryOnlyKind)
          {
            exception.AddSuggestion(
              "ServerRuleSetValidatorChangeParenthoodNotNodeEmptyMandatoryOnlyKindSuggestion", monoParentKind.Node.Node_);
          }

          throw exception;
        }
      }
    }

    /// <summary>
    /// After a mono parent kind's parent changes, applies the same null and implemented checks as
    /// for key kinds and states.
    /// </summary>
    private void MonoParentKind_AfterUpdateParenthoodKind(
      MonoParentKind monoParentKind, EventContextArgs advancedDetails)
    {
      Kind parentKind = monoParentKind.ParentKind;

      // Only user actions require a parent.
      if (parentKind == null && advancedDetails.NodeSetEventArgs.ProcessingAction.IsUserAction)
      {
        throw new ApplicationErrorException("ServerRuleSetValidatorNullParentKind", "MonoParentKind '" + monoParentKind.Name + "'");
      }

      // A ModeKind parent must be implemented.
      if (parentKind is ModeKind && !(((ModeKind)parentKind)).Implemented)
      {
        ApplicationErrorException exception = new ApplicationErrorException(
           "ServerRuleSetValidatorNotImplementedParentKind", "MonoParentKind '" + monoParentKind.Name + "'");
        exception.AddSuggestion("ServerRuleSetValidatorNotImplementedParentKindSuggestion", parentKind.Name);
        throw exception;
      }
    }

    /// <summary>
    /// Checks a newly inserted key kind. Once a link kind has more than two key kinds, none of them
    /// may have child link node columns.
    /// </summary>
    private void KeyKind_AfterInsert(
      KeyKind keyKind, EventContextArgs advancedDetails)
    {
      // Count greater than 2 means the inserted key kind is at least the third one.
      if (keyKind.BaseLinkKind.KeyKinds.Count > 2)
      {
        foreach (KeyKind otherKeyKind in keyKind.BaseLinkKind.KeyKinds)
        {
          // Example: three key kinds where one has a single child link node column gives a count
          // of 1, and the insert is refused.
          if (otherKeyKind.ChildLinkNodesColumns.Count != 0)
          {
            throw new ApplicationErrorException(
              "ServerRuleSetValidatorThirdKeyKindRejected", keyKind.Node.Node_);
          }
        }
      }
    }

    /// <summary>
    /// When a filter is added to a DSETA class whose contributor is a Kind, rechecks naming and
    /// filter compatibility of that kind with its parents and children.
    /// </summary>
    private void DsetaClassFiltering_AfterInsert(
      DsetaClassFiltering dsetaClassFiltering, EventContextArgs advancedDetails)
    {
      if (dsetaClassFiltering.DsetaClass.Contributor is Kind)
      {
        // Naming is checked on the class's kind contributor.
        NamingChecker mainNamingChecker = new NamingChecker(
          dsetaClassFiltering.DsetaClass.KindContributor, ErrorBehavior.ThrowError);
        mainNamingChecker.Check();

        Kind kind = (Kind)dsetaClassFiltering.DsetaClass.Contributor;
        // Parenthood is checked first, then childhood, so a conflict with a parent is reported
        // first.
        checkParenthoodKindDsetaClassFilter(kind);
        checkChildhoodKindDsetaClassFilter(kind);
      }
    }

    /// <summary>
    /// Removing a filter can also break compatibility, so both directions are checked again.
    /// </summary>
    private void DsetaClassFiltering_AfterDelete(
      DsetaClassFiltering dsetaClassFiltering, EventContextArgs advancedDetails)
    {
      if (dsetaClassFiltering.DsetaClass.Contributor is Kind)
      {
        Kind kind = (Kind)dsetaClassFiltering.DsetaClass.Contributor;
        checkParenthoodKindDsetaClassFilter(kind);
        checkChildhoodKindDsetaClassFilter(kind);
      }
    }

    /// <summary>
    /// A new link between mode and core checks the mode kind against its parents only.
    /// </summary>
    private void LinkBetweenModeAndCore_AfterInsert(
      LinkBetweenModeAndCore linkBetweenModeAndCore, EventContextArgs advancedDetails)
    {
      Kind kind = linkBetweenModeAndCore.ModeKind;
      checkParenthoodKindDsetaClassFilter(kind);
    }

    /// <summary>
    /// Checks the kind as a child against each of its parents. The type branches are tried in
    /// order, so a kind matching more than one type is handled by the first.
    /// </summary>
    public static void checkParenthoodKindDsetaClassFilter(Kind kind)
    {
      if (kind is MonoParentKind)
      {
        Kind parentKind = ((MonoParentKind)kind).ParentKind;
        // A mono parent kind with no parent has nothing to compare.
        if (parentKind != null)
        {
          checkDsetaClassFilterCompatibility(kind, parentKind);
        }
      }
      else if (kind is LinkKind)
      {
        // Link kinds are compared with every key parent kind.
        foreach (Kind parentKind in ((LinkKind)kind).KeyParentKinds)
        {
          checkDsetaClassFilterCompatibility(kind, parentKind);
        }
      }
      else if (kind is BaseHeapKind)
      {
        // Heap kinds are compared with every kind that contributes to them.
        foreach (Kind parentKind in ((BaseHeapKind)kind).ContributionLinks.ContributorDsetaClasses.KindsContributors)
        {
          checkDsetaClassFilterCompatibility(kind, parentKind);
        }
      }
    }

    /// <summary>
    /// Checks the kind as a parent against each child: mono parent kinds below it, base link kinds
    /// reached through its child key kinds, and base heap kinds fed through its DSETA class's
    /// contribution links.
    /// </summary>
    private static void checkChildhoodKindDsetaClassFilter(Kind kind)
    {
      foreach (MonoParentKind childMonoParentKind in kind.ChildMonoParentKinds)
      {
        checkDsetaClassFilterCompatibility(childMonoParentKind, kind);
      }

      foreach (BaseLinkKind childBaseLinkKind in kind.ChildKeyKinds.BaseLinkKinds)
      {
        checkDsetaClassFilterCompatibility(childBaseLinkKind, kind);
      }

      foreach (BaseHeapKind childBaseHeapKind in kind.DsetaClass.ContributionLinks.BaseHeapKinds)
      {
        checkDsetaClassFilterCompatibility(childBaseHeapKind, kind);
      }
    }

    /// <summary>
    /// Requires a child kind to carry each filter flag that a non-root parent carries. Example: a
    /// parent with IsAccessingKind true and a child with false throws with "Accessing". The root
    /// parent is exempt from all three flags.
    /// </summary>
    private static void checkDsetaClassFilterCompatibility(Kind childKind, Kind parentKind)
    {
      // Flags are tested in the order RuleSet, Accessing, Dual, so only the first mismatch is
      // reported.
      if (!parentKind.IsRoot && parentKind.IsRuleSetKind && !childKind.IsRuleSetKind)
      {
        throw new ApplicationErrorException(
          "DsetaClassFilterConflict", childKind, parentKind, "RuleSet");
      }
      if (!parentKind.IsRoot && parentKind.IsAccessingKind && !childKind.IsAccessingKind)
      {
        throw new ApplicationErrorException(
          "DsetaClassFilterConflict", childKind, parentKind, "Accessing");
      }
      if (!parentKind.IsRoot && parentKind.IsDualKind && !childKind.IsDualKind)
      {
        throw new ApplicationErrorException(
          "DsetaClassFilterConflict", childKind, parentKind, "Dual");
      }
    }

    /// <summary>
    /// Rejects an outgoing action whose incoming event is contributed by a getter expression.
    /// </summary>
    private void outgoingAction_AfterInsert(
      OutgoingAction outgoingAction, EventContextArgs advancedDetails)
    {
      if (outgoingAction.IncomingEvent.Contributor is GetterExpression)
      {
        throw new ApplicationErrorException(
          "ServerRuleSetValidatorOAForbiddenUnderGetterExpr", outgoingAction.Node.Node_);
      }
    }

    /// <summary>
    /// On a mandatory-only kind, an inheritance layer may only be applied if its parent is a mono
    /// parent kind that already has the same layer applied.
    /// </summary>
    private void ApplyingOfInheritance_AfterInsert(
      ApplyingOfInheritance applyingOfInheritance, EventContextArgs advancedDetails)
    {
      if (applyingOfInheritance.BaseMonoParentKind is BaseMandatoryOnlyKind)
      {
        BaseMandatoryOnlyKind boodKind = (BaseMandatoryOnlyKind)applyingOfInheritance.BaseMonoParentKind;
        // A parent that is not a BaseMonoParentKind makes any application on this kind forbidden.
        if (boodKind.ParentKind is BaseMonoParentKind)
        {
          BaseMonoParentKind parentKind = (BaseMonoParentKind)boodKind.ParentKind;
          // A parent without an application for this layer makes the child's application
          // forbidden.
          if (parentKind.ApplyingOfInheritance(applyingOfInheritance.InheritanceLayer) == null)
          {
            throw new ApplicationErrorException(
              "ServerRuleSetValidatorInheritanceForbidden",
              boodKind.Node.Node_, applyingOfInheritance.InheritanceLayer.Node.Node_);
          }
        }
        else
        {
          throw new ApplicationErrorException(
              "ServerRuleSetValidatorInheritanceForbiddenWithParent",
              boodKind.Node.Node_);
        }
      }
    }

    /// <summary>
    /// When an inheritance layer is removed from a mono parent kind, removes the same layer from
    /// each mandatory-only child kind.
    /// </summary>
    private void ApplyingOfInheritance_AfterDelete(
      ApplyingOfInheritance applyingOfInheritance, EventContextArgs advancedDetails)
    {
      // Skipped when the layer is gone or its node is already deleted.
      if (applyingOfInheritance.InheritanceLayer == null || applyingOfInheritance.InheritanceLayer.Node.IsDeleted)
      {
        return;
      }

      foreach (MonoParentKind childKind in applyingOfInheritance.BaseMonoParentKind.ChildMonoParentKinds)
      {
        if (childKind is BaseMandatoryOnlyKind)
        {
          BaseMandatoryOnlyKind boodKind = (BaseMandatoryOnlyKind)childKind;

          // The lookup is repeated for the delete call; a null result means the child never
          // applied this layer and is left unchanged.
          if (boodKind.ApplyingOfInheritance(applyingOfInheritance.InheritanceLayer) != null)
          {
            boodKind.ApplyingOfInheritance(applyingOfInheritance.InheritanceLayer).Delete();
          }
        }
      }
    }

    /// <summary>
    /// Rejects a merged view column that would make its child view an ancestor of itself; the error
    /// names both views' paths and kinds.
    /// </summary>
    private void UniqueChildMergedViewColumn_AfterInsert(
      UniqueChildMergedViewColumn uniqueChildMergedViewColumn, EventContextArgs advancedDetails)
    {
      if (!detectMergedViewsCycle(uniqueChildMergedViewColumn, uniqueChildMergedViewColumn.ChildView))
      {
        throw new ApplicationErrorException("ChildMergedViewsCycleDetected",
          uniqueChildMergedViewColumn.ChildView.WayVertex.Path, uniqueChildMergedViewColumn.ChildView.Kind.Name,
          uniqueChildMergedViewColumn.ParentView.WayVertex.Path, uniqueChildMergedViewColumn.ParentView.Kind.Name);
      }
    }

    /// <summary>
    /// Returns false when a cycle exists. It compares the column's parent view with the starting
    /// view, then repeats for each column listed under that parent view's
    /// BeingChildUniqueChildMergedViewColumns, whose parent views are tested in turn. Example: a
    /// column with parent A and child B already exists, and a column with parent B and child A is
    /// inserted. B is not A; under B the existing column's parent A equals the start, so false.
    /// </summary>
    private bool detectMergedViewsCycle(UniqueChildMergedViewColumn uniqueChildMergedViewColumn, View startingView)
    {
      // Nodes are compared with object.Equals.
      if (object.Equals(uniqueChildMergedViewColumn.ParentView.Node, startingView.Node))
      {
        // Cycle detected
        return false;
      }
      foreach (UniqueChildMergedViewColumn beingChildUniqueChildMergedViewColumn in
        uniqueChildMergedViewColumn.ParentView.BeingChildUniqueChildMergedViewColumns)
      {
        // A false result from any branch is passed straight up.
        if (!detectMergedViewsCycle(beingChildUniqueChildMergedViewColumn, startingView))
        {
          // Cycle detected
          return false;
        }
      }

      // No cycle detected for this child merged view column
      return true;
    }

    /// <summary>
    /// A role with Logged set cannot be deleted.
    /// </summary>
    private void Role_BeforeDelete(Role role, EventContextArgs advancedDetails)
    {
      if (role.Logged)
      {
        throw new ApplicationErrorException("DeletingLoggedRoleForbidden", role.Node.Node_);
      }
    }

    #region IDisposable Members
    /// <summary>
    /// The finalizer calls Dispose(false), which leaves the events manager untouched.
    /// </summary>
    ~ServerRuleSetValidator()
    {
      Dispose(false);
    }

    public void Dispose()
    {
      // SuppressFinalize skips the finalizer once resources are released.
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }

    private void Dispose(bool disposing)
    {
      // Only an explicit Dispose releases the subscriptions. Setting the field to null makes a
      // second call do nothing.
      if (disposing)
      {
        if (eventsManager != null)
        {
          this.eventsManager.Dispose();
          this.eventsManager = null;
        }
      }
    }
    #endregion
  }
}
