/*
 * Keeps the NodeSet's kinds in step with the typed RuleSet. The constructor subscribes handlers to
 * RuleSet change events, and most handlers pass the affected DsetaClass to
 * refreshDsetaClassAfterChange. That method asks NodeSetKindUpdater to update the matching NodeSet
 * kind and then re-syncs the class-to-kind map. The map (mappingKinds) and the structureChanged
 * flag are transactional state shared by all handlers, and each call passes the transaction
 * carried by its event. Some handlers first rename the mapped kind, a property or the NodeSet, or
 * recompute mode/core relations. Deleting a DsetaClass marks structureChanged, and just before
 * that transaction commits the constraint graph is rebuilt and applied to the NodeSet.
 */
#region Usings

using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using Global = Norrizo.Ralvivia.TypedRuleSet.Global;
using Norrizo.Ralvivia.RuleSetConstraints;
using Attribute=Norrizo.Ralvivia.TypedRuleSet.Attribute;
using Kind = Norrizo.Ralvivia.TypedRuleSet.Kind;
using Norrizo.Tools.Common;
using DateTimeField = Norrizo.Ralvivia.TypedRuleSet.DateTimeField;
using DecimalField = Norrizo.Ralvivia.TypedRuleSet.DecimalField;
using DoubleField = Norrizo.Ralvivia.TypedRuleSet.DoubleField;
using Field = Norrizo.Ralvivia.TypedRuleSet.Field;
using IntField = Norrizo.Ralvivia.TypedRuleSet.IntField;
using KeyKind = Norrizo.Ralvivia.TypedRuleSet.KeyKind;
using LinkKind = Norrizo.Ralvivia.TypedRuleSet.LinkKind;
using Property = Norrizo.Ralvivia.TypedRuleSet.Property;
using State = Norrizo.Ralvivia.TypedRuleSet.State;
using StringField = Norrizo.Ralvivia.TypedRuleSet.StringField;

#endregion

namespace Norrizo.Ralvivia.RuleSetProcessor
{
	/// <summary>
	/// Based on the delta between the NodeSet and the RuleSet, the NodeSetKindUpdaterPlugger permits to update
	/// the NodeSet Kind and the PROPERTY nodes, taking into account most of the limitations of the Kind and the Properties.
	/// This implies to manage most of the properties, but NOT to remove some nodes.
	/// </summary>
	class NodeSetKindUpdaterPlugger : IDisposable
    {
        #region Attributs

