/*
 * Applies rule-set change actions to a SQL Server database through abstract hooks that a concrete
 * subclass implements, and turns SQL errors into application errors. Apply checks the runtime type
 * of each action and hands it, with the caller's transaction, to the matching Execute hook. A
 * SqlException whose message carries one of the two unique-constraint prefixes becomes an error
 * that names the constraint, the offending value, the impacted node and its kind; any other
 * SqlException is logged and wrapped. The constructor subscribes private handlers to the rule
 * set's global events. Each handler filters on insert status, on the type of the action being
 * processed, or on the kind's subclass, and then forwards to an abstract event hook.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;

using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.CommunicationData;

using Property = Norrizo.Ralvivia.TypedRuleSet.Property;
using State = Norrizo.Ralvivia.TypedRuleSet.State;
using Kind = Norrizo.Ralvivia.TypedRuleSet.Kind;
using KeyKind = Norrizo.Ralvivia.TypedRuleSet.KeyKind;


namespace Norrizo.Ralvivia.SqlPersistence
{
    /// <summary>
    /// Derived classes supply the SQL for each action type and the reactions to rule-set events,
    /// and they reach the database through the three protected fields that the constructor fills.
    /// </summary>
    public abstract class DatabaseWriter : IDatabaseWriter, IDatabaseTransactional
    {
        /// <summary>
        /// The rule set passed to the constructor, whose Global event sources the handlers below
        /// are attached to.
        /// </summary>
        protected TypedRuleSet.TypedRuleSet ruleSet;
        /// <summary>
        /// The NodeSet of the rule set's WritableNodeSet, captured once at construction.
        /// </summary>
        protected NodeSet nodeSet;
        /// <summary>
        /// Data access object handed in by the caller and kept for the derived classes.
        /// </summary>
        protected GenericDataAccess genericDataAccess;


        /* ************** IDatabaseTransactional ************** */
        public abstract void BeginTransaction(BaseTransaction transaction);
        public abstract void RollBackTransaction(BaseTransaction transaction);
        public abstract void CommitTransaction(BaseTransaction transaction);
        public abstract void IsConstraintChecked();


        /* ************** IDatabaseWriter ************** */

        protected abstract void ExecuteUpdateFieldNodeAction(UpdateFieldNodeAction updateFieldNodeAction, BaseTransaction transaction);

        /// <summary>
        /// Each Execute hook is called only from Apply, with the action already cast to its
        /// concrete type and the same transaction the caller passed in; an exception it throws
        /// reaches Apply's catch block.
        /// </summary>
        protected abstract void ExecuteUpdateStateNodeAction(UpdateStateNodeAction updateStateNodeAction, BaseTransaction transaction);

        protected abstract void ExecuteUpdateTreeKeyNodeAction(UpdateTreeKeyNodeAction updateTreeKeyNodeAction, BaseTransaction transaction);

        protected abstract void ExecuteUpdateTriggerNodeAction(UpdateTriggerNodeAction updateTriggerNodeAction, BaseTransaction transaction);

        protected abstract void ExecuteDeleteNodeAction(DeleteNodeAction deleteNodeAction, BaseTransaction transaction);

        protected abstract void ExecuteInsertTreeNodeAction(InsertTreeNodeAction insertTreeNodeAction, BaseTransaction transaction);

        protected abstract void ExecuteInsertOnlyNodeAction(InsertOnlyNodeAction insertOnlyNodeAction, BaseTransaction transaction);

        protected abstract void ExecuteInsertLinkNodeAction(InsertLinkNodeAction insertLinkNodeAction, BaseTransaction transaction);

        protected abstract void ExecuteInsertHeapNodeAction(InsertHeapNodeAction insertHeapNodeAction, BaseTransaction transaction);

        /// <summary>
        /// Persists one action inside the given transaction; only a SqlException is caught here, so
        /// any other exception from a hook reaches the caller unchanged.
        /// </summary>
        public void Apply(CommunicationData.Action action, BaseTransaction transaction)
        {
            try
            {
                // The type tests run in order and the first match wins, so an action that passes
                // more than one test goes to the earliest branch. An action that matches none of
                // these types is skipped and nothing is written.
                if (action is UpdateFieldNodeAction)
                {
                    UpdateFieldNodeAction updateFieldNodeAction = (UpdateFieldNodeAction)action;
                    ExecuteUpdateFieldNodeAction(updateFieldNodeAction, transaction);
                }
                else if (action is UpdateStateNodeAction)
                {
                    UpdateStateNodeAction updateStateNodeAction = (UpdateStateNodeAction)action;
                    ExecuteUpdateStateNodeAction(updateStateNodeAction, transaction);
                }
                else if (action is UpdateTreeKeyNodeAction)
                {
                    UpdateTreeKeyNodeAction updateTreeKeyNodeAction = (UpdateTreeKeyNodeAction)action;
                    ExecuteUpdateTreeKeyNodeAction(updateTreeKeyNodeAction, transaction);
                }
                else if (action is UpdateTriggerNodeAction)
                {
                    UpdateTriggerNodeAction updateTriggerNodeAction = (UpdateTriggerNodeAction)action;
                    ExecuteUpdateTriggerNodeAction(updateTriggerNodeAction, transaction);
                }
                else if (action is DeleteNodeAction)
                {
                    DeleteNodeAction deleteNodeAction = (DeleteNodeAction)action;
                    ExecuteDeleteNodeAction(deleteNodeAction, transaction);
                }
                else if (action is InsertTreeNodeAction)
                {
                    InsertTreeNodeAction insertTreeNodeAction = (InsertTreeNodeAction)action;
                    ExecuteInsertTreeNodeAction(insertTreeNodeAction, transaction);
                }
                else if (action is InsertOnlyNodeAction)
                {
                    InsertOnlyNodeAction insertOnlyNodeAction = (InsertOnlyNodeAction)action;
                    ExecuteInsertOnlyNodeAction(insertOnlyNodeAction, transaction);
                }
                else if (action is InsertLinkNodeAction)
                {
                    InsertLinkNodeAction insertLinkNodeAction = (InsertLinkNodeAction)action;
                    ExecuteInsertLinkNodeAction(insertLinkNodeAction, transaction);
                }
                else if (action is InsertHeapNodeAction)
                {
                    InsertHeapNodeAction insertHeapNodeAction = (InsertHeapNodeAction)action;
                    ExecuteInsertHeapNodeAction(insertHeapNodeAction, transaction);
                }
            }
            catch (SqlException sqlException)
            {
                // Both prefixes are searched anywhere in the message text; the error itself
                // carries no structured constraint name.
                bool isUniqueInKind = sqlException.Message.Contains(SQLServerTools.GetUniqueInKindConstraintPrefix());
                bool isUniqueInParent = sqlException.Message.Contains(SQLServerTools.GetUniqueInParentConstraintPrefix());

                // If the message contains both prefixes, isUniqueInKind wins both for the prefix
                // used in parsing and for the exception name chosen below.
                if (isUniqueInKind ||	// Condition pour les constraints UNIQUES violées
					isUniqueInParent)
                {
                    // These defaults stay as they are for any action type not handled below, so
                    // the error then reports an empty constraint name and the value "null".
                    string constraintName = "";
                    object constraintValue = null;

                    // On cherche le nom de la contrainte dans le message d'erreur
                    if (action is InsertNodeAction)
                    {
                        // For inserts, the constraint name is parsed out of the message, because
                        // the action can carry many fields and states and any one of them may be
                        // the violated one.
                        string constraintPrefix = isUniqueInKind ? SQLServerTools.GetUniqueInKindConstraintPrefix() : SQLServerTools.GetUniqueInParentConstraintPrefix();

                        // The name is the text between the first two "___" markers after the
                        // prefix. For example, a message containing "<prefix>___Code___" gives
                        // idStart just after the first marker, idEnd at the second, and
                        // constraintName "Code".
                        int index = sqlException.Message.IndexOf(constraintPrefix);
                        int idStart = sqlException.Message.IndexOf("___", index)
                            + "___".Length;
                        int idEnd = sqlException.Message.IndexOf("___", idStart);
                        constraintName = sqlException.Message.Substring(idStart, idEnd - idStart);

                        // Records whether a field matched, so the state list is searched only when
                        // no field carries the constraint's code.
                        bool flag = false;
                        foreach (FieldValue fieldvalue in ((InsertNodeAction)action).FieldValueList)
                        {
                            // A field matches when the code of its property, read within the
                            // transaction, equals the parsed constraint name exactly; the first
                            // match ends the search.
                            if (((Data.Property)fieldvalue.Field).GetCode(transaction) == constraintName)
                            {
                                constraintValue = ((AttributeValue)fieldvalue).Value;
                                flag = true;
                                break;
                            }
                        }
                        // Falls back to the node's states, where the value is a NodeGuid that gets
                        // turned into a readable link further down. If no state matches either,
                        // constraintValue stays null and is reported as "null".
                        if (!flag)
                        {
                            foreach (StateNodeGuid stateNodeGuid in ((InsertNodeAction)action).StateNodeGuidsList)
                            {
                                if (((Data.Property)stateNodeGuid.State).GetCode(transaction) == constraintName)
                                {
                                    constraintValue = stateNodeGuid.NodeGuid;
                                    break;
                                }
                            }
                        }
                    }
                    else if (action is UpdateFieldNodeAction)
                    {
                        // An update changes a single field, so the constraint name comes from that
                        // field's property code rather than from the message text.
                        constraintName = ((Data.Property)((UpdateFieldNodeAction)action).FieldValue.Field).GetCode(transaction);
                        constraintValue = ((AttributeValue)((UpdateFieldNodeAction)action).FieldValue).Value;
                    }
                    else if (action is UpdateStateNodeAction)
                    {
                        // A state update reports the state's code and the target NodeGuid, which
                        // is converted to a link when the exception is built.
                        constraintName = ((Data.Property)((UpdateStateNodeAction)action).StateNodeGuid.State).GetCode(transaction);
                        constraintValue = ((UpdateStateNodeAction)action).StateNodeGuid.NodeGuid;
                    }
                    // Selects the message name by constraint family, and this name is the first
                    // argument of the ApplicationErrorException.
                    string exceptionMessage = isUniqueInKind ? "ConstraintsUniqueInKindException" : "ConstraintsUniqueInParentException";
                    // NodeGuid values are shown as the LogLink of their node, or "null" when the
                    // guid is null; any other value is passed as it is, or as "null" when missing.
                    // The action is cast to NodeAction to read the impacted node and kind.
                    throw new ApplicationErrorException(exceptionMessage,
                            (constraintValue is NodeGuid) ?
                                (((NodeGuid)constraintValue).IsNull ? "null" : ((NodeGuid)constraintValue).GetNode(transaction).LogLink) :
                                ((constraintValue == null) ? "null" : constraintValue),
                            ((NodeAction)action).ImpactedNodeGuid.GetNode(transaction),
                            constraintName,
                            ((NodeAction)action).ImpactedKind.GetCode(transaction)
                        );
                }
				// Reached only for SQL errors other than the two unique-constraint families,
				// because that branch always ends with a throw.
				string exceptionDetail = "";
				foreach(DictionaryEntry de in sqlException.Data)
				{
					// Each entry in the exception's Data dictionary is appended as "<key;value>".
					// For example, entries A=1 and B=2 give "<A;1><B;2>", and an empty dictionary
					// gives "".
					exceptionDetail = exceptionDetail + "<" + de.Key + ";" + de.Value + ">";
				}
                // Only the logged text contains the Data details; the wrapped exception below
                // keeps the original SqlException as its inner error.
                Log.CodeDebug("SQL Exception details", exceptionDetail);

				// The action text is produced within the transaction, and the original message is
				// passed as a separate argument.
				throw new ApplicationErrorException("SqlExceptionWhileApplying", sqlException,
														action.ToString(transaction),
														sqlException.Message);
			}
		}

        #region Méthodes privées pour la création des événements
        /// <summary>
        /// Reacts to a kind's code change only when its node is not being inserted, and forwards
        /// the kind's DsetaClass rather than the kind itself.
        /// </summary>
        void Kind_JustAfterUpdateCode(Kind kind, EventContextArgs advancedDetails)
        {
            if (!advancedDetails.NodeSetEventArgs.IsInserted)
            {
                DsetaClass_JustAfterUpdateCodeEvent(kind.DsetaClass, advancedDetails);
            }
        }
        /// <summary>
        /// Uses the same insertion filter as the kind handler and again forwards the owning
        /// DsetaClass.
        /// </summary>
        void InheritanceLayer_JustAfterUpdateCode(InheritanceLayer inheritanceLayer, EventContextArgs advancedDetails)
        {
            if (!advancedDetails.NodeSetEventArgs.IsInserted)
            {
                DsetaClass_JustAfterUpdateCodeEvent(inheritanceLayer.DsetaClass, advancedDetails);
            }
        }
        void InheritanceLayer_BeforeChange(InheritanceLayer inheritanceLayer, EventContextArgs advancedDetails)
        {
            InheritanceLayer_BeforeChangeEvent(inheritanceLayer, advancedDetails);
        }
        void InheritanceLayer_AfterInsert(InheritanceLayer inheritanceLayer, EventContextArgs advancedDetails)
        {
            InheritanceLayer_AfterInsertEvent(inheritanceLayer, advancedDetails);
        }
        /// <summary>
        /// Sends a newly inserted kind to the hook for its subclass; the first matching test wins,
        /// and a kind of any other type raises no hook.
        /// </summary>
        void Kind_AfterInsert(Kind kind, EventContextArgs advancedDetails)
        {
            if (kind is BaseMonoParentKind)
            {
                BaseMonoParentKind_AfterInsertEvent((BaseMonoParentKind)kind, advancedDetails);
            }
            else if (kind is ModeMonoParentKind)
            {
                ModeMonoParentKind_AfterInsertEvent((ModeMonoParentKind)kind, advancedDetails);
            }
            else if (kind is BaseLinkKind)
            {
                BaseLinkKind_AfterInsertEvent((BaseLinkKind)kind, advancedDetails);
            }
            else if (kind is ModeLinkKind)
            {
                ModeLinkKind_AfterInsertEvent((ModeLinkKind)kind, advancedDetails);
            }
            else if (kind is BaseHeapKind)
            {
                BaseHeapKind_AfterInsertEvent((BaseHeapKind)kind, advancedDetails);
            }
        }
        void DsetaClass_BeforeChange(DsetaClass dsetaClass, EventContextArgs advancedDetails)
        {
            DsetaClass_BeforeChangeEvent(dsetaClass, advancedDetails);
        }
        void DsetaClass_AfterDelete(DsetaClass dsetaClass, EventContextArgs advancedDetails)
        {
            DsetaClass_AfterDeleteEvent(dsetaClass, advancedDetails);
        }
        void KeyKind_AfterInsert(KeyKind keyKind, EventContextArgs advancedDetails)
        {
            KeyKind_AfterInsertEvent(keyKind, advancedDetails);
        }
        void KeyKind_AfterDelete(KeyKind keyKind, EventContextArgs advancedDetails)
        {
            KeyKind_AfterDeleteEvent(keyKind, advancedDetails);
        }
        /// <summary>
        /// Fires the hook only while an UpdateStateNodeAction is being processed and the kind is a
        /// BaseMonoParentKind; parent changes made through other actions are ignored.
        /// </summary>
        void BaseMonoParentKind_AfterUpdateParentKind(MonoParentKind kind, EventContextArgs advancedDetails)
        {
            if (advancedDetails.NodeSetEventArgs.ProcessingAction.Action is UpdateStateNodeAction)
            {
                if (kind is BaseMonoParentKind)
                {
                    BaseMonoParentKind_AfterUpdateParenthoodKindEvent((BaseMonoParentKind)kind, advancedDetails);
                }
            }
        }
        /// <summary>
        /// Forwards only when the change comes from an UpdateStateNodeAction.
        /// </summary>
        void InheritanceLayer_AfterUpdateParenthoodInheritanceLayer(InheritanceLayer InheritanceLayer, EventContextArgs advancedDetails)
        {
            if (advancedDetails.NodeSetEventArgs.ProcessingAction.Action is UpdateStateNodeAction)
            {
                InheritanceLayer_AfterUpdateParenthoodInheritanceLayerEvent(InheritanceLayer, advancedDetails);
            }
        }
        void LinkBetweenModeAndCore_AfterInsert(LinkBetweenModeAndCore linkBetweenModeAndCore, EventContextArgs advancedDetails)
        {
            LinkBetweenModeAndCore_AfterInsertEvent(linkBetweenModeAndCore, advancedDetails);
        }
        void LinkBetweenModeAndCore_AfterDelete(LinkBetweenModeAndCore linkBetweenModeAndCore, EventContextArgs advancedDetails)
        {
            LinkBetweenModeAndCore_AfterDeleteEvent(linkBetweenModeAndCore, advancedDetails);
        }
        void ContributionLink_AfterInsert(ContributionLink contributionLink, EventContextArgs advancedDetails)
        {
            ContributionLink_AfterInsertEvent(contributionLink, advancedDetails);
        }
        void ContributionLink_AfterDelete(ContributionLink contributionLink, EventContextArgs advancedDetails)
        {
            ContributionLink_AfterDeleteEvent(contributionLink, advancedDetails);
        }
        /// <summary>
        /// Forwards a property code change only when it comes from an UpdateTreeKeyNodeAction; code
        /// changes from other actions reach no hook.
        /// </summary>
        void Property_JustAfterUpdateCode(Property property, EventContextArgs advancedDetails)
        {
            if (advancedDetails.NodeSetEventArgs.ProcessingAction.Action is UpdateTreeKeyNodeAction)
            {
                Property_AfterUpdateCodeEvent(property, advancedDetails);
            }
        }
        /// <summary>
        /// Subscribed to the property's JustAfterInsert event, although the hook it calls is named
        /// AfterInsert.
        /// </summary>
        void Property_AfterInsert(Property property, EventContextArgs advancedDetails)
        {
            Property_AfterInsertEvent(property, advancedDetails);
        }
        void Property_AfterDelete(Property property, EventContextArgs advancedDetails)
        {
            Property_AfterDeleteEvent(property, advancedDetails);
        }
        /// <summary>
        /// Forwards to State_AfterUpdateStateKindEvent only when the change comes from an
        /// UpdateStateNodeAction.
        /// </summary>
        void State_AfterUpdateStateParentKind(State state, EventContextArgs advancedDetails)
        {
            if (advancedDetails.NodeSetEventArgs.ProcessingAction.Action is UpdateStateNodeAction)
            {
                State_AfterUpdateStateKindEvent(state, advancedDetails);
            }
        }

        /// <summary>
        /// Subscribed directly in the constructor with no filtering wrapper, so the derived class
        /// receives every BeforeUpdateKeyCode event.
        /// </summary>
        protected abstract void BaseTreeKind_BeforeUpdateKeyCode(BaseTreeKind baseTreeKind, EventContextArgs advancedDetails);
        protected abstract void DsetaClass_JustAfterUpdateCodeEvent(DsetaClass dsetaClass, EventContextArgs advancedDetails);
        protected abstract void InheritanceLayer_BeforeChangeEvent(InheritanceLayer inheritanceLayer, EventContextArgs advancedDetails);
        protected abstract void InheritanceLayer_AfterInsertEvent(InheritanceLayer inheritanceLayer, EventContextArgs advancedDetails);
        protected abstract void BaseMonoParentKind_AfterInsertEvent(BaseMonoParentKind baseMonoParentKind, EventContextArgs advancedDetails);
        protected abstract void ModeMonoParentKind_AfterInsertEvent(ModeMonoParentKind modeMonoParentKind, EventContextArgs advancedDetails);
        protected abstract void BaseLinkKind_AfterInsertEvent(BaseLinkKind baseLinkKind, EventContextArgs advancedDetails);
        protected abstract void ModeLinkKind_AfterInsertEvent(ModeLinkKind modeLinkKind, EventContextArgs advancedDetails);
        protected abstract void BaseHeapKind_AfterInsertEvent(BaseHeapKind baseHeapKind, EventContextArgs advancedDetails);
        protected abstract void DsetaClass_BeforeChangeEvent(DsetaClass dsetaClass, EventContextArgs advancedDetails);
        protected abstract void DsetaClass_AfterDeleteEvent(DsetaClass dsetaClass, EventContextArgs advancedDetails);
        protected abstract void KeyKind_AfterInsertEvent(KeyKind keyKind, EventContextArgs advancedDetails);
        protected abstract void KeyKind_AfterDeleteEvent(KeyKind keyKind, EventContextArgs advancedDetails);
        protected abstract void BaseMonoParentKind_AfterUpdateParenthoodKindEvent(BaseMonoParentKind kind, EventContextArgs advancedDetails);
        protected abstract void InheritanceLayer_AfterUpdateParenthoodInheritanceLayerEvent(InheritanceLayer InheritanceLayer, EventContextArgs advancedDetails);
        protected abstract void LinkBetweenModeAndCore_AfterInsertEvent(LinkBetweenModeAndCore linkBetweenModeAndCore, EventContextArgs advancedDetails);
        protected abstract void LinkBetweenModeAndCore_AfterDeleteEvent(LinkBetweenModeAndCore linkBetweenModeAndCore, EventContextArgs advancedDetails);
        protected abstract void ContributionLink_AfterInsertEvent(ContributionLink contributionLink, EventContextArgs advancedDetails);
        protected abstract void ContributionLink_AfterDeleteEvent(ContributionLink contributionLink, EventContextArgs advancedDetails);
        protected abstract void Property_AfterUpdateCodeEvent(Property property, EventContextArgs advancedDetails);
        protected abstract void Property_AfterInsertEvent(Property property, EventContextArgs advancedDetails);
        protected abstract void Property_AfterDeleteEvent(Property property, EventContextArgs advancedDetails);
        protected abstract void State_AfterUpdateStateKindEvent(State state, EventContextArgs advancedDetails);
        #endregion

        /// <summary>
        /// The fields are set before any handler is attached. From then on the writer receives the
        /// rule set's global events, and a handler runs whenever the rule set raises the matching
        /// event.
        /// </summary>
        protected DatabaseWriter(TypedRuleSet.TypedRuleSet typedRuleSet, GenericDataAccess genericDataAccess)
        {
            nodeSet = typedRuleSet.WritableNodeSet.NodeSet;
            ruleSet = typedRuleSet;
            this.genericDataAccess = genericDataAccess;
            ruleSet.Global.Kind.JustAfterUpdateCode += Kind_JustAfterUpdateCode;
            ruleSet.Global.Kind.AfterInsert += Kind_AfterInsert;
            ruleSet.Global.DsetaClass.BeforeChange += DsetaClass_BeforeChange;
            ruleSet.Global.DsetaClass.AfterDelete += DsetaClass_AfterDelete;
            // This is the only event wired straight to an abstract member; the other events go
            // through the private filtering handlers above.
            ruleSet.Global.BaseTreeKind.BeforeUpdateKeyCode += BaseTreeKind_BeforeUpdateKeyCode;
            ruleSet.Global.MonoParentKind.AfterUpdateParentKind += BaseMonoParentKind_AfterUpdateParentKind;
            ruleSet.Global.InheritanceLayer.JustAfterUpdateCode += InheritanceLayer_JustAfterUpdateCode;
            ruleSet.Global.InheritanceLayer.BeforeChange += InheritanceLayer_BeforeChange;
            ruleSet.Global.InheritanceLayer.AfterInsert += InheritanceLayer_AfterInsert;
            ruleSet.Global.InheritanceLayer.AfterUpdateParentInheritanceLayer += InheritanceLayer_AfterUpdateParenthoodInheritanceLayer;
            ruleSet.Global.KeyKind.AfterInsert += KeyKind_AfterInsert;
            ruleSet.Global.KeyKind.AfterDelete += KeyKind_AfterDelete;
            ruleSet.Global.LinkBetweenModeAndCore.AfterInsert += LinkBetweenModeAndCore_AfterInsert;
            ruleSet.Global.LinkBetweenModeAndCore.AfterDelete += LinkBetweenModeAndCore_AfterDelete;
            ruleSet.Global.ContributionLink.AfterInsert += ContributionLink_AfterInsert;
            ruleSet.Global.ContributionLink.AfterDelete += ContributionLink_AfterDelete;
            ruleSet.Global.Property.JustAfterUpdateCode += Property_JustAfterUpdateCode;
            // The Property and State events are the JustAfter variants, while most other entries
            // use the AfterInsert or AfterDelete events.
            ruleSet.Global.Property.JustAfterInsert += Property_AfterInsert;
            ruleSet.Global.Property.JustAfterDelete += Property_AfterDelete;
            ruleSet.Global.State.JustAfterUpdateStateParentKind += State_AfterUpdateStateParentKind;
        }
    }
}
