/*
 * Keeps the data-layer kinds in a NodeSet in step with the typed rule-set model. Each DsetaClass
 * maps by its code (RuleSetTools.GetCode) to one Data.Kind, and its contributor is a base kind, a
 * mode kind or an inheritance layer. RefreshKind is the entry point: it deletes the data kind, or
 * creates it if absent, then lets updateKind dispatch on the contributor type, and finally applies
 * or clears constraints. Most sync steps follow one pattern: drop data items declared on this kind
 * that the rule set no longer has, then create the missing ones and copy every setting across. All
 * reads and writes go through the caller's transaction, and the only state kept is the NodeSet
 * given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetConstraints;
using Norrizo.Ralvivia.RuleSetInitializer;
using Kind = Norrizo.Ralvivia.TypedRuleSet.Kind;
using Property = Norrizo.Ralvivia.TypedRuleSet.Property;
using Field = Norrizo.Ralvivia.TypedRuleSet.Field;
using State = Norrizo.Ralvivia.TypedRuleSet.State;
using Trigger = Norrizo.Ralvivia.TypedRuleSet.Trigger;
using KeyKind = Norrizo.Ralvivia.TypedRuleSet.KeyKind;
using StringField = Norrizo.Ralvivia.TypedRuleSet.StringField;
using BoolField = Norrizo.Ralvivia.TypedRuleSet.BoolField;
using IntField = Norrizo.Ralvivia.TypedRuleSet.IntField;
using DoubleField = Norrizo.Ralvivia.TypedRuleSet.DoubleField;
using DecimalField = Norrizo.Ralvivia.TypedRuleSet.DecimalField;
using DateTimeField = Norrizo.Ralvivia.TypedRuleSet.DateTimeField;
using RankField = Norrizo.Ralvivia.TypedRuleSet.RankField;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
	public class NodeSetKindUpdater
	{
		/// <summary>
		/// The NodeSet that every lookup, creation and constraint application works against, set
		/// once by the constructor.
		/// </summary>
		readonly NodeSet nodeSet;
		public NodeSetKindUpdater(NodeSet nodeSet)
		{
			this.nodeSet = nodeSet;
		}

		/// <summary>
		/// Resolves the data kind through the class's code, so a data kind and a rule-set class are
		/// linked only by that code string.
		/// </summary>
		public Data.Kind FindKind(DsetaClass dsetaClass, BaseTransaction transaction)
		{
			// A null class is rejected here before any code lookup is tried.
			if (dsetaClass == null)
			{
				throw new ArgumentNullException("Kind is null");
			}
			return nodeSet.FindKind(RuleSetTools.GetCode(dsetaClass), transaction);
		}

		/// <summary>
		/// A class counts as implemented unless its contributor is a ModeKind that is not marked
		/// Implemented, or that links to a core kind whose own class is not implemented. The check
		/// recurses through the core kinds, so any unimplemented mode kind in the chain makes the
		/// whole answer false. Any contributor that is not a ModeKind returns true at once.
		/// </summary>
		static bool isKindImplemented(DsetaClass dsetaClass)
		{
			if (dsetaClass.Contributor is ModeKind)
			{
				ModeKind rsModeKind = (ModeKind)dsetaClass.Contributor;
				if (!rsModeKind.Implemented)
				{
					return false;
				}
				// Example: mode kind M is implemented, but its one core kind C is itself a
				// ModeKind with Implemented false; the recursive call for C returns false, so M is
				// treated as unimplemented.
				foreach (LinkBetweenModeAndCore rsLinkBetweenModeAndCore in rsModeKind.LinksBetweenModeAndCoreBeingModeKind)
				{
					if (!isKindImplemented(rsLinkBetweenModeAndCore.CoreKind.DsetaClass))
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Brings one class's data kind up to date. Creation must come before updateKind, because
		/// updateKind and its helpers find the kind through FindKind by code.
		/// </summary>
		public void RefreshKind(DsetaClass dsetaClass, BaseTransaction transaction)
		{
			// Runs before anything changes, so a code that clashes between a kind and an
			// inheritance layer throws with the node set untouched.
			checkDsetaClass(dsetaClass);
			// The expression parser is invalidated on every refresh, whichever branch follows.
			dsetaClass.TypedRuleSet.ExpressionParser.Invalidate();
			// A deleted node or an unimplemented mode kind removes the data kind. Deletion happens
			// only if the kind exists, so refreshing an already removed kind does nothing.
			if (dsetaClass.Node.IsDeleted || !isKindImplemented(dsetaClass))
			{
				if (nodeSet.ContainsKind(RuleSetTools.GetCode(dsetaClass), transaction))
				{
					FindKind(dsetaClass, transaction).Delete(transaction);
				}
			}
			else
			{
				if (!nodeSet.ContainsKind(RuleSetTools.GetCode(dsetaClass), transaction))
				{
					createKind(dsetaClass, transaction);
				}
				updateKind(dsetaClass, transaction);
				// The kind is fetched again after updateKind so that the completeness check below
				// sees its updated state.
				Data.Kind dKind = nodeSet.FindKind(RuleSetTools.GetCode(dsetaClass), transaction);
				// A complete kind gets its constraints rebuilt from a new ConstraintsGraph. An
				// incomplete one has its parent constraints cleared instead, so it never keeps
				// any.
				if (dKind.GetIsComplete(transaction))
				{
					ConstraintsGraph constraintsGraph = new ConstraintsGraph(nodeSet, dKind, transaction);
					constraintsGraph.ApplyOnNodeSet(transaction);
				}
				else
				{
					dKind.ParentConstraints.Clear(transaction);
				}
			}
		}

		/// <summary>
		/// Throws when the class's code names both a kind and an inheritance layer in the root
		/// config. Deleted nodes skip the check, so a deleted class can still be removed by
		/// RefreshKind.
		/// </summary>
		void checkDsetaClass(DsetaClass dsetaClass)
		{
			if (!dsetaClass.Node.IsDeleted)
			{
				string dKindCode = RuleSetTools.GetCode(dsetaClass);
				if (dsetaClass.TypedRuleSet.Root.Config.Kind(dKindCode) != null
				 && dsetaClass.TypedRuleSet.Root.Config.InheritanceLayer(dKindCode) != null)
				{
					throw new Data.ApplicationErrorException("KindAndInheritanceCodesConflict", dKindCode);
				}
			}
		}

		/// <summary>
		/// Gives the new code to each property declared on the kind itself (inherited ones are
		/// skipped by the Kind check) whose current code no longer exists in the rule-set property
		/// group. It relies on the rule-set side already holding the new name, so only the data
		/// property that lost its match is renamed.
		/// </summary>
		public void RenameProperty(Property rsProperty, BaseTransaction transaction)
		{
			Data.Kind dKind = FindKind(rsProperty.PropertyGroup.Kind.DsetaClass, transaction);
			foreach (Data.Property dProperty in dKind.GetProperties(transaction))
			{
				if (dProperty.Kind == dKind)
				{
					if (rsProperty.PropertyGroup.Property(dProperty.GetCode(transaction)) == null)
					{
						dProperty.SetCode(rsProperty.Code, transaction);
					}
				}
			}
		}

		#region createKind
		/// <summary>
		/// Dispatches on the contributor type to build an empty data kind of the right shape. Only
		/// the code and kind type are set here; updateKind fills in the rest.
		/// </summary>
		void createKind(DsetaClass dsetaClass, BaseTransaction transaction)
		{
			// The log line carries the code and the runtime type of the class being created.
			Log.CodeDebug("Create Data.Kind for '" + RuleSetTools.GetCode(dsetaClass) + "'\t" + dsetaClass.GetType().Name);
			if (dsetaClass.Contributor is BaseKind)
			{
				createKind_BaseKind((BaseKind)dsetaClass.Contributor, transaction);
			}
			else if (dsetaClass.Contributor is ModeKind)
			{
				createKind_ModeKind((ModeKind)dsetaClass.Contributor, transaction);
			}
			else if (dsetaClass.Contributor is InheritanceLayer)
			{
				createKind_ItokKind((InheritanceLayer)dsetaClass.Contributor, transaction);
			}
			else
			{
				//should never be the case.
				//Let the exception be for debug ;)
				throw new Exception();
			}
		}
		/// <summary>
		/// Base kinds map one to one onto the four data kind classes, all created with
		/// KindType.Base. Nothing keeps the constructed object; RefreshKind finds it afterwards
		/// through nodeSet by code. A BaseKind of none of these four types creates nothing here.
		/// </summary>
		void createKind_BaseKind(BaseKind baseKind, BaseTransaction transaction)
		{
			if (baseKind is BaseOnlyKind)
			{
				new Data.OnlyKind(nodeSet, transaction, baseKind.Code, KindType.Base);
			}
			else if (baseKind is BaseTreeKind)
			{
				new Data.TreeKind(nodeSet, transaction, baseKind.Code, KindType.Base);
			}
			else if (baseKind is BaseLinkKind)
			{
				new Data.LinkKind(nodeSet, transaction, baseKind.Code, KindType.Base);
			}
			else if (baseKind is BaseHeapKind)
			{
				new Data.HeapKind(nodeSet, transaction, baseKind.Code, KindType.Base);
			}
		}
		/// <summary>
		/// Mode kinds have only only, tree and link variants, created with KindType.Mode. Any other
		/// mode kind throws NotImplementedException with its type name.
		/// </summary>
		void createKind_ModeKind(ModeKind modeKind, BaseTransaction transaction)
		{
			if (modeKind is ModeOnlyKind)
			{
				new Data.OnlyKind(nodeSet, transaction, modeKind.Code, KindType.Mode);
			}
			else if (modeKind is ModeTreeKind)
			{
				new Data.TreeKind(nodeSet, transaction, modeKind.Code, KindType.Mode);
			}
			else if (modeKind is ModeLinkKind)
			{
				new Data.LinkKind(nodeSet, transaction, modeKind.Code, KindType.Mode);
			}
			else
			{
				throw new NotImplementedException("Not implemented kind: " + modeKind.GetType().Name);
			}
		}
		/// <summary>
		/// An inheritance layer becomes a base TreeKind. It gets a string key coded ModePrefixName
		/// with a minimum length of 1 (no maximum is set here), and typed constant generation is
		/// switched on.
		/// </summary>
		void createKind_ItokKind(InheritanceLayer inheritanceLayer, BaseTransaction transaction)
		{
			Data.TreeKind dKindItokClass = new Data.TreeKind(nodeSet, transaction, inheritanceLayer.Code, KindType.Base);
			StringKey dItokPrefixPropertyKey = new StringKey(dKindItokClass, transaction);
			dItokPrefixPropertyKey.SetCode("ModePrefixName", transaction);
			dItokPrefixPropertyKey.SetMinLength(1, transaction);
			dKindItokClass.SetAreTypedConstantsGenerated(true, transaction);
		}
		#endregion
		#region updateKind
		/// <summary>
		/// Copies the rule-set definition onto the existing data kind. Inheritance layers and
		/// ordinary kinds take different paths, and each ends by setting the properties that every
		/// data kind needs.
		/// </summary>
		void updateKind(DsetaClass dsetaClass, BaseTransaction transaction)
		{
			Data.Kind dKind = FindKind(dsetaClass, transaction);
			if (dsetaClass.Contributor is InheritanceLayer)
			{
				updateKind_InheritanceLayerKind((InheritanceLayer)dsetaClass.Contributor, transaction);
				//set properties that all kinds must have
				dKind.SetPlural(RuleSetTools.GetCode(dsetaClass) + "s", transaction);
				dKind.SetIsReferenceData(true, transaction);
			}
			else
			{
				if (dsetaClass.Contributor is BaseKind)
				{
					updateKind_BaseKind((BaseKind)dsetaClass.Contributor, transaction);
				}
				else if (dsetaClass.Contributor is ModeKind)
				{
					updateKind_ModeKind((ModeKind)dsetaClass.Contributor, transaction);
				}
				else
				{
					throw new NotImplementedException("Unknown type of DsetaClass contributor found");
				}
				// With no property groups, the field, state and trigger sync is skipped, so
				// existing data fields, states and triggers are left as they are. The casts to
				// Kind assume every non-layer contributor is a Kind.
				if (((Kind)dsetaClass.Contributor).PropertyGroups.Count != 0)
				{
					updateKindFields((Kind)dsetaClass.Contributor, transaction);
					updateKindStates((Kind)dsetaClass.Contributor, transaction);
					updateKindTrigger((Kind)dsetaClass.Contributor, transaction);
				}
				//set properties that all kinds must have
				dKind.SetPlural(((Kind)dsetaClass.Contributor).GroupingNodeCode, transaction);
				dKind.SetDescription(((Kind)dsetaClass.Contributor).Description, transaction);
				dKind.SetAreTypedConstantsGenerated(((Kind)dsetaClass.Contributor).AreTypedConstantsGenerated, transaction);
				dKind.SetIsReferenceData(((Kind)dsetaClass.Contributor).IsReferenceData, transaction);

				// Lazy loading is read from the base kind. The base kind's LazyLoading must be a
				// LazyLoading object, otherwise a ConstraintException is thrown.
				BaseKind baseKind = ((Kind)dsetaClass.Contributor).GetBaseKind;
				if (baseKind != null)
				{
					LazyLoading rsLazyLoading = baseKind.LazyLoading as LazyLoading;
					if (rsLazyLoading == null)
					{
						throw new ConstraintException("LazyLoadingStatusNotNull");
					}
					// Enum.Parse matches the Mode string against LazyLoadingStatus member names
					// and throws if none matches.
					LazyLoadingStatus lazyLoadingStatus = (LazyLoadingStatus)
						Enum.Parse(typeof(LazyLoadingStatus), rsLazyLoading.Mode);
					// Only when the parsed status differs from the data kind's current one is it
					// written, and then to every kind that GetAllModeKinds returns.
					if (!object.Equals(lazyLoadingStatus, dKind.GetLazyLoading(transaction)))
					{
						foreach (Data.Kind modeKind in dKind.GetAllModeKinds(transaction))
						{
							modeKind.SetLazyLoading(lazyLoadingStatus, transaction);
						}
					}
				}
			}
		}
		/// <summary>
		/// Routes each base kind subtype to its own update. An unknown subtype throws
		/// NotImplementedException.
		/// </summary>
		void updateKind_BaseKind(BaseKind baseKind, BaseTransaction transaction)
		{
			if (baseKind is BaseOnlyKind)
			{
				updateOnlyKind((BaseOnlyKind)baseKind, transaction);
			}
			else if (baseKind is BaseTreeKind)
			{
				updateTreeKind((BaseTreeKind)baseKind, transaction);
			}
			else if (baseKind is BaseLinkKind)
			{
				updateLinkKeyKinds((BaseLinkKind)baseKind, transaction);
			}
			else if (baseKind is BaseHeapKind)
			{
				updateHeapKind((BaseHeapKind)baseKind, transaction);
			}
			else
			{
				throw new NotImplementedException("Unknown type of BaseKind found");
			}
		}
		/// <summary>
		/// A linear scan that matches a rule-set kind by its Code against a data kind's code. The
		/// result is true on the first hit and false for an empty list.
		/// </summary>
		bool contains(List<Kind> kinds, string kindName)
		{
			foreach (Kind rsKind in kinds)
			{
				if (rsKind.Code == kindName)
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Makes the data mode kind's core kinds equal the rule-set ones, removing first and adding
		/// second. Example: rule-set cores {A, B} and data cores {B, C}: C is removed, A is added,
		/// and B is left alone.
		/// </summary>
		void updateKind_ModeKind(ModeKind rsModeKind, BaseTransaction transaction)
		{
			Data.Kind dModeKinClass = FindKind(rsModeKind.DsetaClass, transaction);
			List<Kind> rsCoreKindsClone = new List<Kind>(rsModeKind.LinksBetweenModeAndCoreBeingModeKind.CoreKinds);
			// The data core list is copied, because RemoveCoreKind changes it while the loop runs.
			foreach (Data.Kind dCoreKind in new List<Data.Kind>(dModeKinClass.GetCoreKinds(transaction)))
			{
				if (!contains(rsCoreKindsClone, dCoreKind.GetCode(transaction)))
				{
					dModeKinClass.RemoveCoreKind(dCoreKind, transaction);
				}
			}

			//add missing
			foreach (Kind rsCoreKind in rsCoreKindsClone)
			{
				// Each rule-set core kind must already have a data kind, because FindKind resolves
				// it by code.
				Data.Kind dCoreKind = FindKind(rsCoreKind.DsetaClass, transaction);
				if (!dModeKinClass.GetCoreKinds(transaction).Contains(dCoreKind))
				{
					dModeKinClass.AddCoreKind(dCoreKind, transaction);
				}
			}
		}
		/// <summary>
		/// Sets the layer's parent and registers the layer as a contributor of the mode-prefix
		/// kind. A layer with no parent layer is the root, and trying to update it throws
		/// ApplicationErrorException.
		/// </summary>
		void updateKind_InheritanceLayerKind(InheritanceLayer inheritanceLayer, BaseTransaction transaction)
		{
			if (inheritanceLayer.ParentInheritanceLayer == null)
			{
				throw new Data.ApplicationErrorException(
					"The inheritanceLayer iRoot cannot be changed.");
			}
			Data.TreeKind dItokClass = (Data.TreeKind)FindKind(inheritanceLayer.DsetaClass, transaction);
			//Set parent
			if (inheritanceLayer.ParentInheritanceLayer != null)
			{
				Data.Kind dParentRoleKind = FindKind(inheritanceLayer.ParentInheritanceLayer.DsetaClass, transaction);
				// The parent is written only when it differs from the current one.
				if (dItokClass.GetParentKind(transaction) != dParentRoleKind)
				{
					dItokClass.SetParentKind(dParentRoleKind, transaction);
				}
			}

			// Registration happens once; a layer already among the mode-prefix kind's contributors
			// is left alone.
			if (!BaseRuleSetStructure.GetModePrefixKind(nodeSet, transaction).GetContributorKinds(transaction).Contains(dItokClass, transaction))
			{
				// Completeness is checked after the parent has been set above, and an incomplete
				// layer throws a ConstraintException instead of being registered.
				if (!dItokClass.GetIsComplete(transaction))
				{
					throw new ConstraintException("NodeSetKindUpdaterItokWithoutParenthoodException");
				}
				BaseRuleSetStructure.GetModePrefixKind(nodeSet, transaction).GetContributorKinds(transaction).Add(dItokClass, transaction);
			}
		}
		#region updateKindFields
		/// <summary>
		/// Syncs fields in two passes: first it deletes fields declared on this kind that the
		/// root-config property group no longer names, then it creates or updates every field of
		/// every property group.
		/// </summary>
		void updateKindFields(Kind rsKind, BaseTransaction transaction)
		{
			Data.Kind dKind = FindKind(rsKind.DsetaClass, transaction);
			//remove missing
			foreach (Data.Field dField in new List<Data.Field>(dKind.Fields[transaction]))
			{
				if (dField.Kind == dKind)
				{
					Field rsField = rsKind.PropertyGroup(rsKind.TypedRuleSet.Root.Config).Field(dField.GetCode(transaction));
					if (rsField == null)
					{
						dField.Delete(transaction);
					}
				}
			}
			foreach (PropertyGroup rsFieldGroup in rsKind.PropertyGroups)
			{
				foreach (Field rsField in rsFieldGroup.Fields)
				{
					updateKindField(rsField, transaction);
				}
			}
		}
		/// <summary>
		/// Finds the data counterpart of a rule-set field, state or trigger on the kind that owns
		/// it. It returns null when nothing matches or when the match is declared on another kind.
		/// Fields and triggers are matched by code.
		/// </summary>
		Data.Property getDataProperty(Property rsProperty, BaseTransaction transaction)
		{
			Data.Kind dKind = FindKind(rsProperty.PropertyGroup.Kind.DsetaClass, transaction);
			Data.Property dProperty = null;
			if (rsProperty is Field)
			{
				if (dKind.Fields.Contains(rsProperty.Code, transaction))
				{
					dProperty = dKind.Fields[rsProperty.Code, transaction];
				}
			}
			else if (rsProperty is State)
			{
				// A state is matched first by its parent kind and version. If that fails, it is
				// matched by code among the states this kind declares, so a state whose version
				// changed but whose code did not is still found.
				Data.Kind dParentKind = FindKind(((State)rsProperty).StateParentKind.DsetaClass, transaction);
				string version = ((State)rsProperty).Version;
				if (dKind.States.Contains(dParentKind, version, transaction))
				{
					dProperty = (dKind.States[dParentKind, version, transaction]);
				}
				else
				{
					foreach (Data.State dState in dKind.States[transaction])
					{
						if (dState.Kind == dKind)
						{
							if (dState.GetCode(transaction) == rsProperty.Code)
							{
								// This early return skips the final check below, but the loop has
								// already required that the state belongs to this kind.
								return dState;
							}
						}
					}
				}
			}
			else//Trigger
			{
				if (dKind.Triggers.Contains(rsProperty.Code, transaction))
				{
					dProperty = dKind.Triggers[rsProperty.Code, transaction];
				}
			}

			// An inherited property with the same code counts as missing, so callers create one on
			// this kind.
			if (dProperty == null || dProperty.Kind != dKind)
			{
				return null;
			}

			return dProperty;
		}
		/// <summary>
		/// Creates or updates one data field so its type and settings match the rule-set field.
		/// Each branch deletes a same-code field of the wrong data type, reuses or creates the
		/// right one, and copies the type-specific limits. Example: Age changes from StringField to
		/// IntField; the Data.StringField is deleted, no Data.IntField is found, one is created,
		/// and its bounds are set.
		/// </summary>
		void updateKindField(Field rsField, BaseTransaction transaction)
		{
			Data.Kind dKind = FindKind(rsField.PropertyGroup.Kind.DsetaClass, transaction);
			if (rsField is StringField)
			{
				if (dKind.Fields.Contains(rsField.Code, transaction)
				&& !(dKind.Fields[rsField.Code, transaction] is Data.StringField))
				{
					dKind.Fields[rsField.Code, transaction].Delete(transaction);
				}
				// The as-cast yields null both when nothing was found and when the found field is
				// of another type, so either case leads to creation.
				Data.StringField dStringField = getDataProperty(rsField, transaction) as Data.StringField;
				if (dStringField == null)
				{
					dStringField = new Data.StringField(dKind, transaction, rsField.Code);
				}
				dStringField.SetMinLength((rsField as StringField).MinLength, transaction);
				dStringField.SetMaxLength((rsField as StringField).MaxLength, transaction);
			}
			else if (rsField is BoolField)
			{
				if (dKind.Fields.Contains(rsField.Code, transaction)
				&& !(dKind.Fields[rsField.Code, transaction] is Data.BoolField))
				{
					dKind.Fields[rsField.Code, transaction].Delete(transaction);
				}
				Data.BoolField dBoolField = getDataProperty(rsField, transaction) as Data.BoolField;
				if (dBoolField == null)
				{
					dBoolField = new Data.BoolField(dKind, transaction, rsField.Code);
				}
			}
			else if (rsField is IntField)
			{
				if (dKind.Fields.Contains(rsField.Code, transaction)
				&& !(dKind.Fields[rsField.Code, transaction] is Data.IntField))
				{
					dKind.Fields[rsField.Code, transaction].Delete(transaction);
				}
				Data.IntField dIntField = getDataProperty(rsField, transaction) as Data.IntField;
				if (dIntField == null)
				{
					dIntField = new Data.IntField(dKind, transaction, rsField.Code);
				}
				// A missing int bound becomes int.MinValue or int.MaxValue, so an unbounded field
				// takes any int.
				dIntField.SetMinValue((rsField as IntField).MinValue ?? int.MinValue, transaction);
				dIntField.SetMaxValue((rsField as IntField).MaxValue ?? int.MaxValue, transaction);
			}
			else if (rsField is DoubleField)
			{
				if (dKind.Fields.Contains(rsField.Code, transaction)
				&& !(dKind.Fields[rsField.Code, transaction] is Data.DoubleField))
				{
					dKind.Fields[rsField.Code, transaction].Delete(transaction);
				}
				Data.DoubleField dDoubleField = getDataProperty(rsField, transaction) as Data.DoubleField;
				if (dDoubleField == null)
				{
					dDoubleField = new Data.DoubleField(dKind, transaction, rsField.Code);
				}
				// Double bounds are copied as they are, including null.
				dDoubleField.SetMinValue((rsField as DoubleField).MinValue, transaction);
				dDoubleField.SetMaxValue((rsField as DoubleField).MaxValue, transaction);
			}
			else if (rsField is DecimalField)
			{
				if (dKind.Fields.Contains(rsField.Code, transaction)
				&& !(dKind.Fields[rsField.Code, transaction] is Data.DecimalField))
				{
					dKind.Fields[rsField.Code, transaction].Delete(transaction);
				}
				Data.DecimalField dDecimalField = getDataProperty(rsField, transaction) as Data.DecimalField;
				if (dDecimalField == null)
				{
					dDecimalField = new Data.DecimalField(dKind, transaction, rsField.Code);
				}
				// A missing decimal bound falls back to the Data.DecimalField limits, so an
				// unbounded field takes any value they allow.
				dDecimalField.SetMinValue((rsField as DecimalField).MinValue ?? Data.DecimalField.MinValue, transaction);
				dDecimalField.SetMaxValue((rsField as DecimalField).MaxValue ?? Data.DecimalField.MaxValue, transaction);
			}
			else if (rsField is DateTimeField)
			{
				if (dKind.Fields.Contains(rsField.Code, transaction)
				&& !(dKind.Fields[rsField.Code, transaction] is Data.DateTimeField))
				{
					dKind.Fields[rsField.Code, transaction].Delete(transaction);
				}
				Data.DateTimeField dDateTimeField = getDataProperty(rsField, transaction) as Data.DateTimeField;
				if (dDateTimeField == null)
				{
					dDateTimeField = new Data.DateTimeField(dKind, transaction, rsField.Code);
				}
				// DateTime bounds are passed through unchanged, together with the date-only,
				// hour-only, time-zone and format flags.
				dDateTimeField.SetMinValue((rsField as DateTimeField).MinValue, transaction);
				dDateTimeField.SetMaxValue((rsField as DateTimeField).MaxValue, transaction);
				dDateTimeField.SetDateOnly((rsField as DateTimeField).DateOnly, transaction);
				dDateTimeField.SetHourOnly((rsField as DateTimeField).HourOnly, transaction);
				dDateTimeField.SetTimeZoneInvariant((rsField as DateTimeField).TimeZoneInvariant, transaction);
				dDateTimeField.SetFormat((rsField as DateTimeField).Format, transaction);
			}
			else if (rsField is RankField)
			{
				if (dKind.Fields.Contains(rsField.Code, transaction)
				&& !(dKind.Fields[rsField.Code, transaction] is Data.RankField))
				{
					dKind.Fields[rsField.Code, transaction].Delete(transaction);
				}
				// Rank fields carry no type-specific settings.
				Data.RankField dRankField = getDataProperty(rsField, transaction) as Data.RankField;
				if (dRankField == null)
				{
					dRankField = new Data.RankField(dKind, transaction, rsField.Code);
				}
			}
			else if (rsField is IconField)
			{
				// Icon and image fields both become FileField. The check only compares against
				// FileField, not against a particular format.
				if (dKind.Fields.Contains(rsField.Code, transaction)
				&& !(dKind.Fields[rsField.Code, transaction] is FileField))
				{
					dKind.Fields[rsField.Code, transaction].Delete(transaction);
				}
				FileField dIconField = getDataProperty(rsField, transaction) as FileField;
				if (dIconField == null)
				{
					dIconField = new FileField(dKind, transaction, rsField.Code);
					// The format is set only when the field is created. The maximum size is always
					// rewritten, using the fixed RuleSetTools.IconFieldMaxSize.
					dIconField.SetFormat(FileFormat.Icon, transaction);
				}
				dIconField.SetMaxSize(RuleSetTools.IconFieldMaxSize, transaction);
			}
			else if (rsField is ImageField)
			{
				if (dKind.Fields.Contains(rsField.Code, transaction)
				&& !(dKind.Fields[rsField.Code, transaction] is FileField))
				{
					dKind.Fields[rsField.Code, transaction].Delete(transaction);
				}
				FileField dImageField = getDataProperty(rsField, transaction) as FileField;
				if (dImageField == null)
				{
					dImageField = new FileField(dKind, transaction, rsField.Code);
					dImageField.SetFormat(FileFormat.Image, transaction);
				}
				// A missing image size becomes int.MaxValue.
				dImageField.SetMaxSize((rsField as ImageField).MaxSize ?? int.MaxValue, transaction);
			}
			else
			{
				throw new NotImplementedException(rsField.GetType() + "");
			}
			// The field is fetched again by code because each branch keeps its own typed local.
			// Every branch that gets here has left a field under that code.
			Data.Field dField = dKind.Fields[rsField.Code, transaction];

			dField.SetRank(rsField.Rank, transaction);
			dField.SetDescription(rsField.Description, transaction);
			dField.SetAllowNull(rsField.AllowNull, transaction);
			dField.SetUniqueInKind(rsField.UniqueInKind, transaction);
			dField.SetUniqueInParent(rsField.UniqueInParent, transaction);
			dField.SetDefaultValue(rsField.DefaultValue, transaction);
		}
		#endregion
		#region updateKindState
		/// <summary>
		/// Deletion and renaming run before the upsert, so renamed states are found by
		/// getDataProperty instead of being created again.
		/// </summary>
		void updateKindStates(Kind rsKind, BaseTransaction transaction)
		{
			deleteDeprecatedStates(rsKind, transaction);

			foreach (PropertyGroup rsStateGroup in rsKind.PropertyGroups)
			{
				foreach (State rsState in rsStateGroup.States)
				{
					updateKindState(rsState, transaction);
				}
			}
		}
		/// <summary>
		/// A data state is identified by its parent kind and version, not by its code. When a
		/// rule-set state has the same parent and version, the data state takes the rule-set code.
		/// Example: data state Owner (parent Person, version V1) and rule-set state Holder (parent
		/// Person, version V1): the data state is renamed to Holder.
		/// </summary>
		void deleteDeprecatedStates(Kind rsKind, BaseTransaction transaction)
		{
			Data.Kind dKind = FindKind(rsKind.DsetaClass, transaction);
			foreach (Data.State dState in new List<Data.State>(dKind.States[transaction]))
			{
				if (dState.Kind == dKind)
				{
					State rsState = findRsStateByKindVersion(rsKind, dState, transaction);
					if (rsState != null)
					{
						if (rsState.Code != dState.GetCode(transaction))
						{
							dState.SetCode(rsState.Code, transaction);
						}
					}
					else
					{
						// With no parent-and-version match, the state survives only if the
						// root-config group still has a state with the same code and the same
						// parent kind code. Otherwise it is deleted.
						State existingPropertyWithSameName
						= rsKind.PropertyGroup(rsKind.TypedRuleSet.Root.Config).State(dState.GetCode(transaction));
						if (existingPropertyWithSameName != null
						&& existingPropertyWithSameName.StateParentKind.Code == dState.GetStateKind(transaction).GetCode(transaction))
						{
							//we just changed a State<...> for a Field<State<...>>
						}
						else
						{
							dState.Delete(transaction);
						}
					}
				}
			}
		}
		/// <summary>
		/// Returns the first rule-set state, across all property groups, whose version and parent
		/// kind code match the data state, or null.
		/// </summary>
		private static State findRsStateByKindVersion(Kind rsKind, Data.State dState, BaseTransaction transaction)
		{
			foreach (PropertyGroup rsStateGroup in rsKind.PropertyGroups)
			{
				foreach (State rsState in rsStateGroup.States)
				{
					if (rsState.Version == dState.GetVersion(transaction)
					 && rsState.StateParentKind.Code == dState.GetStateKind(transaction).GetCode(transaction))
					{
						return rsState;
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Gets or creates the data state, then overwrites every setting from the rule set. A new
		/// state is built with the owning kind, the parent kind and the version.
		/// </summary>
		void updateKindState(State rsState, BaseTransaction transaction)
		{
			Data.Kind dKindclass = FindKind(rsState.PropertyGroup.Kind.DsetaClass, transaction);
			Data.Kind dKindColumn = FindKind(rsState.StateParentKind.DsetaClass, transaction);
			Data.State dState = getDataProperty(rsState, transaction) as Data.State;
			if (dState == null)
			{
				dState = new Data.State(dKindclass, dKindColumn, rsState.Version, transaction);
			}

			dState.SetVersion(rsState.Version, transaction);
			dState.SetReverseVersion(rsState.ReverseVersion, transaction);
			dState.SetCode(rsState.Code, transaction);
			dState.SetRank(rsState.Rank, transaction);
			dState.SetDescription(rsState.Description, transaction);
			dState.SetAllowNull(rsState.AllowNull, transaction);
			// The rule-set OneToOne flag is stored as the data state's UniqueInKind.
			dState.SetUniqueInKind(rsState.OneToOne, transaction);
			dState.SetUniqueInParent(rsState.UniqueInParent, transaction);
			dState.SetDefaultValue(rsState.DefaultValue, transaction);
			dState.SetDeleteCascade(rsState.DeleteCascade, transaction);
			dState.SetConstrainedByInheritance(rsState.ConstrainedByInheritance, transaction);
		}
		#endregion
		#region updateKindTrigger
		/// <summary>
		/// Triggers follow the delete-then-upsert pattern keyed by code. Only triggers declared on
		/// this kind are considered for deletion, and the list is copied because Delete changes it.
		/// </summary>
		void updateKindTrigger(Kind rsKind, BaseTransaction transaction)
		{
			Data.Kind dKindclass = FindKind(rsKind.DsetaClass, transaction);
			foreach (Data.Trigger dTrigger in new List<Data.Trigger>(dKindclass.Triggers[transaction]))
			{
				if (dTrigger.Kind == dKindclass)
				{
					if (rsKind.PropertyGroup(rsKind.TypedRuleSet.Root.Config).Trigger(dTrigger.GetCode(transaction)) == null)
					{
						dTrigger.Delete(transaction);
					}
				}
			}
			foreach (PropertyGroup rsTriggerGroup in rsKind.PropertyGroups)
			{
				foreach (Trigger rsTrigger in rsTriggerGroup.Triggers)
				{
					updateKindTrigger(rsTrigger, transaction);
				}
			}
		}
		/// <summary>
		/// Reuses the trigger on this kind with the same code or creates one, then copies its rank
		/// and description.
		/// </summary>
		void updateKindTrigger(Trigger rsTrigger, BaseTransaction transaction)
		{
			Data.Kind dKind = FindKind(rsTrigger.PropertyGroup.Kind.DsetaClass, transaction);
			Data.Trigger dTrigger = getDataProperty(rsTrigger, transaction) as Data.Trigger;
			if (dTrigger == null)
			{
				dTrigger = new Data.Trigger(dKind, transaction, rsTrigger.Code);
			}
			dTrigger.SetRank(rsTrigger.Rank, transaction);
			dTrigger.SetDescription(rsTrigger.Description, transaction);
		}
		#endregion
		#region update BaseKind
		/// <summary>
		/// Applies the parent and the mandatory flag to every kind from GetAllModeKinds. A null
		/// rule-set parent clears the data parent, and a parent is written only when it changes.
		/// </summary>
		private void updateOnlyKind(BaseOnlyKind rsBaseOnlyKind, BaseTransaction transaction)
		{
			Data.OnlyKind dOnlyKind = (Data.OnlyKind)FindKind(rsBaseOnlyKind.DsetaClass, transaction);
			Data.Kind dParentKind = null;
			if (rsBaseOnlyKind.ParentKind != null)
			{
				dParentKind = FindKind(rsBaseOnlyKind.ParentKind.DsetaClass, transaction);
			}

			foreach (Data.OnlyKind dOnlyKindInMode in dOnlyKind.GetAllModeKinds(transaction))
			{
				if (dOnlyKindInMode.GetParentKind(transaction) != dParentKind)
				{
					dOnlyKindInMode.SetParentKind(dParentKind, transaction);
				}
				// IsMandatory is true exactly when the rule-set kind is a MandatoryOnlyKind.
				dOnlyKindInMode.SetIsMandatory(rsBaseOnlyKind is MandatoryOnlyKind, transaction);
			}
			if (rsBaseOnlyKind is BaseOptionalOnlyKind)//mandatoryonlykind must have optional false because questionnary cannot be used in one mode but not another..
			{
				dOnlyKind.SetIsModal(((BaseOptionalOnlyKind)rsBaseOnlyKind).Modal, transaction);
			}
			dOnlyKind.SetCanBeFrozen(rsBaseOnlyKind.CanBeFrozen, transaction);
		}

		#region update TreeKind
		/// <summary>
		/// Sets the parent, then makes the tree key match the rule-set key type. If the current key
		/// has another type, a new key of the right type is constructed for the kind; the cast that
		/// follows expects GetKey to return it.
		/// </summary>
		private void updateTreeKind(BaseTreeKind rsBaseTreeKind, BaseTransaction transaction)
		{
			Data.TreeKind dTreeKind = (Data.TreeKind)FindKind(rsBaseTreeKind.DsetaClass, transaction);
			Data.Kind dParentKind = null;
			if (rsBaseTreeKind.ParentKind != null)
			{
				dParentKind = FindKind(rsBaseTreeKind.ParentKind.DsetaClass, transaction);
			}
			if (dParentKind != dTreeKind.GetParentKind(transaction))
			{
				dTreeKind.SetParentKind(dParentKind, transaction);
			}
			dTreeKind.SetCanBeFrozen(rsBaseTreeKind.CanBeFrozen, transaction);
			if (rsBaseTreeKind is BaseStringTreeKind)
			{
				if (!(dTreeKind.GetKey(transaction) is StringKey))
				{
					new StringKey(dTreeKind, transaction);
				}
				StringKey dTreeKindKey = (StringKey)dTreeKind.GetKey(transaction);
				BaseStringTreeKind rsBaseStringTreeKind = (BaseStringTreeKind)rsBaseTreeKind;
				dTreeKindKey.SetMinLength(rsBaseStringTreeKind.KeyMinLength, transaction);
				dTreeKindKey.SetMaxLength(rsBaseStringTreeKind.KeyMaxLength, transaction);
			}
			else if (rsBaseTreeKind is BaseIntTreeKind)
			{
				if (!(dTreeKind.GetKey(transaction) is IntKey))
				{
					new IntKey(dTreeKind, transaction);
				}
				IntKey dTreeKindKey = (IntKey)dTreeKind.GetKey(transaction);
				BaseIntTreeKind rsBaseIntTreeKind = (BaseIntTreeKind)rsBaseTreeKind;
				dTreeKindKey.SetMinValue(rsBaseIntTreeKind.KeyMinValue, transaction);
				dTreeKindKey.SetMaxValue(rsBaseIntTreeKind.KeyMaxValue, transaction);
			}
			else if (rsBaseTreeKind is BaseRankTreeKind)
			{
				// Rank keys carry no settings beyond the description and code written at the end.
				if (!(dTreeKind.GetKey(transaction) is RankKey))
				{
					new RankKey(dTreeKind, transaction);
				}
			}
			else if (rsBaseTreeKind is BaseAutoIncrementTreeKind)
			{
				if (!(dTreeKind.GetKey(transaction) is AutoIncrementKey))
				{
					new AutoIncrementKey(dTreeKind, transaction);
				}
				AutoIncrementKey dAutoIncrementKey = (AutoIncrementKey)dTreeKind.GetKey(transaction);
				BaseAutoIncrementTreeKind rsBaseAutoIncrementTreeKind = (BaseAutoIncrementTreeKind)rsBaseTreeKind;
				// The stored last value is overwritten with the rule set's KeyLastValue on every
				// update.
				dAutoIncrementKey.SetLastValue(rsBaseAutoIncrementTreeKind.AutoIncrementTreeKeyProperties.KeyLastValue, transaction);
			}
			else if (rsBaseTreeKind is BaseDecimalTreeKind)
			{
				if (!(dTreeKind.GetKey(transaction) is DecimalKey))
				{
					new DecimalKey(dTreeKind, transaction);
				}
				DecimalKey dDecimalKey = (DecimalKey)dTreeKind.GetKey(transaction);
				BaseDecimalTreeKind rsBaseDecimalTreeKind = (BaseDecimalTreeKind)rsBaseTreeKind;
				dDecimalKey.SetMinValue(rsBaseDecimalTreeKind.KeyMinValue, transaction);
				dDecimalKey.SetMaxValue(rsBaseDecimalTreeKind.KeyMaxValue, transaction);
			}
			else if (rsBaseTreeKind is BaseDateTimeTreeKind)
			{
				if (!(dTreeKind.GetKey(transaction) is DateTimeKey))
				{
					new DateTimeKey(dTreeKind, transaction);
				}
				DateTimeKey dDateTimeKey = (DateTimeKey)dTreeKind.GetKey(transaction);
				BaseDateTimeTreeKind rsBaseDateTimeTreeKind = (BaseDateTimeTreeKind)rsBaseTreeKind;
				dDateTimeKey.SetMinValue(rsBaseDateTimeTreeKind.KeyMinValue, transaction);
				dDateTimeKey.SetMaxValue(rsBaseDateTimeTreeKind.KeyMaxValue, transaction);
				dDateTimeKey.SetTimeZoneInvariant(rsBaseDateTimeTreeKind.TimeZoneInvariant, transaction);
				// The first accuracy flag found true wins, checked from Second up to Year. If none
				// is set, the accuracy is left as it was.
				if (rsBaseDateTimeTreeKind.DateTimeTreeKindAccuracy.IsSecond)
				{
					dDateTimeKey.SetAccuracy(DateTimeKeyAccuracy.Second, transaction);
				}
				else if (rsBaseDateTimeTreeKind.DateTimeTreeKindAccuracy.IsMinute)
				{
					dDateTimeKey.SetAccuracy(DateTimeKeyAccuracy.Minute, transaction);
				}
				else if (rsBaseDateTimeTreeKind.DateTimeTreeKindAccuracy.IsHour)
				{
					dDateTimeKey.SetAccuracy(DateTimeKeyAccuracy.Hour, transaction);
				}
				else if (rsBaseDateTimeTreeKind.DateTimeTreeKindAccuracy.IsDay)
				{
					dDateTimeKey.SetAccuracy(DateTimeKeyAccuracy.Day, transaction);
				}
				else if (rsBaseDateTimeTreeKind.DateTimeTreeKindAccuracy.IsMonth)
				{
					dDateTimeKey.SetAccuracy(DateTimeKeyAccuracy.Month, transaction);
				}
				else if (rsBaseDateTimeTreeKind.DateTimeTreeKindAccuracy.IsYear)
				{
					dDateTimeKey.SetAccuracy(DateTimeKeyAccuracy.Year, transaction);
				}
			}
			else
			{
				throw new Exception("This type of TreeKind is not handled");
			}
			// Key description and code are written for every handled key type, after any key
			// replacement above.
			dTreeKind.GetKey(transaction).SetDescription(rsBaseTreeKind.KeyDescription, transaction);
			dTreeKind.GetKey(transaction).SetCode(rsBaseTreeKind.KeyCode, transaction);
		}

		#endregion
		#region update LinkKind
		/// <summary>
		/// Two key kinds match when their link kind codes are equal and their parent kinds match.
		/// Parents match when both are null or when their codes are equal; in that case the
		/// versions must also be equal. A null parent on only one side means no match.
		/// </summary>
		private static bool areEquals(KeyKind rsKeyKind, Data.KeyKind dKeyKind, BaseTransaction transaction)
		{
			if (rsKeyKind.BaseLinkKind.Code != dKeyKind.LinkKind.GetCode(transaction))
			{
				return false;
			}
			if (rsKeyKind.KeyParentKind == null || dKeyKind.ParenthoodKind == null)
			{
				return rsKeyKind.KeyParentKind == dKeyKind.ParenthoodKind;
			}
			if (rsKeyKind.KeyParentKind.Code != dKeyKind.ParenthoodKind.GetCode(transaction))
			{
				return false;
			}
			if (rsKeyKind.Version != dKeyKind.GetVersion(transaction))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Returns the first rule-set key kind that matches the data key kind, or null.
		/// </summary>
		public static KeyKind findRuleSetKeyKind(BaseLinkKind rsBaseLinkKind, Data.KeyKind dKeyKind, BaseTransaction transaction)
		{
			foreach (KeyKind rsKeyKind in rsBaseLinkKind.KeyKinds)
			{
				if (areEquals(rsKeyKind, dKeyKind, transaction))
				{
					return rsKeyKind;
				}
			}
			return null;
		}
		/// <summary>
		/// Any key kind whose rank falls outside 1 to the number of key kinds stops the whole
		/// update with nothing deleted or changed. Example: three key kinds ranked 1, 2 and 4 fail
		/// because 4 is greater than 3.
		/// </summary>
		void updateLinkKeyKinds(BaseLinkKind rsBaseLinkKind, BaseTransaction transaction)
		{
			foreach (KeyKind rsKeyKind in rsBaseLinkKind.KeyKinds)
			{
				if ((rsKeyKind.Rank > rsBaseLinkKind.KeyKinds.Count) || (rsKeyKind.Rank <= 0))
				{
					return;
				}
			}


			// Delete
			Data.LinkKind dLinkKind = (Data.LinkKind)FindKind(rsBaseLinkKind.DsetaClass, transaction);
			// Only key kinds belonging to this link kind are candidates for removal. The list is
			// copied because Remove changes it during the loop.
			foreach (Data.KeyKind dKeyKind in new List<Data.KeyKind>(dLinkKind.KeyKinds[transaction]))
			{
				if (dKeyKind.LinkKind == dLinkKind)
				{
					if (findRuleSetKeyKind(rsBaseLinkKind, dKeyKind, transaction) == null)
					{
						dLinkKind.KeyKinds.Remove(dKeyKind, transaction);
					}
				}
			}

			// Update
			foreach (KeyKind rsKeyKind in rsBaseLinkKind.KeyKinds)
			{
				updateKindKeyKind(rsKeyKind, transaction);
			}
		}
		/// <summary>
		/// Key kinds without a parent kind are skipped. Otherwise the data key kind is found by
		/// parent and version, created if missing, and its rank, reverse version, description and
		/// freeze flag are overwritten.
		/// </summary>
		void updateKindKeyKind(KeyKind rsKeyKind, BaseTransaction transaction)
		{
			if (rsKeyKind.KeyParentKind == null)
			{
				return;
			}
			Data.LinkKind dKindLink = (Data.LinkKind)FindKind(rsKeyKind.BaseLinkKind.DsetaClass, transaction);
			Data.Kind dKindParenthood = FindKind(rsKeyKind.KeyParentKind.DsetaClass, transaction);
			if (!dKindLink.KeyKinds.Contains(dKindParenthood, rsKeyKind.Version, transaction))
			{
				new Data.KeyKind(dKindLink, dKindParenthood, rsKeyKind.Version, transaction);
			}
			Data.KeyKind dKeyKind = dKindLink.KeyKinds[dKindParenthood, rsKeyKind.Version, transaction];
			dKeyKind.SetRank(rsKeyKind.Rank, transaction);
			dKeyKind.SetReverseVersion(rsKeyKind.ReverseVersion, transaction);
			dKeyKind.SetDescription(rsKeyKind.Description, transaction);
			dKeyKind.SetCanBeFrozen(rsKeyKind.CanBeFrozen, transaction);
		}
		#endregion
		#region update HeapKind
		/// <summary>
		/// Matches a data contributor to a rule-set contribution link by comparing codes. It
		/// returns the first hit or null.
		/// </summary>
		ContributionLink findContributor(BaseHeapKind rsBaseHeapKind, Data.Kind dKindContributor, BaseTransaction transaction)
		{
			foreach (ContributionLink rsContributionLink in rsBaseHeapKind.ContributionLinks)
			{
				if (RuleSetTools.GetCode(rsContributionLink.ContributorDsetaClass) == dKindContributor.GetCode(transaction))
				{
					return rsContributionLink;
				}
			}
			return null;
		}
		/// <summary>
		/// Removes contributors that the rule set no longer lists, but only when the heap kind is a
		/// base kind. It then adds every listed contributor that is missing. Each contributor needs
		/// an existing data kind, because it is resolved through FindKind.
		/// </summary>
		void updateHeapKind(BaseHeapKind rsBaseHeapKind, BaseTransaction transaction)
		{
			Data.HeapKind dHeapKind = (Data.HeapKind)FindKind(rsBaseHeapKind.DsetaClass, transaction);
			if (dHeapKind.IsBaseKind)
			{
				// The contributor list is copied before the loop because Remove changes it.
				foreach (Data.Kind dKindContributor in new List<Data.Kind>(dHeapKind.GetContributorKinds(transaction)[transaction]))
				{
					if (findContributor(rsBaseHeapKind, dKindContributor, transaction) == null)
					{
						dHeapKind.GetContributorKinds(transaction).Remove(dKindContributor, transaction);
					}
				}
			}
			foreach (ContributionLink rsContributionLink in rsBaseHeapKind.ContributionLinks)
			{
				Data.Kind dKindContributor = FindKind(rsContributionLink.ContributorDsetaClass, transaction);
				if (!dHeapKind.GetContributorKinds(transaction).Contains(dKindContributor, transaction))
				{
					dHeapKind.GetContributorKinds(transaction).Add(dKindContributor, transaction);
				}
			}
		}
		#endregion
		#endregion
		#endregion
	}
}
