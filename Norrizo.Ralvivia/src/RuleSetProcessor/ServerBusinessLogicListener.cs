/*
 * Keeps a rule set's derived structure in step with edits by reacting to rule-set events. When an
 * outgoing node action's target kind changes, it replaces the typed node action, prunes and adds
 * property, one-to-one and key kind evaluators, and fills key parent nodes. Send events are
 * forwarded to the business logic processor. The constructor registers every handler with one
 * EventsManager, and Dispose releases that manager, which is the only teardown. Within the
 * target-kind handler the order matters: the typed node action is rebuilt first, because the key
 * kind step reads the new typed action.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Text;

using Norrizo.Tools.Common;

using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.TypedRuleSet.Global;
using Norrizo.Ralvivia.BusinessLogicProcessor;
using Norrizo.Ralvivia.Multithreading;

using WN = Norrizo.Ralvivia.WritableNodeSet;
using Attribute = Norrizo.Ralvivia.TypedRuleSet.Attribute;

#endregion

namespace Norrizo.Ralvivia.RuleSetProcessor
{
  /// <summary>
  /// Event listener over a typed rule set; each handler is private and reached only through the
  /// registrations made in the constructor.
  /// </summary>
  public class ServerBusinessLogicListener: IDisposable
  {
    /// <summary>
    /// Rule set whose Global event sources are subscribed to and whose WritableNodeSet is used to
    /// resolve kinds by code.
    /// </summary>
    private readonly TypedRuleSet.TypedRuleSet ruleSet;
    /// <summary>
    /// Receives system and time-based incoming events when their AfterUpdateSend events fire.
    /// </summary>
    private readonly BusinessLogicProcessor.BusinessLogicProcessor businessLogicProcessor;
    /// <summary>
    /// Holds every registration; set to null once disposed so a second Dispose does nothing.
    /// </summary>
    private EventsManager eventsManager;

    /// <summary>
    /// Each registration pairs a global event source with an event name string and a delegate of
    /// that source's type; the parameterized events (GeneratePropertyEvaluators, Send) take
    /// EventWithParametersDelegate and receive a string array.
    /// </summary>
    public ServerBusinessLogicListener(TypedRuleSet.TypedRuleSet ruleSet, BusinessLogicProcessor.BusinessLogicProcessor businessLogicProcessor)
    {
      this.businessLogicProcessor = businessLogicProcessor;
      this.ruleSet = ruleSet;
      this.eventsManager = new EventsManager();

      eventsManager.Register(this.ruleSet.Global.InsertingUpdatingOutgoingNodeAction, "AfterInsert", new InsertingUpdatingOutgoingNodeActionGlobal.EventDelegate(this.InsertingUpdatingOutgoingNodeAction_AfterInsert));
      eventsManager.Register(this.ruleSet.Global.OutgoingNodeAction, "AfterUpdateTargetKind", new OutgoingNodeActionGlobal.EventDelegate(this.OutgoingNodeAction_AfterUpdateTargetKind));
      eventsManager.Register(this.ruleSet.Global.MonoParentKind, "AfterUpdateParentKind", new MonoParentKindGlobal.EventDelegate(this.MonoParentKind_AfterUpdateParentKind));
      eventsManager.Register(this.ruleSet.Global.OneToOneEvaluator, "AfterInsert", new OneToOneEvaluatorGlobal.EventDelegate(this.OneToOneEvaluator_AfterInsert));
      eventsManager.Register(this.ruleSet.Global.OneToOneEvaluator, "AfterUpdateGeneratePropertyEvaluators", new OneToOneEvaluatorGlobal.EventWithParametersDelegate(this.OneToOneEvaluator_AfterUpdateGeneratePropertyEvaluators));
      eventsManager.Register(this.ruleSet.Global.InsertingOutgoingNodeAction, "AfterUpdateReferenceNodes", new InsertingOutgoingNodeActionGlobal.EventDelegate(this.InsertingOutgoingNodeAction_AfterUpdateReferenceNodes));
      eventsManager.Register(this.ruleSet.Global.InsertingUpdatingOutgoingNodeAction, "AfterUpdateGeneratePropertyEvaluators", new InsertingUpdatingOutgoingNodeActionGlobal.EventWithParametersDelegate(this.InsertingUpdatingOutgoingNodeAction_AfterUpdateGeneratePropertyEvaluators));

      eventsManager.Register(this.ruleSet.Global.SystemIncomingEvent, "AfterUpdateSend", new SystemIncomingEventGlobal.EventWithParametersDelegate(this.SystemIncomingEvent_AfterUpdateSend));
      eventsManager.Register(this.ruleSet.Global.TimeBasedIncomingEvent, "AfterUpdateSend", new TimeBasedIncomingEventGlobal.EventWithParametersDelegate(this.TimeBasedIncomingEvent_AfterUpdateSend));

      eventsManager.Register(this.ruleSet.Global.Property, "AfterInsert", new PropertyGlobal.EventDelegate(this.Property_AfterInsert));
    }

    /// <summary>
    /// Forwards only the event itself; the parameters and context are ignored and no transaction is
    /// passed.
    /// </summary>
    private void TimeBasedIncomingEvent_AfterUpdateSend(TimeBasedIncomingEvent timeBasedIncomingEvent, string[] parameters, EventContextArgs advancedDetails)
    {
      businessLogicProcessor.SendTimeBasedIncomingEvent(timeBasedIncomingEvent);
    }

    /// <summary>
    /// Passes null as the second argument and the transaction taken from the event context, so the
    /// context must carry NodeSetEventArgs.
    /// </summary>
    private void SystemIncomingEvent_AfterUpdateSend(SystemIncomingEvent systemIncomingEvent, string[] parameters, EventContextArgs advancedDetails)
    {
      businessLogicProcessor.SendSystemIncomingEvent(systemIncomingEvent, null, advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction);
    }

    private void InsertingUpdatingOutgoingNodeAction_AfterInsert(InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction, EventContextArgs advancedDetails)
    {
    }

    /// <summary>
    /// Only inserting/updating actions are handled; any other OutgoingNodeAction is left unchanged
    /// when its target kind changes.
    /// </summary>
    private void OutgoingNodeAction_AfterUpdateTargetKind(OutgoingNodeAction outgoingNodeAction, EventContextArgs advancedDetails)
    {
      if (outgoingNodeAction is InsertingUpdatingOutgoingNodeAction)
      {
        InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction = (InsertingUpdatingOutgoingNodeAction)outgoingNodeAction;

        // update typed node action
        updateTypedNodeAction(insertingUpdatingOutgoingNodeAction);

        if (insertingUpdatingOutgoingNodeAction is InsertingOutgoingNodeAction)
        {
          InsertingOutgoingNodeAction insertingOutgoingNodeAction = (InsertingOutgoingNodeAction)insertingUpdatingOutgoingNodeAction;
          // The evaluator list is walked through a copy so that deleting evaluators does not alter
          // the collection being enumerated.
          TypedRuleSet.Properties allProperties = insertingOutgoingNodeAction.TargetKind.GetAllProperties;

          // delete property evaluators that are not in the list of properties of the node
          foreach (PropertyEvaluator propertyEvaluator in new List<PropertyEvaluator>(insertingOutgoingNodeAction.PropertyEvaluators))
          {
            // An evaluator survives only if its property still belongs to the new target kind,
            // including inherited properties returned by GetAllProperties.
            if (!allProperties.Contains(propertyEvaluator.Property))
              propertyEvaluator.Delete();
          }

          // add missing evaluators
          addMissingPropertyEvaluators(insertingOutgoingNodeAction, false);

          // update mandatory children properties
          updateMandatoryOneToOneEvaluators(insertingOutgoingNodeAction, advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction);
        }

        // update TypedNodeAction
        if (insertingUpdatingOutgoingNodeAction.TypedNodeAction is InsertingLinkNodeAction)
        {
          // Runs after updateTypedNodeAction, so a link action created for a new LinkKind target
          // is the one whose key kind evaluators get synchronized.
          updateKeyKindEvaluators((InsertingLinkNodeAction)insertingUpdatingOutgoingNodeAction.TypedNodeAction);
        }
      }
    }

    /// <summary>
    /// A change of reference nodes can change which kind counts as the reference kind, so only the
    /// key parent nodes are refreshed; key kind evaluators are not added or removed here.
    /// </summary>
    private void InsertingOutgoingNodeAction_AfterUpdateReferenceNodes(InsertingOutgoingNodeAction insertingOutgoingNodeAction, EventContextArgs advancedDetails)
    {
      if (insertingOutgoingNodeAction.TypedNodeAction is InsertingLinkNodeAction)
      {
        updateKeyKindEvaluatorKeyParentNodes((InsertingLinkNodeAction)insertingOutgoingNodeAction.TypedNodeAction);
      }
    }

    /// <summary>
    /// Passes true so every Field and State attribute without an evaluator gets one, including
    /// attributes that have a default value.
    /// </summary>
    private void InsertingUpdatingOutgoingNodeAction_AfterUpdateGeneratePropertyEvaluators(InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction, string[] parameters, EventContextArgs advancedDetails)
    {
      // add missing evaluators
      addMissingPropertyEvaluators(insertingUpdatingOutgoingNodeAction, true);
    }

    /// <summary>
    /// First adds attribute evaluators for attributes lacking a default, then inserts sibling
    /// one-to-one evaluators on the owning action for each child kind that is a MandatoryOnlyKind
    /// or HeapKind.
    /// </summary>
    private void OneToOneEvaluator_AfterInsert(OneToOneEvaluator oneToOneEvaluator, EventContextArgs advancedDetails)
    {
      addMissingOneToOnePropertyEvaluators(oneToOneEvaluator, false);

      foreach (MonoParentKind childMonoParentKind in oneToOneEvaluator.Kind.ChildMonoParentKinds)
      {
        // Optional only kinds and any other child kinds are skipped; they get evaluators only when
        // the user asks for them.
        if (childMonoParentKind is MandatoryOnlyKind || childMonoParentKind is HeapKind)
          oneToOneEvaluator.InsertingUpdatingOutgoingNodeAction.InsertOneToOneEvaluator(childMonoParentKind);
      }
    }

    /// <summary>
    /// When a mono-parent kind's parent changes, every only or heap evaluator that references it is
    /// deleted.
    /// </summary>
    private void MonoParentKind_AfterUpdateParentKind(MonoParentKind monoParentKind, EventContextArgs advancedDetails)
    {
      // delete evaluators if they remain after a kind has been forcibly changed to heap
      if (monoParentKind is OnlyKind)
      {
        ((OnlyKind)monoParentKind).OnlyEvaluators.Delete();
      }
      // Checked separately rather than with else, so a kind matching both types has both evaluator
      // sets deleted.
      if (monoParentKind is HeapKind)
      {
        ((HeapKind)monoParentKind).HeapEvaluators.Delete();
      }
    }

    /// <summary>
    /// Same as the inserting action handler: true forces evaluators for attributes that have
    /// defaults too.
    /// </summary>
    private void OneToOneEvaluator_AfterUpdateGeneratePropertyEvaluators(OneToOneEvaluator oneToOneEvaluator, string[] parameters, EventContextArgs advancedDetails)
    {
      // add missing evaluators
      addMissingOneToOnePropertyEvaluators(oneToOneEvaluator, true);
    }

    /// <summary>
    /// Applies only to Trigger properties; other properties keep whatever TriggeredOnInsert value
    /// they were inserted with.
    /// </summary>
    private void Property_AfterInsert(Property property, EventContextArgs advancedDetails)
    {
      // when a new Trigger is inserted, it must not be triggered on insert
      if (property is Trigger)
      {
        property.TriggeredOnInsert = false;
      }
    }

    /// <summary>
    /// Ensures an evaluator exists for each attribute of the target kind. With all false,
    /// attributes that have a default value are skipped. For example, an attribute with default "0"
    /// and no evaluator gets none when all is false but gets one when all is true. Existing
    /// evaluators are never replaced.
    /// </summary>
    private void addMissingPropertyEvaluators(InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction, bool all)
    {
      foreach (Property property in insertingUpdatingOutgoingNodeAction.TargetKind.GetAllProperties)
      {
        if (property is Attribute)
        {
          Attribute attribute = (Attribute)property;
          // A non-null PropertyEvaluator result means the attribute is already covered, so no
          // duplicate is inserted.
          if ((all || attribute.DefaultValue == null) && insertingUpdatingOutgoingNodeAction.PropertyEvaluator(attribute) == null)
          {
            // RankField attributes and attributes that are neither Field nor State get no
            // evaluator.
            if (attribute is Field && !(attribute is RankField))
            {
              FieldEvaluator fieldEvaluator = insertingUpdatingOutgoingNodeAction.InsertFieldEvaluator(attribute, ""); // empty formula
            }
            else if (attribute is State)
            {
              StateEvaluator stateEvaluator = insertingUpdatingOutgoingNodeAction.InsertStateEvaluator(attribute, ""); // empty formula
            }
          }
        }
      }
    }

    /// <summary>
    /// Makes the typed node action match the target kind. A typed action of the wrong shape is
    /// deleted, and if none remains one matching the kind is inserted. For example, an
    /// InsertingTreeNodeAction whose target became a LinkKind is deleted and replaced by an
    /// InsertingLinkNodeAction. A target kind of none of the four types leaves no typed action.
    /// </summary>
    private void updateTypedNodeAction(InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction)
    {
      if (insertingUpdatingOutgoingNodeAction is InsertingOutgoingNodeAction)
      {
        if (insertingUpdatingOutgoingNodeAction.TypedNodeAction != null &&
          ((insertingUpdatingOutgoingNodeAction.TypedNodeAction is InsertingTreeNodeAction && !(insertingUpdatingOutgoingNodeAction.TargetKind is TreeKind)) ||
          (insertingUpdatingOutgoingNodeAction.TypedNodeAction is InsertingOnlyNodeAction && !(insertingUpdatingOutgoingNodeAction.TargetKind is OnlyKind)) ||
          (insertingUpdatingOutgoingNodeAction.TypedNodeAction is InsertingHeapNodeAction && !(insertingUpdatingOutgoingNodeAction.TargetKind is HeapKind)) ||
          (insertingUpdatingOutgoingNodeAction.TypedNodeAction is InsertingLinkNodeAction && !(insertingUpdatingOutgoingNodeAction.TargetKind is LinkKind))))
        {
          insertingUpdatingOutgoingNodeAction.TypedNodeAction.Delete();
        }
        // Read again after the possible deletion, so both a missing action and one just removed
        // lead to a replacement.
        if (insertingUpdatingOutgoingNodeAction.TypedNodeAction == null)
        {
          InsertingOutgoingNodeAction insertingOutgoingNodeAction = (InsertingOutgoingNodeAction)insertingUpdatingOutgoingNodeAction;
          if (insertingUpdatingOutgoingNodeAction.TargetKind is TreeKind)
          {
            // Tree, only and heap inserting actions start with empty string arguments, while the
            // link action takes none.
            insertingOutgoingNodeAction.InsertInsertingTreeNodeAction("", "");
          }
          else if (insertingUpdatingOutgoingNodeAction.TargetKind is LinkKind)
          {
            insertingOutgoingNodeAction.InsertInsertingLinkNodeAction();
          }
          else if (insertingUpdatingOutgoingNodeAction.TargetKind is OnlyKind)
          {
            insertingOutgoingNodeAction.InsertInsertingOnlyNodeAction("");
          }
          else if (insertingUpdatingOutgoingNodeAction.TargetKind is HeapKind)
          {
            insertingOutgoingNodeAction.InsertInsertingHeapNodeAction("");
          }
        }
      }
      else if (insertingUpdatingOutgoingNodeAction is UpdatingOutgoingNodeAction)
      {
        // The updating branch follows the same delete-then-create rule, using the updating
        // variants, which take no arguments.
        if (insertingUpdatingOutgoingNodeAction.TypedNodeAction != null &&
          ((insertingUpdatingOutgoingNodeAction.TypedNodeAction is UpdatingTreeNodeAction && !(insertingUpdatingOutgoingNodeAction.TargetKind is TreeKind)) ||
          (insertingUpdatingOutgoingNodeAction.TypedNodeAction is UpdatingOnlyNodeAction && !(insertingUpdatingOutgoingNodeAction.TargetKind is OnlyKind)) ||
          (insertingUpdatingOutgoingNodeAction.TypedNodeAction is UpdatingHeapNodeAction && !(insertingUpdatingOutgoingNodeAction.TargetKind is HeapKind)) ||
          (insertingUpdatingOutgoingNodeAction.TypedNodeAction is UpdatingLinkNodeAction && !(insertingUpdatingOutgoingNodeAction.TargetKind is LinkKind))))
        {
          insertingUpdatingOutgoingNodeAction.TypedNodeAction.Delete();
        }
        if (insertingUpdatingOutgoingNodeAction.TypedNodeAction == null)
        {
          UpdatingOutgoingNodeAction updatingOutgoingNodeAction = (UpdatingOutgoingNodeAction)insertingUpdatingOutgoingNodeAction;
          if (insertingUpdatingOutgoingNodeAction.TargetKind is TreeKind)
          {
            updatingOutgoingNodeAction.InsertUpdatingTreeNodeAction();
          }
          else if (insertingUpdatingOutgoingNodeAction.TargetKind is LinkKind)
          {
            updatingOutgoingNodeAction.InsertUpdatingLinkNodeAction();
          }
          else if (insertingUpdatingOutgoingNodeAction.TargetKind is OnlyKind)
          {
            updatingOutgoingNodeAction.InsertUpdatingOnlyNodeAction();
          }
          else if (insertingUpdatingOutgoingNodeAction.TargetKind is HeapKind)
          {
            updatingOutgoingNodeAction.InsertUpdatingHeapNodeAction();
          }
        }
      }
    }

    /// <summary>
    /// Deletes one-to-one evaluators whose kind is no longer an only or heap kind of the target. It
    /// then inserts evaluators for every mandatory only kind and heap kind reachable from the
    /// target. Deletion tests against all such kinds while creation uses the mandatory set, so an
    /// evaluator for an optional only kind that still applies is kept.
    /// </summary>
    private void updateMandatoryOneToOneEvaluators(InsertingOutgoingNodeAction insertingOutgoingNodeAction, BaseTransaction transaction)
    {
      // delete obsolete one-to-one evaluators
      Kinds onlyAndHeapKinds = insertingOutgoingNodeAction.TargetKind.GetOnlyAndHeapKinds;
      foreach (OneToOneEvaluator oneToOneEvaluator in new List<OneToOneEvaluator>(insertingOutgoingNodeAction.OneToOneEvaluators))
      {
        if (!onlyAndHeapKinds.Contains(oneToOneEvaluator.Kind))
          oneToOneEvaluator.Delete();
      }

      // The mandatory closure is computed on the data layer, so the target kind is looked up by
      // its code inside the event's transaction.
      Data.Kind dKind = ruleSet.WritableNodeSet.NodeSet.FindKind(insertingOutgoingNodeAction.TargetKind.Code, transaction);

      List<Data.Kind> mandatoryOnlyAndHeapKinds = getMandatoryOnlyAndHeapKinds(dKind, transaction);

      List<Kind> kinds = new List<Kind>();
      foreach (Data.Kind dmonoParentKind in mandatoryOnlyAndHeapKinds)
      {
        // Each data kind is mapped back to its typed kind via its tree node and writable node, so
        // evaluators can be looked up and inserted on the typed action.
        Data.TreeNode tnMonoParentKind = RuleSetTools.GetTreeNodeOfKind(dmonoParentKind, transaction);
        WN.Node nMonoParentKind = ruleSet.WritableNodeSet.Convert(tnMonoParentKind);
        kinds.Add(ruleSet.Kind(nMonoParentKind));
      }

      // create evaluators that are needed
      foreach (Kind kind in kinds)
      {
        // Inserts only when no evaluator for the kind exists, keeping one evaluator per kind.
        if (insertingOutgoingNodeAction.OneToOneEvaluator(kind) == null)
        {
          insertingOutgoingNodeAction.InsertOneToOneEvaluator(kind);
        }
      }
    }

    /// <summary>
    /// Returns, depth first, every only kind reached through mandatory only children and every heap
    /// kind, descending into each found kind. For example, if A has a mandatory only child
    /// resolving to B and B has a heap child C, the result for A is B, then C, then A's own heap
    /// kinds with their descendants.
    /// </summary>
    private List<Data.Kind> getMandatoryOnlyAndHeapKinds(Data.Kind dKind, BaseTransaction transaction)
    {
      List<Data.Kind> kinds = new List<Data.Kind>();
      List<Data.OnlyKind> mandatoryOnlyKinds = new List<Data.OnlyKind>();

      // Recursively compute mandatory children from direct mandatory children
      foreach (Data.OnlyKind onlyKind in dKind.ChildOnlyKinds[transaction])
      {
        // check that child only kind is mandatory
        if (onlyKind.GetIsMandatory(transaction))
        {
          // compute mandatory children
          mandatoryOnlyKinds.AddRange(dKind.ChildConstraints.GetOnlyChildren(onlyKind.GetParentRelation(transaction), transaction));
        }
      }

      // Each resolved only kind is added before its own mandatory descendants, so parents precede
      // children in the result.
      foreach (Data.OnlyKind mandatoryOnlyKind in mandatoryOnlyKinds)
      {
        kinds.Add(mandatoryOnlyKind);
        kinds.AddRange(getMandatoryOnlyAndHeapKinds(mandatoryOnlyKind, transaction));
      }

      // Heap kinds are added whether or not they are mandatory, together with everything reachable
      // from them.
      foreach (Data.HeapKind heapKind in dKind.ChildHeapKinds[transaction])
      {
        kinds.Add(heapKind);
        kinds.AddRange(getMandatoryOnlyAndHeapKinds(heapKind, transaction));
      }

      return kinds;
    }

    /// <summary>
    /// Same default-value rule as addMissingPropertyEvaluators, applied to the attributes of the
    /// evaluator's kind. RankField is not excluded here, and any evaluator that is not an
    /// OnlyEvaluator is treated as a HeapEvaluator.
    /// </summary>
    private void addMissingOneToOnePropertyEvaluators(OneToOneEvaluator oneToOneEvaluator, bool all)
    {
      foreach (Attribute attribute in oneToOneEvaluator.Kind.PropertyGroups.Attributes)
      {
        if ((all || attribute.DefaultValue == null) && oneToOneEvaluator.OneToOneAttributeEvaluator(attribute) == null)
        {
          if (attribute is Field)
          {
            if (oneToOneEvaluator is OnlyEvaluator) // Only evaluators
            {
              OnlyFieldEvaluator onlyFieldEvaluator = ((OnlyEvaluator)oneToOneEvaluator).InsertOnlyFieldEvaluator(attribute, "");
            }
            else // Heap evaluators
            {
              HeapFieldEvaluator heapFieldEvaluator = ((HeapEvaluator)oneToOneEvaluator).InsertHeapFieldEvaluator(attribute, "");
            }
          }
          else if (attribute is State)
          {
            if (oneToOneEvaluator is OnlyEvaluator) // Only evaluators
            {
              OnlyStateEvaluator onlyStateEvaluator = ((OnlyEvaluator)oneToOneEvaluator).InsertOnlyStateEvaluator(attribute, "");
            }
            else // Heap evaluators
            {
              HeapStateEvaluator heapStateEvaluator = ((HeapEvaluator)oneToOneEvaluator).InsertHeapStateEvaluator(attribute, "");
            }
          }
        }
      }
    }

    /// <summary>
    /// Reads key kinds from the target kind's base kind, which is cast to BaseLinkKind. It deletes
    /// evaluators for key kinds that no longer apply, inserts one for each missing key kind, then
    /// assigns key parent nodes.
    /// </summary>
    private void updateKeyKindEvaluators(InsertingLinkNodeAction insertingLinkNodeAction)
    {
      KeyKinds keyKinds = ((BaseLinkKind)insertingLinkNodeAction.InsertingOutgoingNodeAction.TargetKind.GetBaseKind).KeyKinds;
      // delete obsolete key kind evaluators
      foreach (KeyKindEvaluator keyKindEvaluator in new List<KeyKindEvaluator>(insertingLinkNodeAction.KeyKindEvaluators))
      {
        if (!keyKinds.Contains(keyKindEvaluator.KeyKind))
        {
          keyKindEvaluator.Delete();
        }
      }

      // create evaluators that are needed
      foreach (KeyKind keyKind in ((BaseLinkKind)insertingLinkNodeAction.InsertingOutgoingNodeAction.TargetKind.GetBaseKind).KeyKinds)
      {
        // A null lookup means this key kind has no evaluator yet.
        if (insertingLinkNodeAction.KeyKindEvaluator(keyKind) == null)
        {
          insertingLinkNodeAction.InsertKeyKindEvaluator(keyKind);
        }
      }

      updateKeyKindEvaluatorKeyParentNodes(insertingLinkNodeAction);
    }

    /// <summary>
    /// Acts only when there are exactly two key kinds. Each evaluator with an empty KeyParentNode
    /// gets "source" or "reference" followed by the matching kind's code. For example, if the
    /// source kind has code X and is the key parent kind, the value becomes "sourceX". The source
    /// kind is tried first, and values already set are kept.
    /// </summary>
    private void updateKeyKindEvaluatorKeyParentNodes(InsertingLinkNodeAction insertingLinkNodeAction)
    {
      if (insertingLinkNodeAction.KeyKindEvaluators.KeyKinds.Count == 2)
      {
        WN.Kind sourceKind = BusinessLogicProcessor.ParsedOutgoingAction.FindSourceKind(ruleSet.WritableNodeSet, insertingLinkNodeAction.InsertingUpdatingOutgoingNodeAction);
        // The reference kind may be null, which is why it is null-checked below while the source
        // kind is not.
        WN.Kind referenceKind = BusinessLogicProcessor.ParsedOutgoingAction.FindReferenceKind(ruleSet.WritableNodeSet.FindKind("Role"), sourceKind, insertingLinkNodeAction.InsertingUpdatingOutgoingNodeAction);

        foreach (KeyKindEvaluator keyKindEvaluator in insertingLinkNodeAction.KeyKindEvaluators)
        {
          if (string.IsNullOrEmpty(keyKindEvaluator.KeyParentNode))
          {
            WN.Kind keyParentKind = ruleSet.WritableNodeSet.FindKind(keyKindEvaluator.KeyKind.KeyParentKind.Code);
            if (sourceKind.Is(keyParentKind))
            {
              keyKindEvaluator.KeyParentNode = "source" + sourceKind.Code;
            }
            else if (referenceKind != null && referenceKind.Is(keyParentKind))
            {
              keyKindEvaluator.KeyParentNode = "reference" + referenceKind.Code;
            }
          }
        }
      }
    }

    #region Standard implementation of Dispose pattern.
    /// <summary>
    /// Finalizer path: Dispose(false) releases nothing, since the events manager is a managed
    /// object released only on explicit disposal.
    /// </summary>
    ~ServerBusinessLogicListener()
    {
      Dispose(false);
    }

    /// <summary>
    /// Explicit disposal releases the events manager and suppresses finalization, since nothing is
    /// left for the finalizer to do.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Only the disposing path touches eventsManager; nulling it makes repeated calls harmless.
    /// </summary>
    private void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (eventsManager != null)
        {
          eventsManager.Dispose();
          eventsManager = null;
        }
      }
    }
    #endregion Standard implementation of Dispose pattern.
  }
}
