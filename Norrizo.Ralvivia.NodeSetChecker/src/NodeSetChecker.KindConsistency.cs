/*
 * Compares each kind of the loaded structure with the nodes that describe it in the node set, and
 * posts every mismatch through sendProgressionInformations at Warning or Detail level. Each check
 * returns true only when it found nothing. checkKindConsistency calls the attribute, inheritance,
 * property and per-type checks in turn, keeping one flag that stays set once any of them fails, so
 * an early mismatch does not stop later checks from reporting. Every lookup resolves meta-kinds by
 * code through this.nodeSet.FindKind and runs under the shared transaction field.
 */
using System;
using System.Collections.Generic;

using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.NodeSetChecker {
	public partial class NodeSetChecker {
		#region Private methods

		/// <summary>
		/// Returns false when the layer's key code differs from the fixed InheritanceLayerKeyCode,
		/// after posting a Warning with the layer's code, its actual key code and the expected one;
		/// otherwise returns true.
		/// </summary>
		private bool checkInheritanceLayerConsistency(TreeNode inheritanceLayerNode, TreeKind inheritanceLayer) {
			bool inconsistencyFound = false;

			TreeKind propertyKind = (TreeKind)this.nodeSet.FindKind("Property", transaction);
			LinkKind propertyGroupKind = (LinkKind)this.nodeSet.FindKind("PropertyGroup", transaction);
			TreeKind stateKind = (TreeKind)this.nodeSet.FindKind("State", transaction);

			if (inheritanceLayer.GetKey(transaction).GetCode(transaction) != NodeSetChecker.InheritanceLayerKeyCode) {
				this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerInheritanceLayerBadKeyCode, inheritanceLayer.GetCode(transaction), inheritanceLayer.GetKey(transaction).GetCode(transaction), NodeSetChecker.InheritanceLayerKeyCode));
				inconsistencyFound = true;
			}

			return !inconsistencyFound;
		}

		/// <summary>
		/// Checks that every ancestor of an inheritance layer reached through a mode genesis under
		/// modeKindNode also has its own mode genesis; each ancestor without one gets a Warning and
		/// makes the result false.
		/// </summary>
		private bool checkModeGenesisIntegrity(TreeNode modeKindNode) {
			bool inconsistencyFound = false;

			LinkKind modeGenesisLink = (LinkKind)this.nodeSet.FindKind("ModeGenesis", transaction);
			HeapKind modePrefixHeap = (HeapKind)this.nodeSet.FindKind("ModePrefix", transaction);
			TreeKind monoParentKind = (TreeKind)this.nodeSet.FindKind("ModeMonoParentKind", transaction);
			TreeKind baseParentKind = (TreeKind)this.nodeSet.FindKind("BaseMonoParentKind", transaction);
			LinkKind forceLink = (LinkKind)this.nodeSet.FindKind("ApplyingOfInheritance", transaction);
			TreeKind inheritanceLayerKind = (TreeKind)this.nodeSet.FindKind("InheritanceLayer", transaction);

			// These keys lead from the mode kind node to its ModeGenesis links, from a genesis to
			// its ApplyingOfInheritance link, and from that link to the inheritance layer it
			// points at.
			KeyKind modeGenesisMonoParentKey = modeGenesisLink.KeyKinds[monoParentKind, "", transaction];
			KeyKind forceLinkInheritanceLayerKey = modeGenesisLink.KeyKinds[forceLink, "", transaction];
			KeyKind inheritanceLayerPointingKey = forceLink.KeyKinds[inheritanceLayerKind, "", transaction];

			State modeGenesisHeapContributorState = modeGenesisLink.States[modePrefixHeap, "", transaction];
			// The self state "Parent" on InheritanceLayer gives each layer's parent layer, which
			// the walk below follows upward.
			State inheritanceLayerSelfParent = inheritanceLayerKind.States[inheritanceLayerKind, "Parent", transaction];
			State parentSecretState = monoParentKind.States[baseParentKind, "", transaction];

			ContributorList prefixableMonoParentKinds = modePrefixHeap.GetContributorKinds(transaction);
			// needPrefixModeGeneses holds ancestor layers seen so far without a genesis, and
			// alreadyPrefixedInheritanceLayers holds layers that have one. A layer moves out of
			// the first list when its own genesis turns up later, so the order of the genesis
			// children does not change what is finally reported.
			List<TreeNode> needPrefixModeGeneses = new List<TreeNode>();
			List<TreeNode> alreadyPrefixedInheritanceLayers = new List<TreeNode>();

			TreeNode secretBaseKindNode = (TreeNode)modeKindNode.GetNode(parentSecretState, transaction);

			foreach (LinkNode modeGenesis in modeKindNode.Children(modeGenesisMonoParentKey, transaction)) {
				HeapNode heapContributor = (HeapNode)modeGenesis.GetNode(modeGenesisHeapContributorState, transaction);
				TreeNode modePrefixNode = (TreeNode)heapContributor.GetContributor(transaction);
				LinkNode forceLinkNode = (LinkNode)modeGenesis.GetNode(forceLinkInheritanceLayerKey, transaction);
				TreeNode inheritanceLayerNode = (TreeNode)forceLinkNode.GetNode(inheritanceLayerPointingKey, transaction);
				alreadyPrefixedInheritanceLayers.Add(inheritanceLayerNode);
				needPrefixModeGeneses.Remove(inheritanceLayerNode);

				TreeNode nodeToChange = (TreeNode)inheritanceLayerNode.GetNode(inheritanceLayerSelfParent, transaction);
				// The walk stops at a null parent, at the layer keyed iRoot, or at any layer
				// already in either list, because everything above such a layer was handled when
				// it was added. Example: A under B under C under iRoot, with geneses for A and C.
				// A adds B and C. C's genesis then removes C, and its walk ends at iRoot at once,
				// so only B is reported.
				while (nodeToChange != null &&
						nodeToChange.GetKey(transaction).ToString() != "iRoot" &&
						!alreadyPrefixedInheritanceLayers.Contains(nodeToChange) &&
						!needPrefixModeGeneses.Contains(nodeToChange)) {

					needPrefixModeGeneses.Add(nodeToChange);
					nodeToChange = (TreeNode)nodeToChange.GetNode(inheritanceLayerSelfParent, transaction);
				}
			}

			// Each layer still listed is an ancestor with no genesis of its own. Each gets one
			// Warning naming the mode kind key and the layer key.
			foreach (TreeNode inconsistentNode in needPrefixModeGeneses) {
				this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerModeGenesisNodeMissing, modeKindNode.GetKey(transaction).ToString(), inconsistentNode.GetKey(transaction).ToString()));
				inconsistencyFound = true;
			}

			return !inconsistencyFound;
		}

		/// <summary>
		/// Returns true only if the kind's node agrees with the kind on its meta-type, base/mode
		/// classification, attributes, mode and core kinds, own properties and lazy loading, and if
		/// the per-type checks for that kind pass.
		/// </summary>
		private bool checkKindConsistency(Kind kind, TreeNode kindNode) {
			bool inconsistencyFound = false;

			TreeKind propertyKind = (TreeKind)this.nodeSet.FindKind("Property", transaction);
			LinkKind propertyGroupKind = (LinkKind)this.nodeSet.FindKind("PropertyGroup", transaction);
			TreeKind stateKind = (TreeKind)this.nodeSet.FindKind("State", transaction);

			// Each clause is an implication written as !A || B. If the node's kind derives from
			// the TreeKind, LinkKind, OnlyKind or HeapKind meta-kind, the structure kind must be
			// the matching C# type. A node deriving from none of them passes.
			if (!(
				(!kindNode.GetKind(transaction).Is(this.nodeSet.FindKind("TreeKind", transaction), transaction) || kind is TreeKind) &&
				(!kindNode.GetKind(transaction).Is(this.nodeSet.FindKind("LinkKind", transaction), transaction) || kind is LinkKind) &&
				(!kindNode.GetKind(transaction).Is(this.nodeSet.FindKind("OnlyKind", transaction), transaction) || kind is OnlyKind) &&
				(!kindNode.GetKind(transaction).Is(this.nodeSet.FindKind("HeapKind", transaction), transaction) || kind is HeapKind))) {

				this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerKindTypesDifferentsInNodesAndStructure, kind.GetCode(transaction)));
				inconsistencyFound = true;
			}

			// These are implications too: a node kind code starting with "Base" requires
			// IsBaseKind, and one starting with "Mode" requires it to be false. Codes with neither
			// prefix pass.
			bool baseAndModeKindCoherence = ((!kindNode.GetKind(transaction).GetCode(transaction).StartsWith("Base") || kind.IsBaseKind) && (!kindNode.GetKind(transaction).GetCode(transaction).StartsWith("Mode") || !kind.IsBaseKind));
			if (!baseAndModeKindCoherence) {
				this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerKindBaseModeDifferentsInNodesAndStructure, kind.GetCode(transaction)));
				baseAndModeKindCoherence = false;
				inconsistencyFound = true;
			}

			bool inheritanceCoherence = true;
			// Mode and core kinds are compared only when the base/mode classification agrees;
			// otherwise only the classification message is posted. Attributes are checked in every
			// case.
			if (baseAndModeKindCoherence) {
				inheritanceCoherence = this.checkInheritanceConsistency(kind, kindNode);
				if (!inheritanceCoherence) {
					inconsistencyFound = true;
				}
			}
			
			bool kindAttributesCoherence = this.checkKindAttributesConsistency(kind, kindNode);
			if (!kindAttributesCoherence) {
				inconsistencyFound = true;
			}

			// Structure ok process
			List<TreeNode> propertiesNodeList = new List<TreeNode>();

			// The first child reached through the PropertyGroup link's first key kind is taken as
			// the property group. The cast requires Children to return a List<Node>, and indexing
			// requires at least one such child, or the call throws.
			LinkNode properties = (LinkNode)((List<Node>)kindNode.Children(propertyGroupKind.KeyKinds[0, transaction], transaction))[0];
			foreach (Property property in kind.GetProperties(transaction)) {
				// A property declared on another kind is left to that kind's own check, and no
				// node is recorded for it here.
				if (property.Kind != kind) {// Don't do inheritance control
					continue;
				}

				TreeNode propertyNode = null;
				// A state cannot be found by code alone. A node matches only when its kind derives
				// from State, its Version field equals the state's version, and its StateParent
				// state points at a Kind node whose key is the code of the state's target kind.
				// The first match wins.
				if (property is State) {
					//! for old code coherency, search Version integrity
					foreach (TreeNode parent in properties.Children(propertyKind.GetParentRelation(transaction), transaction)) {
						if (parent.GetKind(transaction).Is(this.nodeSet.FindKind("State", transaction), transaction)
							&& (
								((string)parent.GetValue(stateKind.Fields["Version", transaction], transaction) == ((State)property).GetVersion(transaction))
								&& ((string)((TreeNode)parent.GetNode(stateKind.States[this.nodeSet.FindKind("Kind", transaction), "StateParent", transaction], transaction)).GetKey(transaction) == ((State)property).GetStateKind(transaction).GetCode(transaction)))) {

							propertyNode = parent;
							break;
						}
					}
				} else {
					// Other properties are looked up directly by code under the property parent
					// relation; an absent one leaves propertyNode null.
					propertyNode = properties.Child(propertyKind.GetParentRelation(transaction), property.GetCode(transaction), transaction);
				}

				// A missing node is reported at Detail level and the property is skipped, so
				// checkPropertyConsistency never receives a null node.
				if (propertyNode == null) {
					this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerPropertyExistsInStructureButNotAsNode, kind.GetCode(transaction) + "." + property.GetCode(transaction)));
					inconsistencyFound = true;
					continue;
				}

				if (!this.checkPropertyConsistency(kind, propertyNode, property)) {
					inconsistencyFound = true;
				}

				// Recorded nodes are the ones the reverse pass below treats as accounted for.
				propertiesNodeList.Add(propertyNode);
			}

			// In the reverse pass, any property node under the group that matched none of this
			// kind's own properties is reported as a Warning. Nodes whose kind derives from
			// GetterExpression are exempt.
			foreach (TreeNode listedNode in properties.Children(propertyKind.GetParentRelation(transaction), transaction)) {
				if (propertiesNodeList.Contains(listedNode) || listedNode.GetKind(transaction).Is(this.nodeSet.FindKind("GetterExpression", transaction), transaction)) {
					continue;
				}

				this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerPropertyExistsAsNodeButNotInStructure, kind.GetCode(transaction) + "." + listedNode.GetKey(transaction)));
				inconsistencyFound = true;
			}

			// This check itself returns true for mode kinds, so it is called whatever the kind is.
			if (!this.checkKindLazyLoadingInheritanceConsistency(kind)) {
				inconsistencyFound = true;
			}

			// The link, heap, tree and mono-parenthood checks run only for base kinds, and tree
			// and Only kinds both go through the mono-parenthood check. The OnlyKind check below
			// also runs for mode kinds.
			if (kind is LinkKind && kind.IsBaseKind) {
				if (!this.checkLinkKindConsistency((LinkKind)kind, kindNode)) {
					inconsistencyFound = true;
				}
			}

			if (kind is HeapKind && kind.IsBaseKind) {
				if (!this.checkHeapKindConsistency((HeapKind)kind, kindNode)) {
					inconsistencyFound = true;
				}
			}

			if ((kind is TreeKind) && kind.IsBaseKind) {
				if (!this.checkTreeKindConsistency((TreeKind)kind, kindNode)) {
					inconsistencyFound = true;
				}
			}

			if ((kind is TreeKind || kind is OnlyKind) && kind.IsBaseKind) {
				if (!this.checkMonoParenthoodConsistency(kind, kindNode)) {
					inconsistencyFound = true;
				}
			}

			if (kind is OnlyKind) {
				if (!this.checkOnlyKindConsistency((OnlyKind)kind, kindNode)) {
					inconsistencyFound = true;
				}
			}

			return !inconsistencyFound;
		}

		/// <summary>
		/// Matches the kind's mode kinds and core kinds against the mode and core nodes under
		/// kindNode, in both directions, by comparing node keys with kind codes as strings. Each
		/// unmatched item gets its own Detail message. A mode kind whose node carries a different
		/// key is therefore reported twice, unless that key matches another kind in
		/// GetAllModeKinds.
		/// </summary>
		private bool checkInheritanceConsistency(Kind kind, TreeNode kindNode) {
			bool inconsistencyFound = false;

			LinkKind linkBetweenModeAndCoreKind = (LinkKind)this.nodeSet.FindKind("LinkBetweenModeAndCore", transaction);
			TreeKind baseKindKind = (TreeKind)this.nodeSet.FindKind("BaseKind", transaction);
			TreeKind modeKindKind = (TreeKind)this.nodeSet.FindKind("ModeKind", transaction);
			Field modeKindImplemented = modeKindKind.Fields["Implemented", transaction];

			foreach (Kind modeKind in kind.GetModeKinds(transaction)) {
				bool modeKindCoherence = false;
				// getModeKindNodes is called again for each mode kind, so the work grows with the
				// product of the two counts.
				foreach (TreeNode modeKindNode in this.getModeKindNodes(kindNode)) {
					if ((string)modeKindNode.GetKey(transaction) == modeKind.GetCode(transaction)) {
						modeKindCoherence = true;
						break;
					}
				}

				if (!modeKindCoherence) {
					this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerKindModeExistsInStructureButNotAsNode, kind.GetCode(transaction), modeKind.GetCode(transaction)));
					inconsistencyFound = true;
				}
			}

			foreach (TreeNode modeKindNode in this.getModeKindNodes(kindNode)) {
				bool modeKindCoherence = false;
				// The reverse direction accepts a match anywhere in GetAllModeKinds, while the
				// forward direction requires nodes only for GetModeKinds. A node for a kind that
				// is in the wider set but not in GetModeKinds passes here.
				foreach (Kind modeKind in kind.GetAllModeKinds(transaction)) {
					if ((string)modeKindNode.GetKey(transaction) == modeKind.GetCode(transaction)) {
						modeKindCoherence = true;
						break;
					}
				}

				if (!modeKindCoherence) {
					this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerKindModeExistsAsNodeButNotInStructure, kind.GetCode(transaction), modeKindNode.GetKey(transaction)));
					inconsistencyFound = true;
				}
			}


			// Core kinds use GetCoreKinds in both directions, so the two core passes mirror each
			// other exactly.
			foreach (Kind coreKind in kind.GetCoreKinds(transaction)) {
				bool coreKindCoherence = false;
				foreach (TreeNode couplingKindNode in this.getCoreKindNodes(kindNode)) {
					if ((string)couplingKindNode.GetKey(transaction) == coreKind.GetCode(transaction)) {
						coreKindCoherence = true;
						break;
					}
				}

				if (!coreKindCoherence) {
					this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerKindCoreExistsInStructureButNotAsNode, kind.GetCode(transaction), coreKind.GetCode(transaction)));
					inconsistencyFound = true;
				}
			}

			foreach (TreeNode couplingKindNode in this.getCoreKindNodes(kindNode)) {
				bool coreKindCoherence = false;
				foreach (Kind coreKind in kind.GetCoreKinds(transaction)) {
					if ((string)couplingKindNode.GetKey(transaction) == coreKind.GetCode(transaction)) {
						coreKindCoherence = true;
						break;
					}
				}

				if (!coreKindCoherence) {
					this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Detail, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerKindCoreExistsAsNodeButNotInStructure, kind.GetCode(transaction), couplingKindNode.GetKey(transaction)));
					inconsistencyFound = true;
				}
			}

			return !inconsistencyFound;
		}

		/// <summary>
		/// Compares the kind's scalar attributes with the fields of its Kind node:
		/// AreTypedConstantsGenerated, IsReferenceData, the plural against GroupingNodeCode, the
		/// description, and lazy loading for base kinds. Each mismatch posts a Warning showing both
		/// values.
		/// </summary>
		private bool checkKindAttributesConsistency(Kind kind, TreeNode kindNode) {
			bool inconsistencyFound = false;

			TreeKind kindKind = (TreeKind)this.nodeSet.FindKind("Kind", transaction);
			TreeKind baseKindKind = (TreeKind)this.nodeSet.FindKind("BaseKind", transaction);
			if (kind.GetAreTypedConstantsGenerated(transaction) != (bool)kindNode.GetValue(kindKind.Fields["AreTypedConstantsGenerated", transaction], transaction)) {
				this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerKindAreTypedConstantsGeneratedValueDifferentsInNodesAndStructure, kind.GetCode(transaction), kind.GetAreTypedConstantsGenerated(transaction), (bool)kindNode.GetValue(kindKind.Fields["AreTypedConstantsGenerated", transaction], transaction)));
				inconsistencyFound = true;
			}

			// An ArgumentException from this block is reported as a missing IsReferenceData
			// attribute but does not set inconsistencyFound, so on its own it never makes the
			// method return false.
			try {
				if (kind.GetIsReferenceData(transaction) != (bool)kindNode.GetValue(kindKind.Fields["IsReferenceData", transaction], transaction)) {
					this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerKindIsReferenceDataValueDifferentsInNodesAndStructure, kind.GetCode(transaction), kind.GetIsReferenceData(transaction), (bool)kindNode.GetValue(kindKind.Fields["IsReferenceData", transaction], transaction)));
					inconsistencyFound = true;
				}
			} catch (ArgumentException) {
				this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerKindIsReferenceDataDoesNotExist, kind.GetCode(transaction)));
			}

			// There is no null coalescing here, so a null plural against an empty GroupingNodeCode
			// counts as a mismatch.
			if (kind.GetPlural(transaction) != (string)kindNode.GetValue(kindKind.Fields["GroupingNodeCode", transaction], transaction)) {
				this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerKindPluralGroupingNodeCodeValueDifferentsInNodesAndStructure, kind.GetCode(transaction), kind.GetPlural(transaction), (string)kindNode.GetValue(kindKind.Fields["GroupingNodeCode", transaction], transaction)));
				inconsistencyFound = true;
			}

			// Null on either side is coalesced to "", so a null description and an empty one count
			// as equal; other values use ordinal string equality.
			if ((kind.GetDescription(transaction) ?? "") != ((string)kindNode.GetValue(kindKind.Fields["Description", transaction], transaction) ?? "")) {
				this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerKindDescriptionValueDifferentsInNodesAndStructure, kind.GetCode(transaction), kind.GetDescription(transaction), (string)kindNode.GetValue(kindKind.Fields["Description", transaction], transaction)));
				inconsistencyFound = true;
			}

			if (kind.IsBaseKind) {
				TreeKind lazyLoadingKind = (TreeKind)this.nodeSet.FindKind("LazyLoading", transaction);
				State lazyLoadingState = baseKindKind.States[lazyLoadingKind, "", transaction];

				// The base kind's LazyLoading state points at a LazyLoading node, whose key is
				// parsed as the status name.
				String lazyLoadingValue = (string)((TreeNode)kindNode.GetNode(lazyLoadingState, transaction)).GetKey(transaction);
				try {
					// Enum.Parse is case-sensitive and also accepts numeric strings. An unknown
					// name or a null key throws and lands in the catch, which flags the kind with
					// the Unhandled message instead of the plain mismatch.
					LazyLoadingStatus lazyLoadingStatus = (LazyLoadingStatus)Enum.Parse(typeof(LazyLoadingStatus), lazyLoadingValue);
					if (lazyLoadingStatus != kind.GetLazyLoading(transaction)) {
						this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerKindLazyLoadingValueDifferentsInNodesAndStructure, kind.GetCode(transaction), kind.GetLazyLoading(transaction), lazyLoadingValue));
						inconsistencyFound = true;
					}
				} catch (Exception) {
					this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerKindLazyLoadingValueDifferentsInNodesAndStructureUnhandled, kind.GetCode(transaction), kind.GetLazyLoading(transaction), lazyLoadingValue));
					inconsistencyFound = true;
				}
			}

			return !inconsistencyFound;
		}

		/// <summary>
		/// Scans the LazyLoading nodes under the root and warns about each key that does not parse
		/// as a LazyLoadingStatus. The parsed value is discarded and nothing is returned, so these
		/// warnings never change any check's result.
		/// </summary>
		private void checkLazyLoadingBadValues() {
			TreeKind kindKind = (TreeKind)this.nodeSet.FindKind("Kind", transaction);
			TreeKind lazyLoadingKind = (TreeKind)this.nodeSet.FindKind("LazyLoading", transaction);

			foreach (TreeNode lazyLoadingNode in this.nodeSet.Root.Children(lazyLoadingKind.GetParentRelation(transaction), transaction)) {
				try {
					LazyLoadingStatus lazyLoadingStatus = (LazyLoadingStatus)Enum.Parse(typeof(LazyLoadingStatus), (string)lazyLoadingNode.GetKey(transaction));
				} catch (Exception) {
					this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerCheckLazyLoadingOldNode, (string)lazyLoadingNode.GetKey(transaction)));
				}
			}
		}

		/// <summary>
		/// A base kind other than "Role" must share its lazy-loading status with every kind in
		/// GetAllModeKinds, and each differing mode kind gets its own Warning. Mode kinds and Role
		/// always pass.
		/// </summary>
		private bool checkKindLazyLoadingInheritanceConsistency(Kind kind) {
			bool inconsistencyFound;
			
			if (!kind.IsBaseKind) return true;
			if (kind.GetCode(transaction) == "Role") return true;

			inconsistencyFound = false;
			foreach (Kind modeKind in kind.GetAllModeKinds(transaction)) {
				if (kind.GetLazyLoading(transaction) != modeKind.GetLazyLoading(transaction)) {
					this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CheckerKindLazyLoadingInheritanceInconsistency, kind.GetCode(transaction), kind.GetLazyLoading(transaction), modeKind.GetCode(transaction), modeKind.GetLazyLoading(transaction)));
					inconsistencyFound = true;
				}
			}

			return !inconsistencyFound;
		}

		#endregion

	}
}