        //RuleSet
        protected readonly TypedRuleSet.TypedRuleSet ruleSet;
        /// <summary>
        /// Holds every subscription made in the constructor and is disposed, then set to null, in
        /// Dispose(bool).
        /// </summary>
        protected EventsManager eventsManager = null;
		/// <summary>
		/// Maps a RuleSet DsetaClass to the NodeSet kind that carried its code when the entry was
		/// added. refreshKindMapping keeps an entry only while the class node exists and is not
		/// deleted, its heap node has a contributor, and that contributor is not an unimplemented
		/// ModeKind. Every read and write passes a transaction.
		/// </summary>
		private TransactionalDictionary<TypedRuleSet.DsetaClass, Data.Kind> mappingKinds = null;
		/// <summary>
		/// Set to true when a DsetaClass is deleted within a transaction.
		/// NodeChangeEvents_BeforeTransactionCommit reads it for the committing transaction to
		/// decide whether the constraint graph must be applied.
		/// </summary>
		private TransactionalBool structureChanged = null;

		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="ruleSet">RuleSet</param>
		public NodeSetKindUpdaterPlugger(TypedRuleSet.TypedRuleSet ruleSet)
		{
			this.ruleSet = ruleSet;
			// Both transactional containers are created on the NodeSet's data source before any
			// handler is registered and before the initial mapping transaction at the end of the
			// constructor uses them.
			structureChanged = new TransactionalBool(ruleSet.WritableNodeSet.NodeSet.DataSource);
			eventsManager = new EventsManager();
			mappingKinds = new TransactionalDictionary<DsetaClass, Data.Kind>(ruleSet.WritableNodeSet.NodeSet.DataSource);
			#region Events
			//Kind
            eventsManager.Register(ruleSet.Global.Kind, "AfterUpdateCode", new Global.KindGlobal.EventDelegate(Kind_AfterUpdateCode));
            // Inheritance layer codes are handled like kind codes: the handler renames the mapped
            // NodeSet kind before refreshing.
            eventsManager.Register(ruleSet.Global.InheritanceLayer, "AfterUpdateCode", new Global.InheritanceLayerGlobal.EventDelegate(InheritanceLayer_AfterUpdateCode));
			// Insert and delete of a DsetaClass both trigger a refresh. Only delete also marks
			// structureChanged.
			eventsManager.Register(ruleSet.Global.DsetaClass, "AfterInsert", new Global.DsetaClassGlobal.EventDelegate(DsetaClass_AfterInsert));
			eventsManager.Register(ruleSet.Global.DsetaClass, "AfterDelete", new Global.DsetaClassGlobal.EventDelegate(DsetaClass_AfterDelete));
			//BaseTreeKind
			eventsManager.Register(ruleSet.Global.BaseTreeKind, "AfterUpdateKeyCode", new Global.BaseTreeKindGlobal.EventDelegate(BaseTreeKind_AfterUpdateKeyCode));
			eventsManager.Register(ruleSet.Global.BaseTreeKind, "AfterUpdateKeyDescription", new Global.BaseTreeKindGlobal.EventDelegate(BaseTreeKind_AfterUpdateKeyDescription));
			//MonoParentKind
			eventsManager.Register(ruleSet.Global.MonoParentKind, "AfterUpdateParentKind", new Global.MonoParentKindGlobal.EventDelegate(MonoParentKind_AfterUpdateParentKind));
			//BaseKind
			eventsManager.Register(ruleSet.Global.Kind, "AfterUpdateAreTypedConstantsGenerated", new Global.KindGlobal.EventDelegate(Kind_AfterUpdateAreTypedConstantsGenerated));
			// Kind-level flags such as reference data, typed constants and lazy loading are not
			// applied field by field. Each one re-runs the full refresh of the owning class.
			eventsManager.Register(ruleSet.Global.Kind, "AfterUpdateIsReferenceData", new Global.KindGlobal.EventDelegate(Kind_AfterUpdateIsReferenceData));
			eventsManager.Register(ruleSet.Global.BaseKind, "AfterUpdateLazyLoading", new Global.BaseKindGlobal.EventDelegate(BaseKind_AfterUpdateLazyLoading));
			//BaseStringTreeKind
			eventsManager.Register(ruleSet.Global.BaseStringTreeKind, "AfterUpdateKeyMaxLength", new Global.BaseStringTreeKindGlobal.EventDelegate(BaseStringTreeKind_AfterUpdateKeyMaxLength));
			eventsManager.Register(ruleSet.Global.BaseStringTreeKind, "AfterUpdateKeyMinLength", new Global.BaseStringTreeKindGlobal.EventDelegate(BaseStringTreeKind_AfterUpdateKeyMinLength));
			eventsManager.Register(ruleSet.Global.BaseStringTreeKind, "AfterUpdateMask", new Global.BaseStringTreeKindGlobal.EventDelegate(BaseStringTreeKind_AfterUpdateMask));
			//BaseIntTreeKind
			eventsManager.Register(ruleSet.Global.BaseIntTreeKind, "AfterUpdateKeyMaxValue", new Global.BaseIntTreeKindGlobal.EventDelegate(BaseIntTreeKind_AfterUpdateKeyMaxValue));
			eventsManager.Register(ruleSet.Global.BaseIntTreeKind, "AfterUpdateKeyMinValue", new Global.BaseIntTreeKindGlobal.EventDelegate(BaseIntTreeKind_AfterUpdateKeyMinValue));
			//BaseDecimalTreeKind
			eventsManager.Register(ruleSet.Global.BaseDecimalTreeKind, "AfterUpdateKeyMaxValue", new Global.BaseDecimalTreeKindGlobal.EventDelegate(BaseDecimalTreeKind_AfterUpdateKeyMaxValue));
			eventsManager.Register(ruleSet.Global.BaseDecimalTreeKind, "AfterUpdateKeyMinValue", new Global.BaseDecimalTreeKindGlobal.EventDelegate(BaseDecimalTreeKind_AfterUpdateKeyMinValue));
			//BaseDateTimeTreeKind
			eventsManager.Register(ruleSet.Global.BaseDateTimeTreeKind, "AfterUpdateKeyMaxValue", new Global.BaseDateTimeTreeKindGlobal.EventDelegate(BaseDateTimeTreeKind_AfterUpdateKeyMaxValue));
			eventsManager.Register(ruleSet.Global.BaseDateTimeTreeKind, "AfterUpdateKeyMinValue", new Global.BaseDateTimeTreeKindGlobal.EventDelegate(BaseDateTimeTreeKind_AfterUpdateKeyMinValue));
			eventsManager.Register(ruleSet.Global.BaseDateTimeTreeKind, "AfterUpdateTimeZoneInvariant", new Global.BaseDateTimeTreeKindGlobal.EventDelegate(BaseDateTimeTreeKind_AfterUpdateTimeZoneInvariant));
			eventsManager.Register(ruleSet.Global.BaseDateTimeTreeKind, "AfterUpdateDateTimeTreeKindAccuracy", new Global.BaseDateTimeTreeKindGlobal.EventDelegate(BaseDateTimeTreeKind_AfterUpdateDateTimeTreeKindAccuracy));
			//BaseOptionalOnlyKind
			eventsManager.Register(ruleSet.Global.BaseOptionalOnlyKind, "AfterUpdateModal", new Global.BaseOptionalOnlyKindGlobal.EventDelegate(BaseOptionalOnlyKind_AfterUpdateModal));			
			//ModeKind
			eventsManager.Register(ruleSet.Global.ModeKind, "AfterUpdateImplemented", new Global.ModeKindGlobal.EventDelegate(ModeKind_AfterUpdateImplemented));
            eventsManager.Register(ruleSet.Global.Kind, "AfterUpdateDescription", new Global.KindGlobal.EventDelegate(Kind_AfterUpdateDescription));
			//LinkKind
			eventsManager.Register(ruleSet.Global.LinkKind, "AfterUpdateBreaksOnSuccessfulCombinationChecking", new Global.LinkKindGlobal.EventDelegate(LinkKind_AfterUpdateBreaksOnSuccessfulCombinationChecking));
			//BaseKind
            eventsManager.Register(ruleSet.Global.Kind, "AfterUpdateGroupingNodeCode", new Global.KindGlobal.EventDelegate(Kind_AfterUpdatePlural));
			//InheritanceLayer
            eventsManager.Register(ruleSet.Global.InheritanceLayer, "AfterUpdateParentInheritanceLayer", new Global.InheritanceLayerGlobal.EventDelegate(InheritanceLayer_AfterUpdateParentInheritanceLayer));
			//Property
			eventsManager.Register(ruleSet.Global.Property, "AfterInsert", new Global.PropertyGlobal.EventDelegate(Property_AfterInsert));
			eventsManager.Register(ruleSet.Global.Property, "AfterDelete", new Global.PropertyGlobal.EventDelegate(Property_AfterDelete));
			eventsManager.Register(ruleSet.Global.Property, "AfterUpdateCode", new Global.PropertyGlobal.EventDelegate(Property_AfterUpdateCode));
			eventsManager.Register(ruleSet.Global.Property, "AfterUpdateRank", new Global.PropertyGlobal.EventDelegate(Property_AfterUpdateRank));
			eventsManager.Register(ruleSet.Global.Property, "AfterUpdateDescription", new Global.PropertyGlobal.EventDelegate(Property_AfterUpdateDescription));
			//Attribute
			eventsManager.Register(ruleSet.Global.Attribute, "AfterUpdateAllowNull", new Global.AttributeGlobal.EventDelegate(Attribute_AfterUpdateAllowNull));
			eventsManager.Register(ruleSet.Global.Attribute, "AfterUpdateDefaultValue", new Global.AttributeGlobal.EventDelegate(Attribute_AfterUpdateDefaultValue));			
			eventsManager.Register(ruleSet.Global.Attribute, "AfterUpdateUniqueInParent", new Global.AttributeGlobal.EventDelegate(Attribute_AfterUpdateUniqueInParent));
			//State
			eventsManager.Register(ruleSet.Global.State, "AfterUpdateOneToOne", new Global.StateGlobal.EventDelegate(State_AfterUpdateOneToOne));
			//Field
			eventsManager.Register(ruleSet.Global.Field, "AfterUpdateUniqueInKind", new Global.FieldGlobal.EventDelegate(Field_AfterUpdateUniqueInKind));					
			//State
			eventsManager.Register(ruleSet.Global.State, "AfterUpdateDeleteCascade", new Global.StateGlobal.EventDelegate(State_AfterUpdateDeleteCascade));
			eventsManager.Register(ruleSet.Global.State, "AfterUpdateConstrainedByInheritance", new Global.StateGlobal.EventDelegate(State_AfterUpdateConstrainedByInheritance));
			eventsManager.Register(ruleSet.Global.State, "AfterUpdateVersion", new Global.StateGlobal.EventDelegate(State_AfterUpdateVersion));
			eventsManager.Register(ruleSet.Global.State, "AfterUpdateStateParentKind", new Global.StateGlobal.EventDelegate(State_AfterUpdateStateKind));
			eventsManager.Register(ruleSet.Global.State, "AfterUpdateReverseVersion", new Global.StateGlobal.EventDelegate(State_AfterUpdateReverseVersion));
            //StringField
            eventsManager.Register(ruleSet.Global.StringField, "AfterUpdateMinLength", new Global.StringFieldGlobal.EventDelegate(StringField_AfterUpdateMinLength));
            eventsManager.Register(ruleSet.Global.StringField, "AfterUpdateMaxLength", new Global.StringFieldGlobal.EventDelegate(StringField_AfterUpdateMaxLength));
			//IntField
			eventsManager.Register(ruleSet.Global.IntField, "AfterUpdateMinValue", new Global.IntFieldGlobal.EventDelegate(IntField_AfterUpdateMinValue));
			eventsManager.Register(ruleSet.Global.IntField, "AfterUpdateMaxValue", new Global.IntFieldGlobal.EventDelegate(IntField_AfterUpdateMaxValue));
			//DoubleField
			eventsManager.Register(ruleSet.Global.DoubleField, "AfterUpdateMinValue", new Global.DoubleFieldGlobal.EventDelegate(DoubleField_AfterUpdateMinValue));
			eventsManager.Register(ruleSet.Global.DoubleField, "AfterUpdateMaxValue", new Global.DoubleFieldGlobal.EventDelegate(DoubleField_AfterUpdateMaxValue));
			//DecimalField
			eventsManager.Register(ruleSet.Global.DecimalField, "AfterUpdateMinValue", new Global.DecimalFieldGlobal.EventDelegate(DecimalField_AfterUpdateMinValue));
			eventsManager.Register(ruleSet.Global.DecimalField, "AfterUpdateMaxValue", new Global.DecimalFieldGlobal.EventDelegate(DecimalField_AfterUpdateMaxValue));
			//DateTimeField
			eventsManager.Register(ruleSet.Global.DateTimeField, "AfterUpdateDateOnly", new Global.DateTimeFieldGlobal.EventDelegate(DateTimeField_AfterUpdateDateOnly));
			eventsManager.Register(ruleSet.Global.DateTimeField, "AfterUpdateHourOnly", new Global.DateTimeFieldGlobal.EventDelegate(DateTimeField_AfterUpdateHourOnly));
			eventsManager.Register(ruleSet.Global.DateTimeField, "AfterUpdateTimeZoneInvariant", new Global.DateTimeFieldGlobal.EventDelegate(DateTimeField_AfterUpdateTimeZoneInvariant));
			eventsManager.Register(ruleSet.Global.DateTimeField, "AfterUpdateMaxValue", new Global.DateTimeFieldGlobal.EventDelegate(DateTimeField_AfterUpdateMaxValue));
			eventsManager.Register(ruleSet.Global.DateTimeField, "AfterUpdateMinValue", new Global.DateTimeFieldGlobal.EventDelegate(DateTimeField_AfterUpdateMinValue));
			eventsManager.Register(ruleSet.Global.DateTimeField, "AfterUpdateFormat", new Global.DateTimeFieldGlobal.EventDelegate(DateTimeField_AfterUpdateFormat));
			//ImageField
			eventsManager.Register(ruleSet.Global.ImageField, "AfterUpdateMaxSize", new Global.ImageFieldGlobal.EventDelegate(ImageField_AfterUpdateMaxSize));
			//Link Property
			eventsManager.Register(ruleSet.Global.ContributionLink, "AfterChange", new Global.ContributionLinkGlobal.EventDelegate(Contributor_AfterChange));
			eventsManager.Register(ruleSet.Global.KeyKind, "AfterChange", new Global.KeyKindGlobal.EventDelegate(KeyKind_AfterChange));
			//Core Mode Link
			eventsManager.Register(ruleSet.Global.LinkBetweenModeAndCore, "AfterChange", new Global.LinkBetweenModeAndCoreGlobal.EventDelegate(Core_AfterChange));
			eventsManager.Register(ruleSet.Global.KeyKindConstraint, "AfterChange", new Global.KeyKindConstraintGlobal.EventDelegate(KeyKindConstraint_AfterChange));
			//Root
            eventsManager.Register(ruleSet.Global.Root, "AfterUpdateServiceName", new Global.RootGlobal.EventDelegate(Root_AfterUpdateServiceName));
			// This is the only subscription that is not a RuleSet object event. It runs before a
			// NodeSet transaction commits and is where structureChanged is consumed.
			eventsManager.Register(ruleSet.WritableNodeSet.NodeChangeEvents, "BeforeTransactionCommit", new BeforeTransactionCommitDelegate(NodeChangeEvents_BeforeTransactionCommit));
			#endregion

			// The initial mapping is built in its own transaction with SQL checks enabled, after
			// all handlers are registered. Constraints are checked before the commit, and the
			// using block disposes the transaction even when a step throws.
			using (WritableUsableTransaction transaction = new WritableUsableTransaction(ruleSet.WritableNodeSet.NodeSet, SQLCheckBehaviour.Enabled))
			{
				refreshKindMapping(transaction);
				transaction.CheckConstraints();
				transaction.Commit();
			}
		}

