using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
	class LinkModeCreator
	{
		#region Properties

		protected readonly TypedRuleSet.TypedRuleSet RuleSet;

		#endregion

		private LinkModeCreator(TypedRuleSet.TypedRuleSet ruleSet)
		{
			RuleSet = ruleSet;
		}

		public static void InsertCoreKinds(ModeLinkKind modeLinkKind, TypedRuleSet.TypedRuleSet ruleSet)
		{
			cleanLinkModeKinds(ruleSet);
			LinkModeCreator creator = new LinkModeCreator(ruleSet);

			//The ModeLinkKind key/value constraints
			Dictionary<KeyKind, Kind> constrainedParents = new Dictionary<KeyKind, Kind>();
			foreach (KeyKindConstraint constraint in modeLinkKind.KeyKindConstraints)
			{
				constrainedParents.Add(constraint.KeyKind, constraint.KeyParentKind);
			}
			BaseLinkKind baseKind = creator.getBaseKind(modeLinkKind);

			///////////////////////////////////////////
			//Loading the existing modesLinks which constitute the direct cores of this mode
			Dictionary<ModeLinkKind, Dictionary<KeyKind,Kind>> existingConstraints = creator.scanExistingDirectCoresConstraints(modeLinkKind);
			
			//For Each KeyKind constraint of the current ModeLinkKind
			List<ModeLinkKind> toInsert = new List<ModeLinkKind>();
			foreach (KeyKind keyKind in constrainedParents.Keys)
			{
				Kind keyKindParent = constrainedParents[keyKind];
				// Only ModeKind parents have cores to substitute, so keys constrained to a plain
				// kind are left as they are.
				if (!(keyKindParent is ModeKind)) continue;

				//For Each possible ModeKind found the parent KeyKind constraint
				foreach (LinkBetweenModeAndCore linkAsMode in ((ModeKind)keyKindParent).LinksBetweenModeAndCoreBeingModeKind)
				{
					Kind core = linkAsMode.CoreKind;
					//Finding all existing other ModeLinkKinds constraints matching this ModeLinkKind constraints where the current KeyKind constraint ModeKind is replaced by this core
					Dictionary<KeyKind, Kind> constrainedParentsWithCore = new Dictionary<KeyKind, Kind>(constrainedParents);
					constrainedParentsWithCore[keyKind] = core;
					ModeLinkKind matchingLinkKind = creator.getMatchingLinkKind(existingConstraints, constrainedParentsWithCore);
					//If some ModeLinkKind still don't exist, creates ones
					if (matchingLinkKind == null)
					{
						toInsert.Add(creator.createCoreLinkKind(modeLinkKind, baseKind, constrainedParentsWithCore));
					}
				}
				// This runs after each key, so links created for earlier keys are checked again;
				// the null test keeps the same link from being inserted twice.
				foreach (ModeLinkKind mode in toInsert)
				{
					if (mode.LinkBetweenModeAndCoreBeingCoreKind(modeLinkKind) == null)
					{
						// A fresh variant gets its links to the base kind replaced by a single
						// link to modeLinkKind, which makes it a direct core of that mode.
						mode.LinksBetweenModeAndCoreBeingCoreKind.Delete();
						mode.InsertLinkBetweenModeAndCoreBeingCoreKind(modeLinkKind);
					}
				}
			}
		}

		public static bool InsertModeKinds(LinkKind linkKind, TypedRuleSet.TypedRuleSet ruleSet)
		{
			cleanLinkModeKinds(ruleSet);
			bool generated = false;
			LinkModeCreator creator = new LinkModeCreator(ruleSet);
			Dictionary<KeyKind, Kind> constrainedChildren = new Dictionary<KeyKind, Kind>();
			BaseLinkKind baseKind = creator.getBaseKind(linkKind);

			///////////////////////////////////////////
			//Linked To a Mode. We create the missing combinations of the children modes. 
			if (linkKind is ModeLinkKind)
			{
				ModeLinkKind modeLinkKind = (ModeLinkKind)linkKind;

				//All the existing key/value constraints used to link modes
				foreach (KeyKindConstraint constraint in modeLinkKind.KeyKindConstraints)
				{
					constrainedChildren.Add(constraint.KeyKind, constraint.KeyParentKind);
				}

				//Children Creation
				//keyKinds are defined, they are going to define the LinkMode
			}
			///////////////////////////////////////////
			//Rule a Mode. We create the missing combinations of all the children modes. 
			else
			{
				//keyKinds are not defined, all combinations have to be created
				foreach (KeyKind keyKind in baseKind.KeyKinds)
				{
					constrainedChildren.Add(keyKind, keyKind.KeyParentKind);
				}
			}

			///////////////////////////////////////////
			//Loading the existing modesLinks to test the combinations against the already created combinations
			Dictionary<ModeLinkKind, Dictionary<KeyKind, Kind>> existingConstraints = creator.scanExistingDirectModesConstraints(linkKind);

			//For Each KeyKind constraint of the current ModeLinkKind
			List<ModeLinkKind> toInsert = new List<ModeLinkKind>();
			foreach (KeyKind keyKind in constrainedChildren.Keys)
			{
				Kind keyKindParent = constrainedChildren[keyKind];

				//For Each possible ModeKind found the parent KeyKind constraint
				foreach (ModeKind mode in keyKindParent.LinksBetweenModeAndCoreBeingCoreKind.ModeKinds)
				{
					//Not implemented parents are not taking into account to create children modes
					if (!mode.Implemented) continue; //The keyKindParent is not implemented, we don't insert children with this parent, and continue with the next parent version

					//Finding all existing other ModeLinkKinds constraints matching this ModeLinkKind constraints where the current KeyKind constraint ModeKind is replaced by this mode
					Dictionary<KeyKind, Kind> constrainedParentsWithMode = new Dictionary<KeyKind, Kind>(constrainedChildren);
					constrainedParentsWithMode[keyKind] = mode;
					ModeLinkKind matchingLinkKind = creator.getMatchingLinkKind(existingConstraints, constrainedParentsWithMode);
					//If some ModeLinkKind still don't exist, creates ones
					if (matchingLinkKind == null)
					{
						// The created kinds are already inserted into the rule set's config;
						// toInsert is only a local list.
						toInsert.Add(creator.createModeLinkKind(linkKind, baseKind, constrainedParentsWithMode));
						generated = true;
					}
				}
			}
			return generated;
		}

		public static bool InsertFinalModeKinds(LinkKind linkKind, TypedRuleSet.TypedRuleSet ruleSet)
		{
			cleanLinkModeKinds(ruleSet);
			bool generated = false;
			LinkModeCreator creator = new LinkModeCreator(ruleSet);
			BaseLinkKind baseKind = creator.getBaseKind(linkKind);

			///////////////////////////////////////////
			//Loading the existing modesLinks to test the combinations against the already created combinations
			Dictionary<ModeLinkKind, Dictionary<KeyKind, Kind>> existingConstraints = creator.scanExistingDirectModesConstraints(baseKind);

			//For Each KeyKind constraint of the current ModeLinkKind
			List<ModeLinkKind> toInsert = new List<ModeLinkKind>();
			bool multipleEndingMode = false;
			Dictionary<KeyKind, List<Kind>> lastLevelModes = new Dictionary<KeyKind, List<Kind>>();

			foreach (KeyKind keyKind in baseKind.KeyKinds)
			{
				List<Kind> lastModes = creator.getLastModes(keyKind.KeyParentKind);
				lastLevelModes.Add(keyKind, lastModes);
				// A key needs specialising when its parent has more than one last mode, or when
				// its single last mode is a mode and not the parent itself.
				if (lastModes.Count > 1 || (lastModes.Count == 1 && !lastModes[0].Equals(keyKind.KeyParentKind)))
				{
					multipleEndingMode = true ;
				}
			}

			// When every key's last level is only its own parent, the sole combination would equal
			// the base link itself, so nothing is generated.
			if (!multipleEndingMode) return false; 

			foreach (Dictionary<KeyKind, Kind> parentsCombination in creator.getParentLastModesCombinations(lastLevelModes))
			{
				ModeLinkKind matchingLinkKind = creator.getMatchingLinkKind(existingConstraints, parentsCombination);
				//If some ModeLinkKind still don't exist, creates ones
				if (matchingLinkKind == null)
				{
					toInsert.Add(creator.createModeLinkKind(baseKind, baseKind, parentsCombination));
					generated = true;
				}
			}
			return generated;
		}

		public static bool InsertDiagonalFinalModeKinds(LinkKind linkKind, TypedRuleSet.TypedRuleSet ruleSet, BaseTransaction transaction)
		{
			cleanLinkModeKinds(ruleSet);
			bool generated = false;
			LinkModeCreator creator = new LinkModeCreator(ruleSet);
			BaseLinkKind baseKind = creator.getBaseKind(linkKind);

			///////////////////////////////////////////
			//Loading the existing modesLinks to test the combinations against the already created combinations
			Dictionary<ModeLinkKind, Dictionary<KeyKind, Kind>> existingConstraints = creator.scanExistingDirectModesConstraints(baseKind);

			//For Each KeyKind constraint of the current ModeLinkKind
			List<ModeLinkKind> toInsert = new List<ModeLinkKind>();
			bool multipleEndingMode = false;
			Dictionary<KeyKind, List<Kind>> lastLevelModes = new Dictionary<KeyKind, List<Kind>>();

			foreach (KeyKind keyKind in baseKind.KeyKinds)
			{
				List<Kind> lastModes = creator.getLastModes(keyKind.KeyParentKind);
				lastLevelModes.Add(keyKind, lastModes);
				if (lastModes.Count > 1 || (lastModes.Count == 1 && !lastModes[0].Equals(keyKind.KeyParentKind)))
				{
					multipleEndingMode = true;
				}
			}

			if (!multipleEndingMode) return false;

			foreach (Dictionary<KeyKind, Kind> parentsCombination in creator.getParentLastModesCombinations(lastLevelModes))
			{
				// Combinations whose parent modes cannot be inherited together are dropped before
				// any lookup or creation.
				if (!creator.areParentsInheritanceCompliant(parentsCombination, transaction)) continue;
				ModeLinkKind matchingLinkKind = creator.getMatchingLinkKind(existingConstraints, parentsCombination);
				//If some ModeLinkKind still don't exist, creates ones
				if (matchingLinkKind == null)
				{
					toInsert.Add(creator.createModeLinkKind(baseKind, baseKind, parentsCombination));
					generated = true;
				}
			}
			return generated;
		}

		public static void RefreshCoreModeRelations(ModeLinkKind modeLinkKind)
		{
			LinkModeCreator creator = new LinkModeCreator(modeLinkKind.TypedRuleSet);
			// Relations are rebuilt only once every key of the base link has a constraint, so
			// compareModeKinds never meets a key missing from the reference.
			if (!creator.modeLinkKindIsComplete(modeLinkKind)) return;

			Dictionary<KeyKind, Kind> constraints = creator.getConstraints(modeLinkKind);
			List<Kind> modeKinds = new List<Kind>();
			List<Kind> coreKinds = new List<Kind>();
			BaseLinkKind baseKind = creator.getBaseKind(modeLinkKind);
			// This walks down from the base link and sorts the existing variants into cores (more
			// general on every key) and modes (more specific on every key).
			creator.getModesAndCoresFromConstraints(constraints, baseKind, modeKinds, coreKinds);

			// Delete all relevant ModeLink
			foreach (Kind childChainMode in modeKinds)
			{
				ModeKind childMode = (ModeKind)childChainMode;
				foreach (LinkBetweenModeAndCore link in childMode.LinksBetweenModeAndCoreBeingModeKind)
				{
					if (coreKinds.Contains(link.CoreKind))
					{
						link.Delete();
					}
				}
			}
			// Deletes all possible former links to core
			foreach (LinkBetweenModeAndCore link in modeLinkKind.LinksBetweenModeAndCoreBeingCoreKind) link.Delete();
			// Deletes all possible former links to mode
			foreach (LinkBetweenModeAndCore link in modeLinkKind.LinksBetweenModeAndCoreBeingModeKind) link.Delete();

			// Inserts new links of mode towards cores
			foreach (Kind coreKind in coreKinds)
			{
				modeLinkKind.InsertLinkBetweenModeAndCoreBeingModeKind(coreKind);
			}

			// Inserts new links of cores towards mode
			foreach (Kind modeKind in modeKinds)
			{
				ModeKind mode = (ModeKind)modeKind;
				modeLinkKind.InsertLinkBetweenModeAndCoreBeingCoreKind(mode);
			}

			// Deleting links may leave other variants without a core, so the clean-up runs again
			// at the end.
			cleanLinkModeKinds(modeLinkKind.TypedRuleSet);
		}

		
		/// <summary>
		/// Results accumulate into the passed lists; modeKinds is kept free of duplicates,
		/// coreKinds mostly so.
		/// </summary>
		void getModesAndCoresFromConstraints(Dictionary<KeyKind, Kind> referenceConstraints, LinkKind currentKind, List<Kind> modeKinds, List<Kind> coreKinds)
		{
			bool isLast = true;
			foreach (ModeLinkKind childMode in currentKind.LinksBetweenModeAndCoreBeingCoreKind.ModeKinds)
			{
				Dictionary<KeyKind, Kind> constraints = getConstraints(childMode);
				switch (compareModeKinds(constraints, referenceConstraints))
				{
					// A variant with the same constraints stands in for this one, so its parent
					// becomes the single core and the walk stops there.
					case ModeHierarchy.Equal:
						coreKinds.Add(currentKind);
						return;
					case ModeHierarchy.Mode:
						if (!modeKinds.Contains(childMode))
						{
							modeKinds.Add(childMode);
						}
						break;
					// The child is still more general, so the search goes down into its own
					// variants to find the closest cores.
					case ModeHierarchy.Core:
						isLast = false;
						getModesAndCoresFromConstraints(referenceConstraints, childMode, modeKinds, coreKinds);
						break;
					default:
						break;
				}
			}
			// Operator precedence groups this as (isLast && !contains) || (no children), so a kind
			// without children is added even if it is already in coreKinds.
			if (isLast && !coreKinds.Contains(currentKind) || currentKind.LinksBetweenModeAndCoreBeingCoreKind.Count == 0)
			{
				coreKinds.Add(currentKind);
			}
		}

		bool modeLinkKindIsComplete(ModeLinkKind modeLinkKind)
		{
			// A variant without a base link has nothing to compare its constraint count against,
			// so it counts as incomplete.
			if (modeLinkKind.BaseLinkKind == null) return false;
			return modeLinkKind.KeyKindConstraints.Count == modeLinkKind.BaseLinkKind.KeyKinds.Count;
		}

		/// <summary>
		/// Every public entry point calls this first, so variants orphaned by earlier edits are
		/// fixed before combinations are compared.
		/// </summary>
		static void cleanLinkModeKinds(TypedRuleSet.TypedRuleSet ruleSet)
		{
			foreach (ModeLinkKind modeLinkKind in ruleSet.Root.Config.ModeLinkKinds)
			{
				if (modeLinkKind.GetCoreKinds.Count == 0)
				{
					if (modeLinkKind.BaseLinkKind == null)
					{
						modeLinkKind.Delete();
					}
					else
					{
						modeLinkKind.InsertLinkBetweenModeAndCoreBeingModeKind(modeLinkKind.BaseLinkKind);
					}
				}
			}
		}

		bool areParentsInheritanceCompliant(Dictionary<KeyKind, Kind> parentsCombination, BaseTransaction transaction)
		{
			RuleSetConstraints.ConstraintsGraph graph = new RuleSetConstraints.ConstraintsGraph(RuleSet.WritableNodeSet,transaction);
			List<RuleSetConstraints.Kind> list = new List<RuleSetConstraints.Kind>();
			foreach (TypedRuleSet.Kind kind in parentsCombination.Values)
			{
				// The parents are looked up by Code in a fresh constraints graph built over the
				// writable node set inside the given transaction.
				list.Add(graph.FindKind(kind.Code));
			}
			// Every unordered pair (i, j) with j < i is tested once; a list of zero or one kind is
			// compliant without any test.
			for (int i = 1; i < list.Count; i++) //Starting at 1 is ok because 0 and 0 must be compliant
			{
				for (int j = 0; j < i; j++)
				{
					if (!graph.AreInheritanceCompliant(list[i], list[j], transaction)) return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Returns the constraint List of all the possible parent mode combinations. 
		/// This combinatory is based upon the modes compositing the core link.
		/// </summary>
		/// <param name="lastLevelModes">The last level modes of each KeyKind</param>
		List<Dictionary<KeyKind, Kind>> getParentLastModesCombinations(Dictionary<KeyKind, List<Kind>> lastLevelModes)
		{
			List<Dictionary<KeyKind, Kind>> resultList = new List<Dictionary<KeyKind, Kind>>();
			// The walk starts from one empty combination so the first cross gives one entry per
			// mode of the first key. For example, keys with 2 and 3 last modes give 2 × 3 = 6
			// combinations. A key with no last modes leaves the result empty.
			resultList.Add(new Dictionary<KeyKind, Kind>());
			// Cross the modes of all the keyKinds
			foreach (KeyKind keyKind in lastLevelModes.Keys)
			{
				resultList = crossKeyKindParentModes(keyKind, lastLevelModes[keyKind], resultList);
			}

			return resultList;
		}

		List<Dictionary<KeyKind, Kind>> crossKeyKindParentModes(KeyKind keyKind, List<Kind> lastLevelModes, List<Dictionary<KeyKind, Kind>> previousResult)
		{
			List<Dictionary<KeyKind, Kind>> resultList = new List<Dictionary<KeyKind, Kind>>();
			foreach (Dictionary<KeyKind, Kind> combination in previousResult)
			{
				foreach (Kind mode in lastLevelModes)
				{
					Dictionary<KeyKind, Kind> newCombination = new Dictionary<KeyKind, Kind>(combination);
					// Add cannot fail here, because each key is crossed only once.
					newCombination.Add(keyKind, mode);
					resultList.Add(newCombination);
				}
			}
			return resultList;
		}

		/// <summary>
		/// Returns the last level modes of the core tree. 
		/// For example, if the modes only inherit from Roots, the method will return only the Roots of core's tree. 
		/// If some inheritance exists, the method return the last level of the tree.
		/// </summary>
		/// <param name="coreKind">The coreKind from which the mode hierarchy has to be evaluated</param>
		/// <returns>A List of the last modes</returns>
		List<Kind> getLastModes(Kind coreKind)
		{
			List<Kind> endingModes = new List<Kind>();

			// This recurses down the mode tree and keeps only leaves; a mode reached through
			// several paths is listed once.
			foreach (ModeKind mode in coreKind.LinksBetweenModeAndCoreBeingCoreKind.ModeKinds)
			{
				foreach (ModeKind endingMode in getLastModes(mode))
				{
					if (!endingModes.Contains(endingMode)) endingModes.Add(endingMode);
				}
			}
			if (endingModes.Count == 0)
			{
				// A leaf counts only if it is a base kind or an implemented mode, so an
				// unimplemented leaf adds nothing, and its parent is not used in its place.
				if (coreKind is BaseKind || (coreKind is ModeKind && ((ModeKind)coreKind).Implemented))
					endingModes.Add(coreKind);
			}

			return endingModes;
		}

		/// <summary>
		/// Get the KeyKind-Kind constraints from a ModeLinkKind
		/// </summary>
		/// <param name="rsModeLinkKind">The ModeLinkKind which constraints need to be retrieved</param>
		/// <returns>A KeyKind and Kind constraints dictionary</returns>
		Dictionary<KeyKind,Kind> getConstraints(ModeLinkKind rsModeLinkKind)
		{
			Dictionary<KeyKind, Kind> constraints = new Dictionary<KeyKind, Kind>();
			foreach (KeyKindConstraint constraint in rsModeLinkKind.KeyKindConstraints)
			{
				// Add throws if a ModeLinkKind holds two constraints on the same KeyKind.
				constraints.Add(constraint.KeyKind, constraint.KeyParentKind);
			}
			return constraints;
		}

		/// <summary>
		/// Get the ModeLinkKind matching a KeyKind/Kind constraint combination from a set of existing relations
		/// </summary>
		/// <param name="existingConstraints">The ModeLinkKinds - KeyKind / Kind constraint combination list to scan</param>
		/// <param name="newLinkKindConstraints">The KeyKind - Kind constraint combination to match</param>
		ModeLinkKind getMatchingLinkKind(Dictionary<ModeLinkKind, Dictionary<KeyKind, Kind>> existingConstraints, Dictionary<KeyKind, Kind> newLinkKindConstraints)
		{
			foreach (ModeLinkKind modeLinkKind in existingConstraints.Keys)
			{
				// Matching uses Code equality, so two kinds that differ as objects but share a
				// code count as the same constraint.
				if (compare(existingConstraints[modeLinkKind], newLinkKindConstraints))
				{
					return modeLinkKind;
				}
			}
			return null;
		}
		Dictionary<ModeLinkKind, Dictionary<KeyKind, Kind>> scanExistingDirectCoresConstraints(ModeLinkKind modeLinkKind)
		{
			Dictionary<ModeLinkKind, Dictionary<KeyKind, Kind>> constraintsList = new Dictionary<ModeLinkKind, Dictionary<KeyKind, Kind>>();
			foreach (LinkBetweenModeAndCore link in modeLinkKind.LinksBetweenModeAndCoreBeingModeKind)
			{
				Kind core = link.CoreKind;
				//If we found a modeLink, stores constraints
				if (core is ModeLinkKind)
				{
					ModeLinkKind coreAsLink = core as ModeLinkKind;
					// Only cores that are themselves mode links are kept; links to the base link
					// or to other kinds are skipped.
					constraintsList.Add(coreAsLink, getConstraints(coreAsLink));
				}
			}
			return constraintsList;
		}
		Dictionary<ModeLinkKind, Dictionary<KeyKind, Kind>> scanExistingDirectModesConstraints(LinkKind coreLinkKind)
		{
			Dictionary<ModeLinkKind, Dictionary<KeyKind, Kind>> constraintsList = new Dictionary<ModeLinkKind, Dictionary<KeyKind, Kind>>();
			
			foreach (LinkBetweenModeAndCore link in coreLinkKind.LinksBetweenModeAndCoreBeingCoreKind)
			{
				// Every mode linked to a core link is assumed to be a ModeLinkKind; anything else
				// gives null here, and getConstraints fails on it.
				ModeLinkKind mode = link.ModeKind as ModeLinkKind;
				constraintsList.Add(mode, getConstraints(mode));
			}
			return constraintsList;
		}

		BaseLinkKind getBaseKind(LinkKind linkKind)
		{
			if (linkKind is BaseLinkKind)
			{
				return (BaseLinkKind)linkKind;
			}
			// Any LinkKind that is not a BaseLinkKind must be a ModeLinkKind, or this cast throws.
			return ((ModeLinkKind)linkKind).BaseLinkKind;
		}

		ModeHierarchy compareModeKinds(Dictionary<KeyKind, Kind> mode1Constraints, Dictionary<KeyKind, Kind> mode2Constraints)
		{
			ModeHierarchy modesRelation = ModeHierarchy.Equal;
			foreach ( KeyKind keyKind in mode1Constraints.Keys )
			{
				Kind k1 = mode1Constraints[keyKind];
				// The indexer throws if the reference has no constraint for this key, so both
				// dictionaries must cover the same keys.
				Kind k2 = mode2Constraints[keyKind];
				ModeHierarchy result = compareModeKinds(k1, k2);
				if ( modesRelation == ModeHierarchy.Equal )
				{
					modesRelation = result;
				}
				else if( result != ModeHierarchy.Equal && result != modesRelation)
				{
					return ModeHierarchy.NotBinded;
				}
			}
			return modesRelation;
		}

		ModeHierarchy compareModeKinds(Kind k1, Kind k2)
		{
			WritableNodeSet.Kind wk1 = RuleSet.WritableNodeSet.FindKind(k1.Code);
			WritableNodeSet.Kind wk2 = RuleSet.WritableNodeSet.FindKind(k2.Code);
			
			if (wk1.Equals(wk2)) return ModeHierarchy.Equal;
			// Mode means k1 is a specialisation of k2, and Core means the reverse; both are looked
			// up by Code in the writable node set.
			if (wk1.Is(wk2)) return ModeHierarchy.Mode;
			if (wk2.Is(wk1)) return ModeHierarchy.Core;
			return ModeHierarchy.NotBinded;
		}

		bool compare(Dictionary<KeyKind, Kind> dic1, Dictionary<KeyKind, Kind> dic2)
		{
			// With equal counts, every key of dic1 must also be in dic2, or the indexer below
			// throws.
			if (!(dic1.Count == dic2.Count)) return false;
			foreach (KeyKind keyKind in dic1.Keys)
			{
				if (dic1[keyKind].Code != dic2[keyKind].Code) return false;
			}
			return true;
		}

		ModeLinkKind createCoreLinkKind(ModeLinkKind modeLinkKind, BaseLinkKind baseLinkKind, Dictionary<KeyKind, Kind> constrainedParents)
		{
			LinkModeBaptizer namer = new LinkModeBaptizer(baseLinkKind, constrainedParents);
			// The code, name and grouping names come from the base link and the constraint
			// combination, so the same combination always gets the same code.
			ModeLinkKind coreMode = RuleSet.Root.Config.InsertModeLinkKind(namer.Code, baseLinkKind);
			coreMode.Name = namer.Name;
			coreMode.GroupingNodeCode = namer.PluralCode;
			coreMode.GroupingNodeLabel = namer.PluralName;
			// New variants are created unimplemented, so InsertModeKinds and getLastModes ignore
			// them as parents until they are implemented.
			coreMode.BreaksOnSuccessfulCombinationChecking = true;
			coreMode.Implemented = false;
			foreach (KeyKind keykind in constrainedParents.Keys)
			{
				coreMode.InsertKeyKindConstraint(keykind, constrainedParents[keykind]);
			}
			return coreMode;
		}

		/// <summary>
		/// coreLinkKind is never used here; the new variant is attached to its base link only
		/// through cleanLinkModeKinds or RefreshCoreModeRelations.
		/// </summary>
		ModeLinkKind createModeLinkKind(LinkKind coreLinkKind, BaseLinkKind baseLinkKind, Dictionary<KeyKind, Kind> constrainedParents)
		{
			LinkModeBaptizer namer = new LinkModeBaptizer(baseLinkKind, constrainedParents);
			ModeLinkKind referencingMode = RuleSet.Root.Config.InsertModeLinkKind(namer.Code, baseLinkKind);
			referencingMode.Name = namer.Name;
			referencingMode.GroupingNodeCode = namer.PluralCode;
			referencingMode.GroupingNodeLabel = namer.PluralName;
			foreach (KeyKind keykind in constrainedParents.Keys)
			{
				referencingMode.InsertKeyKindConstraint(keykind, constrainedParents[keykind]);
			}
			referencingMode.BreaksOnSuccessfulCombinationChecking = true;
			referencingMode.Implemented = false;
			return referencingMode;
		}
	}
}
