/*
 * Keeps the mode kinds derived from a base kind in step with the inheritance layers that base kind
 * applies. Refresh first computes every expected combination of tree nodes. It then rebuilds the
 * combination each existing kind stands for by walking mode-to-core links from the base kind.
 * Kinds whose combination is no longer expected are deleted, mode kinds are created for the
 * missing combinations, and finally each mode is linked to its cores. Combinations are matched by
 * value through ItokCombination, while nodes and prefixes are matched by reference.
 * RefreshModeDependingOf and refreshModeNames start from a mode prefix and reuse the same search.
 */
using System;
using System.Collections.Generic;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetInitializer;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Tools.Common;

using Kind = Norrizo.Ralvivia.TypedRuleSet.Kind;
using TreeKind = Norrizo.Ralvivia.Data.TreeKind;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
	class ServerModeItokUpdater
	{
		public ServerModeItokUpdater(TypedRuleSet.TypedRuleSet typedRuleSet, NodeSet nodeSet, BaseTransaction transaction)
		{
			this.typedRuleSet = typedRuleSet;
			this.nodeSet = nodeSet;
			// Resolved once per instance; every base kind's combination and the seed of every
			// expected combination contain this root node.
			this.itokRootNode = BaseRuleSetStructure.Get_iRootNode(nodeSet, transaction);
		}

		public void Refresh(BaseMonoParentKind dataMonoParentKind, BaseTransaction transaction)
		{
			Log.CodeDebug("Refresh modes of '" + dataMonoParentKind.Code + "'");
			List<ItokCombination> allCombinations = getCombination(dataMonoParentKind, transaction);
			// Maps the base kind and every mode kind reachable through core links to the
			// combination it currently stands for.
			Dictionary<Kind, ItokCombination> existingKinds = searchExistingCombination(dataMonoParentKind, transaction);
			// combination -> kind to delete
			List<ItokCombination> missingCombination = new List<ItokCombination>();
			List<Kind> kindToDelete = new List<Kind>();
			compareModeList(allCombinations, existingKinds, missingCombination, kindToDelete);
			// Deletion runs before insertion, but deleted kinds stay in existingKinds, so later
			// steps must skip them through IsDeleted.
			deleteObsoleteKinds(kindToDelete);
			insertModeKindNode(dataMonoParentKind, missingCombination, existingKinds, transaction);
		}

		private Data.Kind getKind(DsetaClass dsetaClass, BaseTransaction transaction)
		{
			return nodeSet.FindKind(RuleSetTools.GetCode(dsetaClass), transaction);
		}

		private List<ItokCombination> getCombination(BaseMonoParentKind baseKind, BaseTransaction transaction)
		{
			List<ItokGroup> groups = new List<ItokGroup>();
			foreach (ApplyingOfInheritance dsImplem in baseKind.ApplyingOfInheritances)
			{
				// A layer without a parent is the root layer, which a base kind may not apply
				// directly.
				if (dsImplem.InheritanceLayer.ParentInheritanceLayer == null)
				{
					throw new RuleSetProcessorException("CannotInheritFromItokRoot", baseKind.Node.Node_);
				}
				TreeKind inheritFrom = (TreeKind) getKind(dsImplem.InheritanceLayer.DsetaClass, transaction);
				ItokGroup group = new ItokGroup(inheritFrom, transaction);
				groups.Add(group);
			}
			// Expected combinations start as one root-only combination, and each group's CrossWith
			// expands the accumulated list in turn.
			List<ItokCombination> result = new List<ItokCombination>();
			ItokCombination newEmptyElement = new ItokCombination(typedRuleSet);
			newEmptyElement.Add(itokRootNode, transaction);
			result.Add(newEmptyElement);
			foreach (ItokGroup grp in groups)
			{
				result = grp.CrossWith(result, transaction);
			}
			return result;
		}

		private Dictionary<Kind, ItokCombination> searchExistingCombination(BaseKind baseKind, BaseTransaction transaction)
		{
			Dictionary<Kind, ItokCombination> result = new Dictionary<Kind, ItokCombination>();
			Dictionary<Kind, object> kindNotDone = new Dictionary<Kind, object>();
			fillSearchExistingCombination(baseKind, result, kindNotDone, transaction);
			// A kind still pending here was reached while some of its cores never were, so the
			// search fails.
			if (kindNotDone.Count != 0)
			{
				throw new Exception();
			}
			return result;
		}

		private void fillSearchExistingCombination(Kind currentKind, Dictionary<Kind, ItokCombination> result, Dictionary<Kind, object> kindNotDone, BaseTransaction transaction)
		{
			// Kinds already processed are skipped, which also stops the walk when several links
			// lead to the same mode.
			if (result.ContainsKey(currentKind))
			{
				return;
			}
			// A mode reached before all its cores is only marked pending and is processed when a
			// later core reaches it; for example, with cores A and B, reaching it from A defers it
			// and reaching it from B adds it.
			if (!isAllCoresThreaten(currentKind, result))
			{
				if (!kindNotDone.ContainsKey(currentKind))
				{
					kindNotDone.Add(currentKind, null);
				}
				return;
			}
			addKindCombination(currentKind, result, transaction);
			kindNotDone.Remove(currentKind);
			foreach (LinkBetweenModeAndCore link in currentKind.LinksBetweenModeAndCoreBeingCoreKind)
			{
				fillSearchExistingCombination(link.ModeKind, result, kindNotDone, transaction);
			}
		}

		private static bool isAllCoresThreaten(Kind currentKind, Dictionary<Kind, ItokCombination> result)
		{
			// Kinds other than ModeKind have no cores and always count as ready.
			if (currentKind is ModeKind)
			{
				foreach (LinkBetweenModeAndCore link in ((ModeKind) currentKind).LinksBetweenModeAndCoreBeingModeKind)
				{
					if (!result.ContainsKey(link.CoreKind))
					{
						return false;
					}
				}
			}
			return true;
		}

		private void addKindCombination(Kind currentKind, Dictionary<Kind, ItokCombination> result, BaseTransaction transaction)
		{
			// A base kind stands for the root-only combination, matching the seed used in
			// getCombination.
			if (currentKind is BaseKind)
			{
				ItokCombination combinaison = new ItokCombination(typedRuleSet);
				combinaison.Add(itokRootNode, transaction);
				result.Add(currentKind, combinaison);
			}
			else if (currentKind is ModeMonoParentKind)
			{
				ItokCombination combinaison = new ItokCombination(typedRuleSet);
				foreach (ModeGenesis modeImplem in ((ModeMonoParentKind) currentKind).ModeGeneses)
				{
					// Geneses without a prefix add nothing; each prefix contributes its heap
					// node's contributor, and the result is compressed before it is stored.
					if (modeImplem.ModePrefix != null)
					{
						TreeNode toAdd = (TreeNode) ((HeapNode) (Node) modeImplem.ModePrefix.Node).GetContributor(transaction);
						combinaison.Add(toAdd, transaction);
					}
				}
				result.Add(currentKind, combinaison.Compress(transaction));
			}
			else
			{
				// Any other kind type makes the search fail.
				throw new Exception();
			}
		}

		private void compareModeList(List<ItokCombination> allCombinations, Dictionary<Kind, ItokCombination> existingKinds, List<ItokCombination> missingCombination, List<Kind> kindToDelete)
		{
			// Matching is by value in both directions: expected combinations absent from the
			// existing ones are created, existing kinds whose combination is no longer expected
			// are deleted, and matches on both sides are left unchanged.
			foreach (ItokCombination combination in allCombinations)
			{
				if (!ItokGroup.IsContaining(existingKinds.Values, combination))
				{
					missingCombination.Add(combination);
				}
			}
			foreach (Kind existingKind in existingKinds.Keys)
			{
				ItokCombination combination = existingKinds[existingKind];
				if (!ItokGroup.IsContaining(allCombinations, combination))
				{
					kindToDelete.Add(existingKind);
				}
			}
		}

		private static void deleteObsoleteKinds(List<Kind> kindToDelete)
		{
			foreach (Kind d in kindToDelete)
			{
				d.Delete();
			}
		}

		private void insertModeKindNode(BaseMonoParentKind baseKind, List<ItokCombination> missingCombination, Dictionary<Kind, ItokCombination> existingKinds, BaseTransaction transaction)
		{
			foreach (ItokCombination combination in missingCombination)
			{
				// Each new kind is added to existingKinds so that the core lookup below finds it
				// by its combination.
				ModeKind modeKind = newModeKind(baseKind, combination.ComputeCode(baseKind, transaction));
				modeKind.Name = combination.ComputeName(baseKind, transaction);
				modeKind.GroupingNodeCode = combination.ComputeGroupingNodeCode(baseKind, transaction);
				modeKind.GroupingNodeLabel = combination.ComputeGroupingNodeLabel(baseKind, transaction);
				insertInheritanceDimension((ModeMonoParentKind) modeKind, baseKind, combination, transaction);
				existingKinds.Add(modeKind, combination);
			}
			// Links are refreshed for old and new kinds alike, walking from the base kind.
			Dictionary<Kind, List<Kind>> kindToCore_Mode = computeModeKinds(existingKinds, transaction);
			refreshCoreNodes(baseKind, kindToCore_Mode, new List<Kind>());
		}


		private ModeKind newModeKind(Kind baseKind, string code)
		{
			// node name can't be duplicated
			while (typedRuleSet.Root.Config.InheritanceLayer(code) != null)
			{
				// Logged for every clash; one underscore is appended per try, so a taken code C
				// becomes C_, then C__ if that is taken too.
				Log.CodeError("Core/Mode computation error for kind '" + code + "'");
				code = code + "_";
			}
			// The mode kind's type follows the base kind's type; heap kinds cannot have modes, and
			// any unhandled only kind or kind type throws.
			if (baseKind is BaseTreeKind)
			{
				return typedRuleSet.Root.Config.InsertModeTreeKind(code, null, (BaseTreeKind) baseKind);
			}
			if (baseKind is BaseOnlyKind)
			{
				if (baseKind is OptionalOnlyKind)
				{
					return typedRuleSet.Root.Config.InsertModeOptionalOnlyKind(code, null, (BaseOnlyKind) baseKind);
				}
				if (baseKind is MandatoryOnlyKind)
				{
					return typedRuleSet.Root.Config.InsertModeMandatoryOnlyKind(code, null, (BaseOnlyKind) baseKind);
				}
				throw new NotImplementedException();
			}
			if (baseKind is BaseLinkKind)
			{
				return typedRuleSet.Root.Config.InsertModeLinkKind(code, (BaseLinkKind) baseKind);
			}
			if (baseKind is BaseHeapKind)
			{
				throw new RuleSetProcessorException("HeapKindCannotInherit", baseKind.Node.Node_);
			}
			throw new Exception();
		}

		private void insertInheritanceDimension(ModeMonoParentKind newModeKind, BaseMonoParentKind rsBaseKind, ItokCombination itokCombination, BaseTransaction transaction)
		{
			foreach (Node combNode in itokCombination)
			{
				Node itokNode = combNode;
				// Walks from each node of the combination up its parents and stops before the
				// root, so ancestors contribute geneses as well as the node itself.
				for (; !ItokCombination.IsRoot(itokNode, transaction); itokNode = ItokCombination.GetParent(itokNode, transaction))
				{
					InheritanceLayer treeLayer = typedRuleSet.Root.Config.InheritanceLayer(itokNode.GetKind(transaction).GetCode(transaction));
					// Only ancestors whose kind code names a layer this base kind applies get a
					// genesis, and each application gets at most one.
					if (treeLayer != null)
					{
						ApplyingOfInheritance implem = rsBaseKind.ApplyingOfInheritance(treeLayer);
						if (implem != null)
						{
							if (newModeKind.ModeGenesis(implem) == null)
							{
								// findItokHeap returns null when no prefix's contributor is this
								// node.
								newModeKind.InsertModeGenesis(implem, findItokHeap(itokNode, transaction));
							}
						}
					}
				}
			}
		}

		private ModePrefix findItokHeap(Node itokNode, BaseTransaction transaction)
		{
			foreach (ModePrefix modePrefix in typedRuleSet.GetAllModePrefixes())
			{
				// Compared by reference after the cast to object, so only the very same node
				// instance matches.
				if ((object) ((HeapNode) (object) modePrefix.Node.Node_).GetContributor(transaction) == itokNode)
				{
					return modePrefix;
				}
			}
			return null;
		}

		private Kind getCorrespondingKind(Dictionary<Kind, ItokCombination> existingKinds, ItokCombination value)
		{
			foreach (Kind kind in existingKinds.Keys)
			{
				// Value match where the first kind found wins; kinds deleted earlier in Refresh
				// are still candidates.
				if (value.IsEquals(existingKinds[kind]))
				{
					return kind;
				}
			}
			throw new Exception();
		}

		private Dictionary<Kind, List<Kind>> computeModeKinds(Dictionary<Kind, ItokCombination> kindToCombination, BaseTransaction transaction)
		{
			Dictionary<Kind, List<Kind>> result = new Dictionary<Kind, List<Kind>>();
			// Inverts the mode-to-core relation: a mode X whose GetModes yields the combinations
			// of the base kind and of mode Y is listed under both of them.
			foreach (Kind kind in kindToCombination.Keys)
			{
				if (kind is ModeKind)
				{
					ItokCombination combination = kindToCombination[kind];
					foreach (ItokCombination modeCombination in combination.GetModes(transaction))
					{
						Kind core = getCorrespondingKind(kindToCombination, modeCombination);
						if (!result.ContainsKey(core))
						{
							result.Add(core, new List<Kind>());
						}
						result[core].Add(kind);
					}
				}
			}
			return result;
		}

		private void refreshCoreNodes(Kind current, Dictionary<Kind, List<Kind>> kindToModes, List<Kind> visitedKind)
		{
			// Depth-first walk from the base kind over core-to-mode lists; the visited list
			// ensures each kind is handled once.
			if (visitedKind.Contains(current))
			{
				return;
			}
			if (!kindToModes.ContainsKey(current))
			{
				visitedKind.Add(current);
				return;
			}
			List<Kind> @group = kindToModes[current];
			visitedKind.Add(current);
			// A deleted core gets no links, and its modes are not walked from it.
			if (current.Node.IsDeleted)
			{
				return;
			}
			foreach (ModeKind mode in @group)
			{
				// Links are added only for live modes that lack one to this core, so reruns add no
				// duplicates.
				if (!mode.Node.IsDeleted && mode.LinkBetweenModeAndCoreBeingModeKind(current) == null)
				{
					mode.InsertLinkBetweenModeAndCoreBeingModeKind(current);
				}
			}
			// Each mode is then treated as a core for the modes built on it.
			foreach (Kind key in @group)
			{
				refreshCoreNodes(key, kindToModes, visitedKind);
			}
		}


		private ModePrefix getItok(ItokCombination c, BaseTransaction transaction)
		{
			// Returns null unless the combination holds exactly one node; a single node with no
			// matching prefix throws.
			Node o = c.GetItokIfThereIsOnlyOne();
			if (o == null)
			{
				return null;
			}
			foreach (ModePrefix ip in typedRuleSet.GetAllModePrefixes())
			{
				if ((object) ((HeapNode) (Node) ip.Node).GetContributor(transaction) == o)
				{
					return ip;
				}
			}
			throw new System.Exception("InheritanceTreeLayer for " + o.ToString(transaction) + " not found.");
		}

		public void RefreshModeDependingOf(ModePrefix itok, BaseTransaction transaction)
		{
			// Every base kind found is refreshed in full, one after another.
			List<BaseMonoParentKind> impactedEntity = getImpactedBaseKind(itok, transaction);
			foreach (BaseMonoParentKind baseTreeKind in impactedEntity)
			{
				Refresh(baseTreeKind, transaction);
			}
		}

		private List<BaseMonoParentKind> getImpactedBaseKind(ModePrefix itok, BaseTransaction transaction)
		{
			List<BaseMonoParentKind> result = new List<BaseMonoParentKind>();

			// The layer is found by the code of the kind of the prefix's contributor node; with no
			// such layer the list stays empty.
			InheritanceLayer inheritanceLayerImpacted = typedRuleSet.Root.Config.InheritanceLayer(((HeapNode) (Node) itok.Node).GetContributor(transaction).GetKind(transaction).GetCode(transaction));
			if (inheritanceLayerImpacted != null)
			{
				InheritanceLayer currentInheritanceLayerImpacted;
				// Walks upward from the layer itself and stops before the root layer, whose parent
				// is null, so root applications are not collected here.
				for (currentInheritanceLayerImpacted = inheritanceLayerImpacted; currentInheritanceLayerImpacted.ParentInheritanceLayer != null; currentInheritanceLayerImpacted = currentInheritanceLayerImpacted.ParentInheritanceLayer)
				{
					foreach (ApplyingOfInheritance implem in currentInheritanceLayerImpacted.ApplyingOfInheritances)
					{
						if (!result.Contains(implem.BaseMonoParentKind))
						{
							result.Add(implem.BaseMonoParentKind);
						}
					}
				}
				// Then adds the applications of the layer itself and of every descendant layer;
				// the Contains checks keep each base kind once.
				getImpactedBaseKind_Recursion(result, inheritanceLayerImpacted);
			}
			return result;
		}

		private void getImpactedBaseKind_Recursion(List<BaseMonoParentKind> returned, InheritanceLayer current)
		{
			foreach (ApplyingOfInheritance implem in current.ApplyingOfInheritances)
			{
				if (!returned.Contains(implem.BaseMonoParentKind))
				{
					returned.Add(implem.BaseMonoParentKind);
				}
			}
			foreach (InheritanceLayer layer in current.ChildrenInheritanceLayers)
			{
				getImpactedBaseKind_Recursion(returned, layer);
			}
		}

		private static BaseKind getBaseKind(Kind kind)
		{
			// A mode is resolved through its first core link only, recursively; a mode with no
			// links or any other kind type gives null.
			if (kind is BaseKind)
			{
				return (BaseKind) kind;
			}
			if (kind is ModeKind)
			{
				foreach (LinkBetweenModeAndCore link in ((ModeKind) kind).LinksBetweenModeAndCoreBeingModeKind)
				{
					return getBaseKind(link.CoreKind);
				}
			}
			return null;
		}

		public void refreshModeNames(ModePrefix modePrefix, BaseTransaction transaction)
		{
			// Each mode kind built from this prefix gets a recomputed code, a default name and a
			// pluralized grouping label, while its grouping code is left unchanged.
			foreach (ModeMonoParentKind currentIAM in modePrefix.ModeGeneses.ModeMonoParentKinds)
			{
				ItokCombination existingCombination = getExistingItokCombination(currentIAM, transaction);
				string newCode = existingCombination.ComputeCode((BaseMonoParentKind) currentIAM.GetBaseKind, transaction);
				currentIAM.Code = newCode;
				currentIAM.Name = typedRuleSet.WritableNodeSet.DefaultName((WritableNodeSet.TreeNode) (object) currentIAM.Node, transaction);
				currentIAM.GroupingNodeLabel = StringTools.DefaultPlural(currentIAM.Name);
			}
		}

		private ItokCombination getExistingItokCombination(ModeKind modeKind, BaseTransaction transaction)
		{
			// Rebuilds the whole map from the base kind on each call; the indexer throws if the
			// mode kind is not reachable from it.
			IDictionary<Kind, ItokCombination> allKind = searchExistingCombination(modeKind.GetBaseKind, transaction);
			return allKind[modeKind];
		}

		private readonly TypedRuleSet.TypedRuleSet typedRuleSet;
		private readonly NodeSet nodeSet;
		private readonly OnlyNode itokRootNode;
	}
}