		/// <summary>
		/// Brings mappingKinds in line with the RuleSet in two passes. The first adds each unmapped
		/// DsetaClass whose code names an existing NodeSet kind. The second drops entries that no
		/// longer qualify. Mapped classes are never looked up again by code, so a mapped kind stays
		/// mapped across code changes. Example: a new class Invoice with a NodeSet kind Invoice is
		/// added in pass one. If its contributor is an unimplemented ModeKind, pass two removes it
		/// in the same call. The next call adds and removes it again. Classes whose code has no
		/// NodeSet kind stay unmapped.
		/// </summary>
		private void refreshKindMapping(BaseTransaction transaction)
		{
			//check
			foreach(DsetaClass rsDsetaClass in ruleSet.GetAllDsetaClasses())
				if(!mappingKinds.ContainsKey(rsDsetaClass, transaction) &&
					ruleSet.WritableNodeSet.NodeSet.ContainsKind(RuleSetTools.GetCode(rsDsetaClass),transaction))
					mappingKinds.Add(rsDsetaClass, ruleSet.WritableNodeSet.NodeSet.FindKind(RuleSetTools.GetCode(rsDsetaClass), transaction),transaction);
			// The keys are copied into a new List before looping because entries are removed from
			// mappingKinds inside the loop.
			foreach(DsetaClass ruleSetDsetaClass in new List<DsetaClass>(mappingKinds.GetKeys(transaction)))
				//si un dseta class est absent alors on le supprime de la liste
				if(ruleSetDsetaClass.Node.Node_ == null ||
				    ruleSetDsetaClass.Node.Node_.GetIsDeleted(transaction))
					mappingKinds.Remove(ruleSetDsetaClass,transaction);
				else
				    if (ruleSetDsetaClass.HeapNode.Contributor == null)
						mappingKinds.Remove(ruleSetDsetaClass, transaction);
				    else
                        if(ruleSetDsetaClass.Contributor is ModeKind && !((ModeKind)ruleSetDsetaClass.Contributor).Implemented)
                            mappingKinds.Remove(ruleSetDsetaClass, transaction);
		}		

