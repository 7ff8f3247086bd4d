/*
 * Keeps a typed rule set consistent by reacting to its change events with follow-up edits. The
 * constructor registers private handlers with an EventsManager, plus one node-level subscriber
 * that watches updates under the writable root node. The handlers propagate ApplyingOfInheritance
 * entries across the layer tree, keep ModePrefix values and mode names in step with their
 * contributors, and generate or remove link mode kinds. They also spread the Implemented flag,
 * derive the parent kind of mode kinds from their constraints, and add or remove heap child nodes
 * when contributions change. Several handlers share the isEventRunning flag, so edits made inside
 * one of them do not re-enter that handler or any other guarded handler. Dispose releases the
 * EventsManager.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.RuleSetConstraints;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.TypedRuleSet.Global;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using Kind = Norrizo.Ralvivia.TypedRuleSet.Kind;
using LinkKind = Norrizo.Ralvivia.TypedRuleSet.LinkKind;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
    #region ServerKindModifier class

    /// <summary>
    /// This class defines various kind of modification about some kind in function of 
    /// event on his.
    /// </summary>
    /// 
    class ServerKindModifier : IDisposable
    {
        #region Internal class: OnItokCodeUpdate_RenameModeKinds

        /// <summary>
        /// This event update the name of the mode kind associated to the ModePrefix in
        /// function of his code.
        /// So this event need to be enable, as the AfterUpdate of the Node ModePrefix.
        /// The event is activate afterward
        /// </summary>
        ///
        private class OnItokCodeUpdate_RenameModeKinds : INodeActionEventSubscriber
        {
            #region Fields

            /// <summary>
            /// Back-reference to the owner. It gives access to its RuleSet and lets Perform call
            /// the owner's private ModePrefix_AfterCodeChange.
            /// </summary>
            private ServerKindModifier serverKindModifier;
            /// <summary>
            /// Built once in the constructor, from the writable root node and EventType.Update.
            /// </summary>
            private EventKey key;
            /// <summary>
            /// Captured once at construction from NodeChangeEvents.LastSubscriptionRank, so the
            /// value does not follow later changes to that rank.
            /// </summary>
            private int subscriptionRank;

            #endregion

            /// <summary>
            /// Read through the owner on each access. The owner's field is readonly, so this always
            /// yields the rule set given to the outer constructor.
            /// </summary>
            private TypedRuleSet.TypedRuleSet ruleSet { get { return serverKindModifier.RuleSet; } }

            #region Public properties

            /// <summary>
            /// Exposes the key built in the constructor to the node change events that hold this
            /// subscriber.
            /// </summary>
            public EventKey Key
            {
                get { return key; }
            }

            /// <summary>
            /// Returns the rank captured at construction.
            /// </summary>
            public int SubscriptionRank
            {
                get { return subscriptionRank; }
            }

            #endregion

            #region Constructor

            /// <summary>
            /// The owner's RuleSet must already be assigned, because the key is built from
            /// RuleSet.WritableNodeSet.Root. The outer constructor creates this object only after
            /// setting RuleSet.
            /// </summary>
            public OnItokCodeUpdate_RenameModeKinds(ServerKindModifier serverKindModifier)
            {
                this.serverKindModifier = serverKindModifier;
                // Subscribes to Update events keyed on the root node of the writable node set.
                key = new EventKey(serverKindModifier.RuleSet.WritableNodeSet.Root, EventType.Update);
                // Takes the current last rank, so this subscriber is ranked with the ones
                // registered at that point.
                subscriptionRank = NodeChangeEvents.LastSubscriptionRank;
            }

            #endregion

            /// <summary>
            /// Acts only when the updated node's kind code names an inheritance layer in the
            /// config. It then finds that node's ModePrefix child and passes it to the owner's
            /// code-change handler together with the same event args. Updates to other nodes do
            /// nothing.
            /// </summary>
            public void Perform(WritableNodeSet.Node node, NodeSetEventArgs args)
            {
                // InheritanceLayer returns null for codes that are not layers, and that null is
                // the filter.
                if (ruleSet.Root.Config.InheritanceLayer(node.Kind.Code) != null)
                {
                    // Init.
                    Multithreading.BaseTransaction transaction = args.NodeSetEventArgs_.Transaction;
                    // Resolves the data-level heap kind from the code of the global ModePrefix
                    // kind, inside the event's transaction. It is cast to HeapKind so its
                    // contributor kinds can be read.
                    Data.HeapKind rsModePrefixHeap =
                        (Data.HeapKind)ruleSet.WritableNodeSet.NodeSet.FindKind(ruleSet.Global.Kind.ModePrefix.Code, transaction);
                    // Get the node.
                    Data.Node rsnodeModePrefix = node.Node_.Child(rsModePrefixHeap.GetContributorKinds(transaction), transaction);
                    // Converts the data node to its writable counterpart, so the typed ModePrefix
                    // wrapper can be built over it.
                    WritableNodeSet.Node nodeModePrefix = node.WritableNodeSet.Convert(rsnodeModePrefix);
                    // Execute the rename operation.
                    TypedRuleSet.ModePrefix ModePrefix = ruleSet.ModePrefix(nodeModePrefix);
                    // Passes the original args, so the rename runs in the same transaction and
                    // node set as the code update.
                    serverKindModifier.ModePrefix_AfterCodeChange((TypedRuleSet.ModePrefix)ModePrefix, args);
                }
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Assigned once in the constructor. Every handler and the nested subscriber read the rule
        /// set through it.
        /// </summary>
        private readonly TypedRuleSet.TypedRuleSet RuleSet;
        /// <summary>
        /// Owns every registration made by the constructor. Dispose disposes it and sets it to
        /// null.
        /// </summary>
        private EventsManager eventsManager;

        #endregion

        #region Properties

        /// <summary>
        /// Re-entry guard shared by the ApplyingOfInheritance, ModePrefix and DsetaClass change
        /// handlers. While one of them runs, the others return without acting. Each sets it inside
        /// try/finally, so an exception does not leave it set.
        /// </summary>
        private bool isEventRunning = false;

        #endregion

        #region Constructor

        /// <summary>
        /// Wires each handler to its rule-set event. The delegate casts pick the delegate type each
        /// global event expects.
        /// </summary>
        public ServerKindModifier(TypedRuleSet.TypedRuleSet ruleSet)
        {
            // Init.
            this.RuleSet = ruleSet;
            // Created before any Register call, since every registration goes through it.
            eventsManager = new EventsManager();

            // Register events for insert a ModeGenesis, delete a ModeGenesis.
            eventsManager.Register(RuleSet.Global.ModeGenesis, "AfterDelete", (ModeGenesisGlobal.EventDelegate)ModeGenesis_AfterDelete);

            // Register events for insert an InheritanceLayer, delete an InheritanceLayer.
            eventsManager.Register(RuleSet.Global.ApplyingOfInheritance, "AfterInsert", (ApplyingOfInheritanceGlobal.EventDelegate)ApplyingOfInheritance_AfterInsert);
            // Delete handling for ApplyingOfInheritance walks child layers; insert handling walks
            // parent layers.
            eventsManager.Register(RuleSet.Global.ApplyingOfInheritance, "AfterDelete", (ApplyingOfInheritanceGlobal.EventDelegate)ApplyingOfInheritance_AfterDelete);
            // Refreshes the modes that depend on a ModePrefix when that prefix changes.
            eventsManager.Register(RuleSet.Global.ModePrefix, "AfterChange", (ModePrefixGlobal.EventDelegate)ModePrefix_AfterChange);
            // Gives each new ModePrefix its value at once.
            eventsManager.Register(RuleSet.Global.ModePrefix, "AfterInsert", (ModePrefixGlobal.EventDelegate)ModePrefix_AfterInsert);
            // This subscriber is added straight to the node change events rather than through
            // eventsManager. It receives this so its Perform can reach the owner's handler.
            RuleSet.WritableNodeSet.NodeChangeEvents.AddAfterEvent(new OnItokCodeUpdate_RenameModeKinds(this));

            // Register events for LinkKinds and mode modification.
            eventsManager.Register(RuleSet.Global.LinkKind, "AfterUpdateSmartDefaultNaming", (LinkKindGlobal.EventWithParametersDelegate)LinkKind_AfterUpdateSmartDefaultNaming);
            // The remaining LinkKind, BaseLinkKind and ModeLinkKind events use the
            // EventWithParameters form, whose string[] parameters the handlers here do not read.
            eventsManager.Register(RuleSet.Global.LinkKind, "AfterUpdateCreateParentGetters", (LinkKindGlobal.EventWithParametersDelegate)LinkKind_AfterUpdateCreateParentGetters);
            eventsManager.Register(RuleSet.Global.LinkKind, "AfterUpdateInsertFirstModes", (LinkKindGlobal.EventWithParametersDelegate)LinkKind_AfterUpdateInsertFirstModes);
            // The "AfterUpdateDeleteModes" event is bound to LinkKind_AfterUpdateDeleteFirstModes.
            eventsManager.Register(RuleSet.Global.LinkKind, "AfterUpdateDeleteModes", (LinkKindGlobal.EventWithParametersDelegate)LinkKind_AfterUpdateDeleteFirstModes);
            eventsManager.Register(RuleSet.Global.BaseLinkKind, "AfterUpdateInsertFinalModes", (BaseLinkKindGlobal.EventWithParametersDelegate)BaseLinkKind_AfterUpdateInsertFinalModes);
            eventsManager.Register(RuleSet.Global.BaseLinkKind, "AfterUpdateInsertDiagonalFinalModes", (BaseLinkKindGlobal.EventWithParametersDelegate)BaseLinkKind_AfterUpdateInsertDiagonalFinalModes);
            eventsManager.Register(RuleSet.Global.ModeLinkKind, "AfterUpdateInsertDirectCores", (ModeLinkKindGlobal.EventWithParametersDelegate)ModeLinkKind_AfterUpdateInsertsDirectCores);
            eventsManager.Register(RuleSet.Global.ModeLinkKind, "AfterUpdateDeleteDirectCores", (ModeLinkKindGlobal.EventWithParametersDelegate)ModeLinkKind_AfterUpdateDeletesDirectCores);
            // Spreads the Implemented flag between mode kinds and their cores.
            eventsManager.Register(RuleSet.Global.ModeKind, "AfterUpdateImplemented", (ModeKindGlobal.EventDelegate)ModeKind_AfterUpdateIsImplemented);
            // A new mode-to-core link can switch the mode's Implemented flag off.
            eventsManager.Register(RuleSet.Global.LinkBetweenModeAndCore, "AfterInsert", (LinkBetweenModeAndCoreGlobal.EventDelegate)LinkBetweenModeAndCore_AfterInsert);

            // Register events for new DsetaClass, parent update, delete, ContributionLink.
            eventsManager.Register(RuleSet.Global.DsetaClass, "AfterChange", (DsetaClassGlobal.EventDelegate)DsetaClass_AfterChange);
            // Every new DsetaClass gets the application filter.
            eventsManager.Register(RuleSet.Global.DsetaClass, "AfterInsert", (DsetaClassGlobal.EventDelegate)DsetaClass_AfterInsert);
            eventsManager.Register(RuleSet.Global.Kind, "AfterInsert", (KindGlobal.EventDelegate)Kind_AfterInsert);
            // Recomputes the constrained parent of mode kinds when a mono-parent kind's parent
            // kind changes.
            eventsManager.Register(RuleSet.Global.MonoParentKind, "AfterUpdateParentKind", (MonoParentKindGlobal.EventDelegate)MonoParentKind_AfterUpdateParentKind);
            eventsManager.Register(RuleSet.Global.ModeMonoParentKind, "AfterInsert", (ModeMonoParentKindGlobal.EventDelegate)ModeMonoParentKind_AfterInsert);
            eventsManager.Register(RuleSet.Global.LinkBetweenModeAndCore, "AfterChange", (LinkBetweenModeAndCoreGlobal.EventDelegate)LinkBetweenModeAndCore_AfterChange);
            // Creates missing mandatory only-kind children under existing parent nodes.
            eventsManager.Register(RuleSet.Global.MandatoryOnlyKind, "AfterChange", (MandatoryOnlyKindGlobal.EventDelegate)MandatoryOnlyKind_AfterChange);
            // Adds heap child nodes to contributor nodes when a contribution link appears.
            eventsManager.Register(RuleSet.Global.ContributionLink, "AfterInsert", (ContributionLinkGlobal.EventDelegate)ContributionLink_AfterInsert);
            // Registered as a before-delete handler, so the handler can still read the link's
            // contributor DsetaClass and base heap kind.
            eventsManager.Register(RuleSet.Global.ContributionLink, "BeforeDelete", (ContributionLinkGlobal.EventDelegate)ContributionLink_BeforeDelete);
        }

        #endregion

        #region Events

        #region Mode genesis delete event

        /// <summary>
        /// This event delete the ModeMonoParentKind associated with the modeGenesis.
        /// </summary>
        ///
        private void ModeGenesis_AfterDelete(TypedRuleSet.ModeGenesis modeGenesis, EventContextArgs advancedDetails)
        {
            // Skips the delete when the ModeMonoParentKind node is already marked deleted.
            if (!modeGenesis.ModeMonoParentKind.Node.IsDeleted)
            {
                modeGenesis.ModeMonoParentKind.Delete();
            }
        }

        #endregion

        #region ApplyingOfInheritance insert event

        /// <summary>
        /// This event insert to each parentHood of the insert ApplyingOfInheritance the
        /// same applying of inheritance that it.
        /// </summary>
        ///
        private void ApplyingOfInheritance_AfterInsert(ApplyingOfInheritance rsApplyingOfInheritance, EventContextArgs advancedDetails)
        {
            // When another guarded handler is running, this insert is ignored. That includes the
            // copies that insertMissingApplyingOfInheritances itself inserts, which raise this
            // same event.
            if (!isEventRunning)
            {
                isEventRunning = true;
                try
                {
                    // Copies go into the ancestor layers first, so the refresh below sees the full
                    // set of layers that apply the base kind.
                    insertMissingApplyingOfInheritances(rsApplyingOfInheritance);
                    // A new updater is built per event from the event's node set and transaction.
                    // It then refreshes the modes of the base kind that the applying refers to.
                    new ServerModeItokUpdater(RuleSet, advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.NodeSet,
                        advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction).
                            Refresh(rsApplyingOfInheritance.BaseMonoParentKind, 
                            advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction);
                }
                finally
                {
                    // Reset in finally, so a failed insert or refresh does not block later events.
                    isEventRunning = false;
                }
            }
        }

        /// <summary>
        /// Insert in parent InheritanceLayer all the missing ApplyingOfInheritance in function
        ///  of the ApplyingOfInheritance insert in the InheritanceLayer for the BaseParentKind
        /// </summary>
        /// <param name="rsApplyingOfInheritance">the inserted ApplyingOfInheritance</param>
        private void insertMissingApplyingOfInheritances(ApplyingOfInheritance rsApplyingOfInheritance)
        {
            // The walk starts at the parent of the layer that received the insert and stops before
            // the topmost layer, whose ParentInheritanceLayer is null: the root layer never gets a
            // copy, since no kind may inherit from it. If the inserted layer has no parent, nothing
            // is walked.
            for (InheritanceLayer parentInheritance = rsApplyingOfInheritance.InheritanceLayer.ParentInheritanceLayer;
                parentInheritance != null && parentInheritance.ParentInheritanceLayer != null;
                parentInheritance = parentInheritance.ParentInheritanceLayer)
            {
                // Inserts only where the layer does not yet apply this base kind. A layer that
                // already has an entry is left alone, so repeated events add no duplicates.
                if (parentInheritance.ApplyingOfInheritance(rsApplyingOfInheritance.BaseMonoParentKind) == null)
                    parentInheritance.InsertApplyingOfInheritance(rsApplyingOfInheritance.BaseMonoParentKind);
            }
        }

        #endregion

        #region ApplyingOfInheritance delete event

        /// <summary>
        /// This event delete from each children of the insert ApplyingOfInheritance the
        /// same applying of inheritance that it.
        /// </summary>
        ///
        private void ApplyingOfInheritance_AfterDelete(ApplyingOfInheritance rsApplyingOfInheritance, EventContextArgs advancedDetails)
        {
            // Deletes made by the recursion below raise this event again. The guard makes those
            // nested calls return at once.
            if (!isEventRunning)
            {
                isEventRunning = true;
                try
                {
                    // Removal happens before the refresh, so the updater sees the base kind no
                    // longer applied in any descendant layer.
                    deleteParentHoodOfApplyingOfInheritances(rsApplyingOfInheritance);
                    new ServerModeItokUpdater(RuleSet, advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.NodeSet,
                        advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction).
                            Refresh(rsApplyingOfInheritance.BaseMonoParentKind,
                            advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction);
                }
                finally
                {
                    // Cleared in finally, as in the insert handler.
                    isEventRunning = false;
                }
            }
        }

        /// <summary>
        /// Starts the descent at the layer the entry was deleted from. That layer's own entry is
        /// already gone when the after-delete event runs.
        /// </summary>
        private void deleteParentHoodOfApplyingOfInheritances(ApplyingOfInheritance rsApplyingOfInheritance)
        {
            deleteParentHoodOfApplyingOfInheritances_recursion(rsApplyingOfInheritance.BaseMonoParentKind,
                rsApplyingOfInheritance.InheritanceLayer);
        }
        /// <summary>
        /// Depth-first walk over all descendant layers. Each child loses its entry for baseKind if
        /// it has one, and the walk continues into that child whether or not it had one. Example:
        /// with layers A, then B, then C below it, a delete at A removes B's copy and then C's
        /// copy, even if B had none.
        /// </summary>
        private void deleteParentHoodOfApplyingOfInheritances_recursion(BaseMonoParentKind baseKind, InheritanceLayer rsInheritanceLayer)
        {
            foreach (InheritanceLayer children in rsInheritanceLayer.ChildrenInheritanceLayers)
            {
                // The entry is looked up twice, once to test and once to delete.
                if (children.ApplyingOfInheritance(baseKind) != null)
                {
                    children.ApplyingOfInheritance(baseKind).Delete();
                }
                deleteParentHoodOfApplyingOfInheritances_recursion(baseKind, children);
            }
        }

        #endregion

        #region ModePrefix events

        /// <summary>
        /// This event update all the mode associated to the Contributor of the ModePrefix.
        /// </summary>
        ///
        private void ModePrefix_AfterChange(ModePrefix modePrefix, EventContextArgs advancedDetails)
        {
            // A deleted ModePrefix has nothing left to refresh.
            if (advancedDetails.NodeSetEventArgs.IsDeleted)
            {
                return;
            }
            // Skipped while another guarded handler runs. For example, a value reset from
            // ModePrefix_AfterCodeChange does not trigger a second refresh here.
            if (!isEventRunning)
            {
                isEventRunning = true;
                try
                {
                    // Refreshes every mode that depends on this prefix, using the event's node set
                    // and transaction.
                    new ServerModeItokUpdater(RuleSet, advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.NodeSet,
                        advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction).
                            RefreshModeDependingOf(modePrefix, advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction);
                }
                finally
                {
                    isEventRunning = false;
                }
            }
        }

        /// <summary>
        /// Occure after an UpdateEvent on the code. 
        /// ------ It's not possible to update the value of a ModePrefix -------
        /// This event update the OnlyName and the Name of an Mode Kind.
        /// </summary>
        ///
        private void ModePrefix_AfterCodeChange(TypedRuleSet.ModePrefix modePrefix, NodeSetEventArgs advancedDetails)
        {
            // Read before the guard, straight from the node-level args that Perform forwards.
            Multithreading.BaseTransaction transaction = advancedDetails.NodeSetEventArgs_.Transaction;
            // Shares the guard with the other handlers, so a rename started inside one of them is
            // dropped.
            if (!isEventRunning)
            {
                isEventRunning = true;
                try
                {
                    // Mode names are refreshed first, then the prefix value is reset from its
                    // contributor. If that reset raises ModePrefix_AfterChange, the guard is still
                    // set and that handler returns.
                    new ServerModeItokUpdater(RuleSet, advancedDetails.NodeSetEventArgs_.NodeSet, transaction).refreshModeNames(modePrefix, transaction);
                    resetModePrefixValue(modePrefix);
                }
                finally
                {
                    isEventRunning = false;
                }
            }
        }

        /// <summary>
        /// Sets the value of the Mode Prefix to the code of the contributor
        /// </summary>
        private void ModePrefix_AfterInsert(ModePrefix modePrefix, EventContextArgs advancedDetails)
        {
            // Not guarded, so it runs even inside another guarded handler.
            resetModePrefixValue(modePrefix);
        }
        /// <summary>
        /// Derives the value from the contributor node. A tree node gives its own key. An only node
        /// with a parent tree node gives that parent's key. Anything else gives the contributor's
        /// ToString. Example: an only node under a tree node whose key prints as "K7" gets the
        /// value "K7".
        /// </summary>
        private void resetModePrefixValue(ModePrefix modePrefix)
        {
            // Every branch below overwrites this initial value.
            string value = "";
            if (modePrefix.Contributor.Node is TreeNode)
            {
                value = ((TreeNode)(modePrefix.Contributor.Node)).Key.ToString();
            }
            else if (modePrefix.Contributor.Node is OnlyNode &&
                null != ((OnlyNode)modePrefix.Contributor.Node).ParentTreeNode)
            {
                value = ((OnlyNode)modePrefix.Contributor.Node).ParentTreeNode.Key.ToString();
            }
            else
            {
                // Get code of Contributor node
                value = modePrefix.Contributor.ToString();
            }
            // Assigned even when the value is unchanged.
            modePrefix.Value = value;
        }


        #endregion

        #region LinkKind events

        #region AfterUpdateParentsGetters

        /// <summary>
        /// This event creates a getter expression in the LinkKind for each relevant parent kind.
        /// </summary>
        ///
        private void LinkKind_AfterUpdateCreateParentGetters(LinkKind linkKind, string[] parameters, EventContextArgs advancedDetails)
        {
            // <snippet LinkKind_AfterUpdateCreateParentGetters>
            // Initialisation.
            Multithreading.BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;
            // The data-level LinkKind is needed by LinkRelevantParents, so it is looked up by the
            // typed kind's code in the same transaction.
            Data.LinkKind rsLinkKind = (Data.LinkKind)advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.NodeSet.FindKind(linkKind.Code, transaction);
            // The config of the event's rule set is used both for the property group and to
            // resolve parent kinds by code.
            Config rsConfig = advancedDetails.TypedRuleSet.Root.Config;
            // Getters are inserted into this property group of the link kind.
            PropertyGroup rsPropertiesGroup = linkKind.PropertyGroup(rsConfig);

            // Calculate list of kinds that will receive a getter
            Dictionary<Data.Kind, string> listOfRelevantParents = 
                LinkRelevantParents.GetRelevantParentsGetters(advancedDetails.Role.HeapNode.HeapNode_, rsLinkKind, transaction);

            // Creates the getter Expression
            foreach (Data.Kind parentKind in listOfRelevantParents.Keys)
            {
                // The parent kind's code is used both as the new property's code and to find the
                // matching config kind.
                String parentKindCode = parentKind.GetCode(transaction);
                // A parent whose code already names a property is skipped with a warning. Running
                // the event again therefore adds no duplicate getters and does not overwrite
                // existing properties.
                if (null != rsPropertiesGroup.Property(parentKindCode))
                {
                    // Logs the skipped parent and link kind codes, then goes on to the next
                    // parent.
                    Log.Warning("GetterExpression creation avoided",
                        "A property with the Code '" + parentKindCode +
                        "' already exists in the Kind '" + linkKind.Code + "'");
                    continue;
                }
                // The dictionary value for this parent is passed as the getter's second argument,
                // and the config kind resolved from the parent's code as the third.
                rsPropertiesGroup.InsertSingleNodeGetter(parentKindCode, listOfRelevantParents[parentKind],
                    rsConfig.Kind(parentKindCode));
            }
            // </snippet LinkKind_AfterUpdateCreateParentGetters>

        }

        #endregion

        #region AfterUpdateBaseName

        /// <summary>
        /// This event update the names of the LinkKind and each created child otherwise.
        /// </summary>
        ///
        private void LinkKind_AfterUpdateSmartDefaultNaming(LinkKind linkKind, string[] parameters, EventContextArgs advancedDetails)
        {
            // Fewer than two key parents raises an ApplicationErrorException and leaves the names
            // unchanged.
            if (linkKind.KeyParentKinds.Count >= 2)
            {
                // Three names are built in step: the code joined with "_", and the label and name
                // joined with ", " inside brackets. Example: parents with codes "p","q", labels
                // "Lp","Lq" and names "Pa","Qa" give code "p_q", label "[Lp, Lq]" and name "[Pa,
                // Qa]".
                string code = "";
                string onlyName = "[";
                string Name = "[";
                // True only before the first parent, so each separator goes in front of every
                // later parent and never before the first.
                bool isInside = true;
                foreach (Kind parentKind in linkKind.KeyParentKinds)
                {
                    if (!isInside)
                    {
                        code += "_";
                        onlyName += ", ";
                        Name += ", ";
                    }
                    // Uses each parent's GroupingNodeCode, not its Code.
                    code += parentKind.GroupingNodeCode;
                    Name += parentKind.Name;
                    onlyName += parentKind.GroupingNodeLabel;
                    isInside = false;
                }
                // The brackets close only after all parents are appended. The code gets no
                // brackets.
                Name += "]";
                onlyName += "]";
                // The joined codes become the link kind's GroupingNodeCode, and the string built
                // in onlyName becomes its GroupingNodeLabel.
                linkKind.GroupingNodeCode = code;
                linkKind.GroupingNodeLabel = onlyName;
                linkKind.Name = Name;
            }
            else
            {
                // Raised for link kinds with zero or one key parent.
                throw new Data.ApplicationErrorException("LinkKind must have at least two key parent kinds to use smart default naming");
            }
        }

        #endregion

        #region AfterUpdateLinkModesGeneration

        /// <summary>
        /// This event update the ModeLinkKind information and if it's need create the final mode associate.
        /// </summary>
        /// 
        private void ModeLinkKind_AfterUpdateInsertsDirectCores(ModeLinkKind modeLinkKind, string[] parameters, EventContextArgs advancedDetails)
        {
            // Unlike the other mode-generating handlers, this one sends no info message about the
            // result.
            LinkModeCreator.InsertCoreKinds(modeLinkKind, RuleSet);
        }

        /// <summary>
        /// This event update the LinkKind information and create some first level ModeKind.
        /// </summary>
        /// 
        private void LinkKind_AfterUpdateInsertFirstModes(LinkKind linkKind, string[] parameters, EventContextArgs advancedDetails)
        {
            // InsertModeKinds reports whether it inserted anything. That result decides which
            // message, if any, the user gets.
            bool insertedSomething = LinkModeCreator.InsertModeKinds(linkKind, RuleSet);
            sendInfoAfterLinkModesGeneration(linkKind, advancedDetails.Role, insertedSomething);
        }

        /// <summary>
        /// This event update the BaseLinkKind information and create the first level ModeKinds and the final associate mode.
        /// </summary>
        /// 
        private void BaseLinkKind_AfterUpdateInsertFinalModes(BaseLinkKind baseLinkKind, string[] parameters, EventContextArgs advancedDetails)
        {
            // Same reporting as for first modes, but the base link kind gets final mode kinds.
            bool insertedSomething = LinkModeCreator.InsertFinalModeKinds(baseLinkKind, RuleSet);
            sendInfoAfterLinkModesGeneration(baseLinkKind, advancedDetails.Role, insertedSomething);
        }

        /// <summary>
        /// This event update the BaseLinkKind information and create the first level ModeKinds, the final associate mode and all the diagonal combination. 
        /// </summary>
        /// 
        private void BaseLinkKind_AfterUpdateInsertDiagonalFinalModes(BaseLinkKind baseLinkKind, string[] parameters, EventContextArgs advancedDetails)
        {
            // This variant alone needs the event's transaction.
            bool insertedSomething = LinkModeCreator.InsertDiagonalFinalModeKinds(baseLinkKind, RuleSet, advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction);
            sendInfoAfterLinkModesGeneration(baseLinkKind, advancedDetails.Role, insertedSomething);
        }

        /// <summary>
        /// Returns silently when something was inserted and at least one of the link kind's mode
        /// kinds is implemented. Otherwise it sends one of two info messages to the role that
        /// raised the event.
        /// </summary>
        private void sendInfoAfterLinkModesGeneration(TypedRuleSet.LinkKind rsCoreLinkKind, TypedRuleSet.Role rsRole, bool insertedSomething)
        {
            // Both messages are set on every path that reaches SendInfo.
            String basicMessage = null;
            String extendedMessage = null;
            
            if (insertedSomething)
            {
                // Scans the modes returned by GetModeKinds. A single implemented one suppresses
                // the warning.
                foreach (TypedRuleSet.ModeKind rsModeLinkKind in rsCoreLinkKind.GetModeKinds)
                {
                    if (rsModeLinkKind.Implemented)
                    {
                        // At least one mode is implemented : do not warn user
                        return;
                    }
                }
                
                // Warn the user that no mode was implemented
                basicMessage = "Inserted ModeLinkKinds are not implemented";
                // Warns that the generated modes cannot be instantiated until their IsImplemented
                // property is changed by hand.
                extendedMessage = "The modes genertated from the LinkKind '" + rsCoreLinkKind.Name + "' won't be instanciable because their property 'IsImplemented' is set to false. Manually change this value in order to instanciate them.";
            }
            else
            {
                // Nothing was inserted because none of the parents admit a mode.
                basicMessage = "No ModeLinkKind generated";
                extendedMessage = "No mode were generated from the LinkKind '" + rsCoreLinkKind.Name + "', because none of its parents admit any mode.";
            }

            // Notify user
            RuleSet.SendInfo(extendedMessage, basicMessage, rsRole);
        }

        #endregion

        #region AfterUpdateLinkModesDeletation

        /// <summary>
        /// This event delete the first level ModeKinds associated the LinkKind called.
        /// </summary>
        ///
        private void LinkKind_AfterUpdateDeleteFirstModes(LinkKind linkKind, string[] parameters, EventContextArgs advancedDetails)
        {
            // Iterates over a copy because the link and mode deletions below change the live
            // collection. Each mode kind built on this core is first cleared of its own dependent
            // modes by recursion with null parameters, then its link is deleted, then the mode
            // kind itself. The deepest modes are removed first.
            foreach (LinkBetweenModeAndCore rsLinkBetweenModeAndCore in new System.Collections.Generic.List<LinkBetweenModeAndCore>(linkKind.LinksBetweenModeAndCoreBeingCoreKind))
            {
                // Assumes every mode kind using a LinkKind as its core is a ModeLinkKind; another
                // kind there makes the cast throw.
                ModeLinkKind modeLinkKind = (ModeLinkKind)rsLinkBetweenModeAndCore.ModeKind;
                LinkKind_AfterUpdateDeleteFirstModes(modeLinkKind, null, advancedDetails);
                rsLinkBetweenModeAndCore.Delete();
                modeLinkKind.Delete();
            }
        }

        /// <summary>
        /// This event delete the direct core that are no more required by the ModeLinkKind.
        /// </summary>
        private void ModeLinkKind_AfterUpdateDeletesDirectCores(ModeLinkKind modeLinkKind, string[] parameters, EventContextArgs advancedDetails)
        {
            // Tracks core kinds already linked during this call, so each one is linked to the mode
            // link kind at most once.
            System.Collections.Generic.List<Kind> treatedCoreKinds = new System.Collections.Generic.List<Kind>();
            // A snapshot is taken because the loop deletes links and inserts new ones on the same
            // mode link kind. The links added here are not visited by this loop.
            foreach (LinkBetweenModeAndCore link in new System.Collections.Generic.List<LinkBetweenModeAndCore>(modeLinkKind.LinksBetweenModeAndCoreBeingModeKind))
            {
                Kind coreKind = link.CoreKind;
                // The first BaseKind core ends the whole method. Links after it in the snapshot
                // keep their mode cores.
                if (coreKind is BaseKind)
                    return;
                ModeKind coreModeKind = (ModeKind)coreKind;
                // Bypasses the intermediate mode kind by linking directly to its own cores.
                // Example: if M uses mode N, and N uses C1 and C2, then M gets links to C1 and C2,
                // loses its link to N, and N is deleted if no other mode uses it.
                foreach (Kind coreCoreKind in coreModeKind.LinksBetweenModeAndCoreBeingModeKind.CoreKinds)
                {
                    if (!treatedCoreKinds.Contains(coreCoreKind))
                    {
                        treatedCoreKinds.Add(coreCoreKind);
                        modeLinkKind.InsertLinkBetweenModeAndCoreBeingModeKind(coreCoreKind);
                    }
                }
                // The link is deleted before the count check below, so this link is no longer
                // counted.
                link.Delete();
                // The core kind is removed when no mode still points at it, after this
                // link has gone.
                if (coreKind.LinksBetweenModeAndCoreBeingCoreKind.Count == 0)
                    coreKind.Delete();
            }
        }

        #endregion

        #region modeKindImplemented event

        /// <summary>
        /// This event link childs the IsImplemented ValueState from a ModeKind to his associate CoreModeKind.
        /// </summary>
        ///
        private void ModeKind_AfterUpdateIsImplemented(ModeKind modeKind, EventContextArgs advancedDetails)
        {
            // Copies the new flag to every mode kind that uses this kind as its core, whether the
            // flag was turned on or off.
            foreach (LinkBetweenModeAndCore link in modeKind.LinksBetweenModeAndCoreBeingCoreKind)
            {
                link.ModeKind.Implemented = modeKind.Implemented;
            }
            if (!modeKind.Implemented)
            {
                // Turning the flag off also switches off the mode link kinds listed among this
                // kind's child key constraints.
                foreach (ModeLinkKind link in modeKind.ChildKeyKindConstraints.ModeLinkKinds)
                {
                    link.Implemented = false;
                }
            }
            if (modeKind.Implemented)
            {
                // Turning the flag on also switches on the mode kinds this kind depends on. True
                // spreads toward cores as well as dependents, and false toward dependents.
                foreach (LinkBetweenModeAndCore link in modeKind.LinksBetweenModeAndCoreBeingModeKind)
                {
                    if (link.CoreKind is ModeKind)
                        ((ModeKind)link.CoreKind).Implemented = true;
                }
            }
        }

        /// <summary>
        /// This event link childs the IsImplemented ValueState from a linkBetweenModeAndCore to the new ModeKind.
        /// </summary>
        ///
        private void LinkBetweenModeAndCore_AfterInsert(LinkBetweenModeAndCore linkBetweenModeAndCore, EventContextArgs advancedDetails)
        {
            // A new link to an unimplemented mode core forces the dependent mode off. An
            // implemented core, or a core that is not a mode kind, leaves the mode's flag
            // unchanged.
            Kind coreKind = linkBetweenModeAndCore.CoreKind;
            if (coreKind is ModeKind)
            {
                if (!((ModeKind)coreKind).Implemented)
                {
                    linkBetweenModeAndCore.ModeKind.Implemented = false;
                }
            }
        }

        #endregion

        #region ParentKind modification event

        /// <summary>
        /// This event links the ModePrefix heap kind to a complete dsetaClass contributed by an InheritanceLayer. 
        /// </summary>
        ///
        private void DsetaClass_AfterChange(DsetaClass dsetaClass, EventContextArgs advancedDetails)
        {
            // Returns while another guarded handler runs. Otherwise it holds the guard for its
            // whole run, which also blocks the other guarded handlers during the insert below.
            if (isEventRunning)
            {
                return;
            }
            isEventRunning = true;
            try
            {
                // Early returns inside try still reach the finally that clears the guard.
                if (!(dsetaClass.Contributor is InheritanceLayer)) return;
                Multithreading.BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;
                // Changes raised by a delete action are ignored.
                if (advancedDetails.NodeSetEventArgs.ProcessingAction.Action is CommunicationData.DeleteNodeAction) return;

                // The data kind is found through the code RuleSetTools.GetCode gives for the
                // DsetaClass.
                Data.Kind contributorKind = dsetaClass.Node.WritableNodeSet.NodeSet.FindKind(RuleSetTools.GetCode(dsetaClass), transaction);
                // Only complete and not deleted kinds are linked.
                if (!contributorKind.GetIsComplete(transaction) || contributorKind.GetIsDeleted(transaction))
                {
                    return;
                }
                // The global ModePrefix heap kind receives the contribution.
                BaseHeapKind modePrefixModeGenesis = RuleSet.Global.Kind.ModePrefix;
                // Inserts only when no contribution link exists for this DsetaClass, so repeated
                // changes add one link at most.
                if (modePrefixModeGenesis.ContributionLink(dsetaClass) == null)
                {
                    modePrefixModeGenesis.InsertContributionLink(dsetaClass);
                }
            }
            finally
            {
                isEventRunning = false;
            }
        }

        /// <summary>
        /// This event insert the application filtering on a new dsetaClass.
        /// </summary>
        ///
        private void DsetaClass_AfterInsert(DsetaClass dsetaClass, EventContextArgs advancedDetails)
        {
            // Each new DsetaClass gets a filtering entry for the global Application filter.
            dsetaClass.InsertDsetaClassFiltering(RuleSet.Global.DsetaClassFilter.Application);
        }

        #endregion

        #region Kind insert event

        /// <summary>
        /// This event append each condition update event to a new kind.
        /// </summary>
        ///
        private void Kind_AfterInsert(Kind kind, EventContextArgs advancedDetails)
        {
            //Property modify
            kind.InsertUpdatingIncomingEvent();

            //Property creation
            kind.InsertInsertingIncomingEvent();

            //Property deletion
            kind.InsertDeletingIncomingEvent();

            //Key modify
            if (kind is BaseTreeKind)
            {
                ((TypedRuleSet.TreeKind)((BaseTreeKind)kind)).InsertKeyUpdatingIncomingEvent();
            }

            //the PropertyGroup (Kind => PropertyGroup)
            kind.InsertPropertyGroup(RuleSet.Root.Config);

        }

        #endregion

        #region MonoParentKind ParentKind modification

        /// <summary>
        /// Modify the parentKind of the inner ModeKind in the function of the monoParentKind state.
        /// </summary>
        ///
        private void MonoParentKind_AfterUpdateParentKind(MonoParentKind monoParentKind, EventContextArgs advancedDetails)
        {
            // A user action that changes a ModeMonoParentKind's parent kind is rejected with an
            // exception. Changes made by the code below are not user actions and go through.
            if (monoParentKind is ModeMonoParentKind && advancedDetails.NodeSetEventArgs.ProcessingAction.IsUserAction)
            {
                throw new System.ApplicationException("Operation denied on '" + monoParentKind + "': you can't update the ParentKind State of a ModeMonoParentKind.");
            }
            if (monoParentKind is ModeMonoParentKind)
            {
                // A mode kind gets its own parent recomputed from its constraints.
                setConstrainedParentKind(advancedDetails, (ModeMonoParentKind)monoParentKind);
            }
            else
            {
                // For any other mono-parent kind, which is cast to BaseMonoParentKind, each of its
                // mode kinds that is a ModeMonoParentKind is recomputed from the new state.
                foreach (MonoParentKind child in ((BaseMonoParentKind)monoParentKind).GetAllModeKinds)
                {
                    if (child is ModeMonoParentKind)
                    {
                        setConstrainedParentKind(advancedDetails, (ModeMonoParentKind)child);
                    }
                }
            }
        }

        /// <summary>
        /// Modify the parentKind of the inner ModeKind when a new ModeKinds is inserted.
        /// </summary>
        ///
        private void ModeMonoParentKind_AfterInsert(ModeMonoParentKind modeMonoParentKind, EventContextArgs advancedDetails)
        {
            // A new mode kind gets its parent kind derived at once.
            setConstrainedParentKind(advancedDetails, modeMonoParentKind);
        }

        /// <summary>
        /// Update the parentKind information in function of the constraint imposed by the core kind.
        /// </summary>
        ///
        private void LinkBetweenModeAndCore_AfterChange(LinkBetweenModeAndCore linkBetweenModeAndCore, EventContextArgs advancedDetails)
        {
            // The test is for MonoParentKind, but the cast on the next line is to
            // ModeMonoParentKind.
            if (linkBetweenModeAndCore.ModeKind is MonoParentKind)
            {
                ModeMonoParentKind modeMonoParentKind = (ModeMonoParentKind)linkBetweenModeAndCore.ModeKind;
                setConstrainedParentKind(advancedDetails, modeMonoParentKind);
            }
        }

        /// <summary>
        /// Static, so it reads the rule set from the event args rather than from the RuleSet field.
        /// </summary>
        private static void setConstrainedParentKind(EventContextArgs advancedDetails, ModeMonoParentKind modeMonoParentKind)
        {
            Data.NodeSet rsNodeSet = advancedDetails.TypedRuleSet.WritableNodeSet.NodeSet;
            Multithreading.BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;
            // Deleted or unimplemented mode kinds keep their current parent kind.
            if (modeMonoParentKind.Node.IsDeleted || !modeMonoParentKind.Implemented)
            {
                return;
            }
            Data.Kind rsModeKind = rsNodeSet.FindKind(modeMonoParentKind.Code, transaction);
            // For a complete kind, the constraints graph is applied first, so the parent
            // constraints read below reflect it.
            if (rsModeKind.GetIsComplete(transaction))
            {
                ConstraintsGraph opGraph = new ConstraintsGraph(rsNodeSet, rsModeKind, transaction);
                opGraph.ApplyOnNodeSet(transaction);
            }
            if (rsModeKind is Data.TreeKind)
            {
                Data.TreeKind modeTreeKind = (Data.TreeKind)rsModeKind;
                // Exactly one allowed parent kind gives that kind, resolved in the config by code.
                // Zero or several allowed parents fall back to the base kind's ParentKind.
                // Example: constraints allowing only kind P set P; constraints allowing P and Q
                // copy the base's parent.
                if (modeTreeKind.TreeParentConstraints.GetParentKinds(transaction).Count == 1)
                {
                    modeMonoParentKind.ParentKind = advancedDetails.TypedRuleSet.Root.Config.Kind(
                        modeTreeKind.TreeParentConstraints.GetParentKinds(transaction)[0].GetCode(transaction));
                }
                else
                {
                    modeMonoParentKind.ParentKind = ((MonoParentKind)modeMonoParentKind.BaseMonoParentKind).ParentKind;
                }
            }
            else if (rsModeKind is Data.OnlyKind)
            {
                Data.OnlyKind modeOnlyKind = (Data.OnlyKind)rsModeKind;
                // Same rule for only kinds. A mode kind that is neither a tree kind nor an only
                // kind keeps its parent.
                if (modeOnlyKind.OnlyParentConstraints.GetParentKinds(transaction).Count == 1)
                {
                    modeMonoParentKind.ParentKind = advancedDetails.TypedRuleSet.Root.Config.Kind(
                        modeOnlyKind.OnlyParentConstraints.GetParentKinds(transaction)[0].GetCode(transaction));
                }
                else
                {
                    modeMonoParentKind.ParentKind = ((MonoParentKind)modeMonoParentKind.BaseMonoParentKind).ParentKind;
                }
            }
        }

        #endregion

        #region mandatoryOnlyKind related

        /// <summary>
        /// Update all the parent of the mandatoryOnlyKind.
        /// </summary>
        ///
        private void MandatoryOnlyKind_AfterChange(MandatoryOnlyKind mandatoryOnlyKind, EventContextArgs advancedDetails)
        {
            Multithreading.BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;
            // Returns when the mandatory kind is not yet present in the node set.
            if (!RuleSet.WritableNodeSet.NodeSet.ContainsKind(mandatoryOnlyKind.Code, transaction))
            {
                return;
            }
            Data.OnlyKind newKind = (Data.OnlyKind)RuleSet.WritableNodeSet.NodeSet.FindKind(mandatoryOnlyKind.Code, transaction);
            // Only a complete kind gets children created.
            if (newKind.GetIsComplete(transaction))
            {
                // Gives every existing node of the parent kind the mandatory child it lacks.
                foreach (Data.Node rsParentNode in newKind.GetParentKind(transaction).GetAllNodes(transaction))
                {
                    // A null child for the parent relation means this parent has no instance of
                    // the kind yet. Parents that already have one are skipped, so no duplicates
                    // are made.
                    if (rsParentNode.Child(newKind.GetParentRelation(transaction), transaction) == null)
                    {
                        WritableNodeSet.Node wParentNode = RuleSet.WritableNodeSet.Convert(rsParentNode);
                        WritableNodeSet.OnlyKind kindOnly = (WritableNodeSet.OnlyKind)RuleSet.WritableNodeSet.Convert(newKind);
                        // The child is inserted with an empty property list.
                        wParentNode.InsertChild(kindOnly, new PropertyObject[0]);
                    }
                }
            }
        }

        #endregion

        #region Contribution link related

        private void ContributionLink_AfterInsert(ContributionLink rsContribution, EventContextArgs advancedDetails)
        {
            TypedRuleSet.HeapKind rsHeap = rsContribution.BaseHeapKind;
            Multithreading.BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;
            // The data-level heap kind is looked up by code in the event's transaction.
            Data.HeapKind kindHeap = (Data.HeapKind)RuleSet.WritableNodeSet.NodeSet.FindKind(rsHeap.Code, transaction);

            // Nothing is created while the heap kind is incomplete.
            if (kindHeap.GetIsComplete(transaction))
            {
                //update the children of all kinds in the contributor kinds of the HeapKinds.
                foreach (Data.Kind contributionKind in kindHeap.GetContributorKinds(transaction)[transaction])
                {
                    // Visits every node of every kind contributing to the heap, including the one
                    // just linked.
                    foreach (Data.Node rsheapNode in contributionKind.GetAllNodes(transaction))
                    {
                        // A node that already has a child of any contributing kind is skipped, so
                        // each node ends up with one heap child at most from this handler.
                        if (rsheapNode.Child(kindHeap.GetContributorKinds(transaction), transaction) == null)
                        {
                            WritableNodeSet.Node wheapNode = RuleSet.WritableNodeSet.Convert(rsheapNode);
                            WritableNodeSet.HeapKind heapKind = (WritableNodeSet.HeapKind)RuleSet.WritableNodeSet.Convert(kindHeap);
                            // The heap child is inserted with no properties.
                            wheapNode.InsertChild(heapKind, new PropertyObject[0]);
                        }
                    }
                }
            }
        }

        private void ContributionLink_BeforeDelete(ContributionLink rsContributionLink, EventContextArgs advancedDetails)
        {
            // Only contributors that are kinds are handled. A null DsetaClass or any other
            // contributor leaves the nodes untouched.
            DsetaClass rsDC = rsContributionLink.ContributorDsetaClass;
            Multithreading.BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;
            if (rsDC != null && rsDC.Contributor is Kind)
            {
                Data.Kind contributorKind = RuleSet.WritableNodeSet.NodeSet.FindKind(((Kind)rsDC.Contributor).Code, transaction);
                TypedRuleSet.HeapKind rsHeap = rsContributionLink.BaseHeapKind;
                Data.HeapKind heapKind = (Data.HeapKind)RuleSet.WritableNodeSet.NodeSet.FindKind(rsHeap.Code, transaction);

                foreach (Data.Node rsnode in contributorKind.GetAllNodes(transaction))
                {
                    // Looks up the contributor node's heap child by the heap's contributor kinds.
                    Data.Node rsNodeChild = rsnode.Child(heapKind.GetContributorKinds(transaction), transaction);
                    if (rsNodeChild != null)
                    {
                        WritableNodeSet.Node node = RuleSet.WritableNodeSet.Convert(rsNodeChild);
                        // The child is deleted on behalf of the role node that raised the event.
                        node.Delete(advancedDetails.NodeSetEventArgs.RoleNode);
                    }
                }
            }
        }

        #endregion

        #endregion

        #endregion

        #region Destructor

        /**
         * Destructor.
         */
        ~ServerKindModifier()
        {
            // Passes false, so the finalizer touches no managed objects and does nothing here.
            Dispose(false);
        }
        /**
         * Dispose.
         */
        public void Dispose()
        {
            // The managed cleanup runs only on this path.
            Dispose(true);
            // The finalizer is suppressed because cleanup is already done.
            GC.SuppressFinalize(this);
        }
        /**
         * Dispose. Call by destructor and Dispose methods.
         */
        private void Dispose(bool disposing)
        {
            // Only an explicit Dispose releases the EventsManager. The finalizer path skips this
            // block.
            if (disposing)
            {
                // Dispose EventsMAnager:
                // It's the only disposable object owner by ServerKindModifier, object.
                // If you add an object that needs vidage, please add here.
                if (null != eventsManager)
                {
                    // Disposing the EventsManager ends the registrations it holds.
                    eventsManager.Dispose();
                    // Set to null so a second Dispose call skips the null check's body.
                    eventsManager = null;
                }
            }
        }

        #endregion
    }
    #endregion
}