		#region events
		/// <summary>
		/// Update the corresponding kind in the seed database
		/// </summary>
		/// <param name="rsKind">Kind on which the event is bound</param>
		/// <param name="advancedDetails">Advanced details</param>
        private void Kind_AfterUpdateCode(Kind rsKind, EventContextArgs advancedDetails)
		{
			// The event's transaction is used for every lookup and write, so the rename and the
			// refresh join the change that raised the event.
			BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;
			if (mappingKinds.ContainsKey(rsKind.DsetaClass, transaction))
			{
				// Renames the mapped NodeSet kind to the new code. refreshKindMapping never
				// revisits mapped entries by code, so without this the mapped kind would keep its
				// old code. Example: code Order changed to Purchase, and the mapped kind Order
				// becomes Purchase.
				mappingKinds[rsKind.DsetaClass, transaction].SetCode(rsKind.Code, transaction);
			}
			// Runs whether or not the class was mapped. An unmapped class whose new code matches
			// an existing NodeSet kind can therefore become mapped during the mapping pass of the
			// refresh.
			refreshDsetaClassAfterChange(rsKind.DsetaClass, advancedDetails);
		}

		/// <summary>
		/// Update the corresponding kind in the seed database
		/// </summary>
		/// <param name="inheritanceLayer">InheritanceLayer on which the event is bound</param>
		/// <param name="advancedDetails">Advanced details</param>
		private void InheritanceLayer_AfterUpdateCode(InheritanceLayer inheritanceLayer, EventContextArgs advancedDetails)
		{
			// Same sequence as Kind_AfterUpdateCode, keyed by the layer's DsetaClass.
			BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;
			if (mappingKinds.ContainsKey(inheritanceLayer.DsetaClass, transaction))
			{
				// The layer's code is written to the kind mapped for the layer's DsetaClass, the
				// same slot a Kind code change would update.
				mappingKinds[inheritanceLayer.DsetaClass, transaction].SetCode(inheritanceLayer.Code, transaction);
			}
			refreshDsetaClassAfterChange(inheritanceLayer.DsetaClass, advancedDetails);
		}

        /// <summary>
        /// Refresh affected KindProperties after a modification
        /// </summary>
        /// <param name="rsDsetaClass">RSDsetaClass that have been modified</param>
        /// <param name="advancedDetails">Advanced Details</param>
        private void refreshDsetaClassAfterChange(DsetaClass rsDsetaClass, EventContextArgs advancedDetails)
        {
            // A new NodeSetKindUpdater is built on each call, on the NodeSet carried by the event
            // rather than the one held through ruleSet. RefreshKind is then asked to update the
            // class's NodeSet kind in the event's transaction.
            NodeSetKindUpdater nodeSetKindUpdater = new NodeSetKindUpdater(advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.NodeSet);
            nodeSetKindUpdater.RefreshKind(rsDsetaClass, advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction);
            // The mapping pass comes after RefreshKind and uses the same transaction. If
            // RefreshKind has created or removed kinds, entries are added or dropped before the
            // handler returns.
            refreshKindMapping(advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction);
        }


        /// <summary>
        /// Update the corresponding kind in the seed database
        /// </summary>
        /// <param name="rsInheritanceLayer">InheritanceLayer on which the event is bound</param>
        /// <param name="advancedDetails">Advanced details</param>
        private void InheritanceLayer_AfterUpdateParentInheritanceLayer(InheritanceLayer rsInheritanceLayer, EventContextArgs advancedDetails)
        {
            // A parent layer change renames nothing directly. Only the full refresh of the layer's
            // class is run.
            refreshDsetaClassAfterChange(rsInheritanceLayer.DsetaClass, advancedDetails);
        }


		/// <summary>
		/// Description changes on a kind re-run the refresh of its class, as do most
		/// single-property changes below.
		/// </summary>
		private void Kind_AfterUpdateDescription(Kind rsKind, EventContextArgs advancedDetails)
		{
			refreshDsetaClassAfterChange(rsKind.DsetaClass, advancedDetails);
		}

		/// <summary>
		/// A link kind flag change refreshes the link kind's own class.
		/// </summary>
		private void LinkKind_AfterUpdateBreaksOnSuccessfulCombinationChecking(LinkKind rsLinkKind, EventContextArgs advancedDetails)
        {
            refreshDsetaClassAfterChange(rsLinkKind.DsetaClass, advancedDetails);
        }

        private void Kind_AfterUpdatePlural(Kind rsKind, EventContextArgs advancedDetails)
		{
            refreshDsetaClassAfterChange(rsKind.DsetaClass, advancedDetails);
        }

        private void DsetaClass_AfterUpdateDescription(DsetaClass rsDsetaClass, EventContextArgs advancedDetails)
        {
            refreshDsetaClassAfterChange(rsDsetaClass, advancedDetails);
        }

        /// <summary>
        /// Toggling Implemented can change whether the class stays in mappingKinds. The mapping
        /// pass that follows the refresh drops classes whose contributor is an unimplemented
        /// ModeKind.
        /// </summary>
        private void ModeKind_AfterUpdateImplemented(ModeKind rsModeKind, EventContextArgs advancedDetails)
        {
            refreshDsetaClassAfterChange(rsModeKind.DsetaClass, advancedDetails);
        }

        /// <summary>
        /// The modal flag of an optional-only kind is applied through the full refresh of its
        /// class.
        /// </summary>
        private void BaseOptionalOnlyKind_AfterUpdateModal(BaseOptionalOnlyKind baseOptionalOnlyKind, EventContextArgs advancedDetails)
        {
            refreshDsetaClassAfterChange(baseOptionalOnlyKind.DsetaClass, advancedDetails);
        }

        /// <summary>
        /// Key range and key length limits of tree kinds are not patched directly. Each change
        /// re-runs the full refresh of the owning class.
        /// </summary>
        private void BaseIntTreeKind_AfterUpdateKeyMinValue(BaseIntTreeKind baseIntTreeKind, EventContextArgs advancedDetails)
        {
            refreshDsetaClassAfterChange(baseIntTreeKind.DsetaClass, advancedDetails);
        }

        private void BaseIntTreeKind_AfterUpdateKeyMaxValue(BaseIntTreeKind baseIntTreeKind, EventContextArgs advancedDetails)
        {
            refreshDsetaClassAfterChange(baseIntTreeKind.DsetaClass, advancedDetails);
        }

        private void BaseStringTreeKind_AfterUpdateKeyMinLength(BaseStringTreeKind baseStringTreeKind, EventContextArgs advancedDetails)
        {
            refreshDsetaClassAfterChange(baseStringTreeKind.DsetaClass, advancedDetails);
        }

        private void BaseStringTreeKind_AfterUpdateMask(BaseStringTreeKind baseStringTreeKind, EventContextArgs advancedDetails)
        {
            refreshDsetaClassAfterChange(baseStringTreeKind.DsetaClass, advancedDetails);
        }

        private void BaseStringTreeKind_AfterUpdateKeyMaxLength(BaseStringTreeKind baseStringTreeKind, EventContextArgs advancedDetails)
        {
            refreshDsetaClassAfterChange(baseStringTreeKind.DsetaClass, advancedDetails);
        }
		
        /// <summary>
        /// Date-time key options, such as accuracy, time zone invariance and min/max key values,
        /// follow the same rule as the other tree key limits.
        /// </summary>
        private void BaseDateTimeTreeKind_AfterUpdateDateTimeTreeKindAccuracy(BaseDateTimeTreeKind baseDateTimeTreeKind, EventContextArgs advancedDetails)
		{
            refreshDsetaClassAfterChange(baseDateTimeTreeKind.DsetaClass, advancedDetails);
        }

		private void BaseDateTimeTreeKind_AfterUpdateTimeZoneInvariant(BaseDateTimeTreeKind baseDateTimeTreeKind, EventContextArgs advancedDetails)
		{
			refreshDsetaClassAfterChange(baseDateTimeTreeKind.DsetaClass, advancedDetails);
		}

		private void BaseDateTimeTreeKind_AfterUpdateKeyMinValue(BaseDateTimeTreeKind baseDateTimeTreeKind, EventContextArgs advancedDetails)
		{
			refreshDsetaClassAfterChange(baseDateTimeTreeKind.DsetaClass, advancedDetails);
		}

		private void BaseDateTimeTreeKind_AfterUpdateKeyMaxValue(BaseDateTimeTreeKind baseDateTimeTreeKind, EventContextArgs advancedDetails)
		{
			refreshDsetaClassAfterChange(baseDateTimeTreeKind.DsetaClass, advancedDetails);
		}

		/// <summary>
		/// Decimal key limits are handled exactly like the int and date-time key limits above.
		/// </summary>
		private void BaseDecimalTreeKind_AfterUpdateKeyMinValue(BaseDecimalTreeKind baseDecimalTreeKind, EventContextArgs advancedDetails)
		{
			refreshDsetaClassAfterChange(baseDecimalTreeKind.DsetaClass, advancedDetails);
		}

		private void BaseDecimalTreeKind_AfterUpdateKeyMaxValue(BaseDecimalTreeKind baseDecimalTreeKind, EventContextArgs advancedDetails)
		{
			refreshDsetaClassAfterChange(baseDecimalTreeKind.DsetaClass, advancedDetails);
		}

		private void Kind_AfterUpdateIsReferenceData(Kind kind, EventContextArgs advancedDetails)
		{
			refreshDsetaClassAfterChange(kind.DsetaClass, advancedDetails);
		}

        private void Kind_AfterUpdateAreTypedConstantsGenerated(Kind kind, EventContextArgs advancedDetails)
		{
			refreshDsetaClassAfterChange(kind.DsetaClass, advancedDetails);
		}

        /// <summary>
        /// Lazy loading is declared on BaseKind, so this handler receives any kind deriving from it
        /// and refreshes that kind's class.
        /// </summary>
        private void BaseKind_AfterUpdateLazyLoading(BaseKind baseKind, EventContextArgs advancedDetails)
		{
			refreshDsetaClassAfterChange(baseKind.DsetaClass, advancedDetails);
		}

		private void MonoParentKind_AfterUpdateParentKind(MonoParentKind monoParentKind, EventContextArgs advancedDetails)
		{
			// Only BaseMonoParentKind instances trigger a refresh. A parent change on any other
			// MonoParentKind is ignored by this class.
			if (monoParentKind is BaseMonoParentKind)
                refreshDsetaClassAfterChange(monoParentKind.DsetaClass, advancedDetails);
		}

		/// <summary>
		/// Key code and key description changes of tree kinds refresh the owning class like any
		/// other kind attribute.
		/// </summary>
		private void BaseTreeKind_AfterUpdateKeyCode(BaseTreeKind baseTreeKind, EventContextArgs advancedDetails)
		{
			refreshDsetaClassAfterChange(baseTreeKind.DsetaClass, advancedDetails);
		}

		private void BaseTreeKind_AfterUpdateKeyDescription(BaseTreeKind baseTreeKind, EventContextArgs advancedDetails)
		{
			refreshDsetaClassAfterChange(baseTreeKind.DsetaClass, advancedDetails);
        }

		private void DsetaClass_AfterDelete(DsetaClass dsetaClass, EventContextArgs advancedDetails)
		{
			// The mapping pass inside the refresh drops this class's entry if its node is null or
			// deleted by then.
			refreshDsetaClassAfterChange(dsetaClass, advancedDetails);
			// The flag is set in the same transaction as the deletion, so the constraint graph is
			// reapplied just before that transaction commits.
			structureChanged.SetValue(true, advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction);
		}

		private void DsetaClass_AfterInsert(DsetaClass dsetaClass, EventContextArgs advancedDetails)
		{
			// An insert does not set structureChanged. Only the NodeSet kind and the mapping are
			// refreshed, and the class becomes mapped if a NodeSet kind already carries its code.
			refreshDsetaClassAfterChange(dsetaClass, advancedDetails);
        }

        private void State_AfterUpdateReverseVersion(State state, EventContextArgs advancedDetails)
		{
			// Every State handler refreshes the class of the kind that owns the state, reached
			// through its property group.
			refreshDsetaClassAfterChange(state.PropertyGroup.Kind.DsetaClass, advancedDetails);
		}

        private void State_AfterUpdateStateKind(State state, EventContextArgs advancedDetails)
		{
			refreshDsetaClassAfterChange(state.PropertyGroup.Kind.DsetaClass, advancedDetails);
		}

        private void State_AfterUpdateVersion(State state, EventContextArgs advancedDetails)
		{
			refreshDsetaClassAfterChange(state.PropertyGroup.Kind.DsetaClass, advancedDetails);
		}

        private void State_AfterUpdateDeleteCascade(State state, EventContextArgs advancedDetails)
		{
			refreshDsetaClassAfterChange(state.PropertyGroup.Kind.DsetaClass, advancedDetails);
        }

		private void State_AfterUpdateConstrainedByInheritance(State state, EventContextArgs advancedDetails)
		{
			refreshDsetaClassAfterChange(state.PropertyGroup.Kind.DsetaClass, advancedDetails);
        }

        private void Field_AfterUpdateUniqueInKind(Field field, EventContextArgs advancedDetails)
		{
			// A field's UniqueInKind flag is applied through the refresh of its owning kind's
			// class.
			refreshDsetaClassAfterChange(field.PropertyGroup.Kind.DsetaClass, advancedDetails);
		}

        private void State_AfterUpdateOneToOne(State state, EventContextArgs advancedDetails)
		{
			refreshDsetaClassAfterChange(state.PropertyGroup.Kind.DsetaClass, advancedDetails);
		}

        private void Attribute_AfterUpdateUniqueInParent(Attribute attribute, EventContextArgs advancedDetails)
		{
			// Attribute flags and default values refresh the owning kind's class like the other
			// property settings.
			refreshDsetaClassAfterChange(attribute.PropertyGroup.Kind.DsetaClass, advancedDetails);
		}

        private void Attribute_AfterUpdateDefaultValue(Attribute attribute, EventContextArgs advancedDetails)
		{
			refreshDsetaClassAfterChange(attribute.PropertyGroup.Kind.DsetaClass, advancedDetails);
		}

        private void Attribute_AfterUpdateAllowNull(Attribute attribute, EventContextArgs advancedDetails)
		{
			refreshDsetaClassAfterChange(attribute.PropertyGroup.Kind.DsetaClass, advancedDetails);
		}

		private void Property_AfterUpdateDescription(Property property, EventContextArgs advancedDetails)
		{
			// Description and rank changes rename nothing. They only refresh the owning class.
			refreshDsetaClassAfterChange(property.PropertyGroup.Kind.DsetaClass, advancedDetails);
        }
		private void Property_AfterUpdateRank(Property property, EventContextArgs advancedDetails)
		{
			refreshDsetaClassAfterChange(property.PropertyGroup.Kind.DsetaClass, advancedDetails);
		}

		private void Property_AfterUpdateCode(Property property, EventContextArgs advancedDetails)
		{
			// The NodeSet property is renamed on the event's NodeSet and transaction before the
			// owning class is refreshed.
			NodeSetKindUpdater nodeSetKindUpdater = new NodeSetKindUpdater(advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.NodeSet);
			nodeSetKindUpdater.RenameProperty(property, advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction);
			refreshDsetaClassAfterChange(property.PropertyGroup.Kind.DsetaClass, advancedDetails);
		}

		private void Property_AfterInsert(Property property, EventContextArgs advancedDetails)
		{
			// A new property is added to the NodeSet through the refresh of its kind's class, not
			// by a separate insert here.
			refreshDsetaClassAfterChange(property.PropertyGroup.Kind.DsetaClass, advancedDetails);
		}

		private void Property_AfterDelete(Property property, EventContextArgs advancedDetails)
		{
            // The owning kind's node is checked first, so no refresh is run for a kind that is
            // already deleted.
            if (!property.PropertyGroup.Kind.Node.IsDeleted) //Hack L'event est appelé dans les événements globaux. Ce hack permet d'éviter de relancer le Refresh de la kind sur laquelle des property sont supprimées. 
			    refreshDsetaClassAfterChange(property.PropertyGroup.Kind.DsetaClass, advancedDetails);
		}

		private void DateTimeField_AfterUpdateMinValue(DateTimeField dateTimeField, EventContextArgs advancedDetails)
		{
			// Date-time field limits, date-only, hour-only, time zone and format settings each
			// refresh the owning kind's class.
			refreshDsetaClassAfterChange(dateTimeField.PropertyGroup.Kind.DsetaClass, advancedDetails);
		}
		private void DateTimeField_AfterUpdateMaxValue(DateTimeField dateTimeField, EventContextArgs advancedDetails)
		{
			refreshDsetaClassAfterChange(dateTimeField.PropertyGroup.Kind.DsetaClass, advancedDetails);
		}
		private void DateTimeField_AfterUpdateHourOnly(DateTimeField dateTimeField, EventContextArgs advancedDetails)
		{
			refreshDsetaClassAfterChange(dateTimeField.PropertyGroup.Kind.DsetaClass, advancedDetails);
		}
		private void DateTimeField_AfterUpdateDateOnly(DateTimeField dateTimeField, EventContextArgs advancedDetails)
		{
			refreshDsetaClassAfterChange(dateTimeField.PropertyGroup.Kind.DsetaClass, advancedDetails);
		}
		private void DateTimeField_AfterUpdateTimeZoneInvariant(DateTimeField dateTimeField, EventContextArgs advancedDetails)
		{
			refreshDsetaClassAfterChange(dateTimeField.PropertyGroup.Kind.DsetaClass, advancedDetails);
		}
		private void DateTimeField_AfterUpdateFormat(DateTimeField dateTimeField, EventContextArgs advancedDetails)
		{
			refreshDsetaClassAfterChange(dateTimeField.PropertyGroup.Kind.DsetaClass, advancedDetails);
		}

		private void ImageField_AfterUpdateMaxSize(ImageField imageField, EventContextArgs advancedDetails)
		{
			// Image size limits are applied through the refresh of the owning kind's class.
			refreshDsetaClassAfterChange(imageField.PropertyGroup.Kind.DsetaClass, advancedDetails);
		}

		private void DoubleField_AfterUpdateMaxValue(DoubleField doubleField, EventContextArgs advancedDetails)
		{
			// Double and decimal field limits follow the same refresh of the owning class as the
			// int field limits below.
			refreshDsetaClassAfterChange(doubleField.PropertyGroup.Kind.DsetaClass, advancedDetails);
		}
		private void DoubleField_AfterUpdateMinValue(DoubleField doubleField, EventContextArgs advancedDetails)
		{
			refreshDsetaClassAfterChange(doubleField.PropertyGroup.Kind.DsetaClass, advancedDetails);
		}

		private void DecimalField_AfterUpdateMaxValue(DecimalField decimalField, EventContextArgs advancedDetails)
		{
			refreshDsetaClassAfterChange(decimalField.PropertyGroup.Kind.DsetaClass, advancedDetails);
		}
		private void DecimalField_AfterUpdateMinValue(DecimalField decimalField, EventContextArgs advancedDetails)
		{
			refreshDsetaClassAfterChange(decimalField.PropertyGroup.Kind.DsetaClass, advancedDetails);
		}

		private void IntField_AfterUpdateMaxValue(IntField intField, EventContextArgs advancedDetails)
		{
			// Int and string field limits likewise refresh the owning kind's class.
			refreshDsetaClassAfterChange(intField.PropertyGroup.Kind.DsetaClass, advancedDetails);
		}
		private void IntField_AfterUpdateMinValue(IntField intField, EventContextArgs advancedDetails)
		{
			refreshDsetaClassAfterChange(intField.PropertyGroup.Kind.DsetaClass, advancedDetails);
		}

        private void StringField_AfterUpdateMaxLength(StringField stringField, EventContextArgs advancedDetails)
		{
            refreshDsetaClassAfterChange(stringField.PropertyGroup.Kind.DsetaClass, advancedDetails);
		}
		private void StringField_AfterUpdateMinLength(StringField stringField, EventContextArgs advancedDetails)
		{
            refreshDsetaClassAfterChange(stringField.PropertyGroup.Kind.DsetaClass, advancedDetails);
		}

		private void Contributor_AfterChange(ContributionLink contribution, EventContextArgs advancedDetails)
		{
			// A contribution change refreshes its BaseHeapKind's class. The mapping pass inside
			// that refresh also re-checks the class's contributor, so the mapping entry can appear
			// or disappear.
			if (!contribution.BaseHeapKind.Node.IsDeleted) //Hack L'event est appelé dans les événements globaux. Ce hack permet d'éviter de relancer le Refresh de la kind sur laquelle des property sont supprimées. 
				refreshDsetaClassAfterChange(contribution.BaseHeapKind.DsetaClass, advancedDetails);
		}

		private void KeyKind_AfterChange(KeyKind keyKind, EventContextArgs advancedDetails)
		{
			// A KeyKind change refreshes the class of the link kind that owns it.
			if (!keyKind.BaseLinkKind.Node.IsDeleted) //Hack L'event est appelé dans les événements globaux. Ce hack permet d'éviter de relancer le Refresh de la kind sur laquelle des property sont supprimées. 
				refreshDsetaClassAfterChange(keyKind.BaseLinkKind.DsetaClass, advancedDetails);
		}

		private void Core_AfterChange(LinkBetweenModeAndCore linkBetweenModeAndCore, EventContextArgs advancedDetails)
		{
			// A change to a mode/core link refreshes the ModeKind's class, whose Implemented state
			// and contributor are also checked by the mapping pass.
			if (!linkBetweenModeAndCore.ModeKind.Node.IsDeleted) //Hack L'event est appelé dans les événements globaux. Ce hack permet d'éviter de relancer le Refresh de la kind sur laquelle des property sont supprimées. 
			    refreshDsetaClassAfterChange(linkBetweenModeAndCore.ModeKind.DsetaClass, advancedDetails);
        }

		private void KeyKindConstraint_AfterChange(KeyKindConstraint keyKindConstraint, EventContextArgs advancedDetails)
		{
			if (!keyKindConstraint.ModeLinkKind.Node.IsDeleted) //Hack L'event est appelé dans les événements globaux. Ce hack permet d'éviter de relancer le Refresh de la kind sur laquelle des property sont supprimées. 
			{
				// Core/mode relations are rebuilt from the mode link kind before its class is
				// refreshed. This call takes no transaction argument, unlike the rest of the
				// handler.
				LinkModeCreator.RefreshCoreModeRelations(keyKindConstraint.ModeLinkKind);
				refreshDsetaClassAfterChange(keyKindConstraint.ModeLinkKind.DsetaClass, advancedDetails);
			}
		}

		/// <summary>
		/// Handles the ServiceName update event for a Root object
		/// </summary>
		/// <param name="root">Root on which the event is bound</param>
		/// <param name="advancedDetails">Advanced context details</param>
        private void Root_AfterUpdateServiceName(Root root, EventContextArgs advancedDetails)
		{
			// Renames the NodeSet to the root's service name in the event's transaction. No kind
			// refresh or mapping change is involved.
			advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.NodeSet.SetName(root.ServiceName, advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction);
		}
		private void NodeChangeEvents_BeforeTransactionCommit(TransactionCommitEventArgs args)
		{
			// Only transactions in which a DsetaClass was deleted build the ConstraintsGraph. It
			// is built from the whole NodeSet and applied within the committing transaction, so
			// its changes commit together with the deletion.
			if (structureChanged.GetValue(args.TransactionCommitEventArgs_.Transaction))
				new ConstraintsGraph(ruleSet.WritableNodeSet.NodeSet, args.TransactionCommitEventArgs_.Transaction).ApplyOnNodeSet(args.TransactionCommitEventArgs_.Transaction);
		}
		#endregion
		
		#region Dispose
			/// <summary>
			/// Manages the dispose
			/// </summary>
			public void Dispose()
			{
				// Releases the map and the subscriptions, then suppresses finalization. The class
				// declares no finalizer, so that call only matters for a subclass that adds one.
				Dispose(true);
				GC.SuppressFinalize(this);
			}
		
			/// <summary>
			/// Protected dispose method
			/// </summary>
			/// <param name="disposing"></param>
			protected virtual void Dispose(bool disposing)
			{
				// Members are released only when called from Dispose(). Each is set to null after
				// disposal, so a second Dispose call does nothing.
				if (disposing) //Cas normal, on fait le dispose
				{
					if (mappingKinds != null)
					{
						mappingKinds.Dispose();
						mappingKinds = null;
					}
					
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
