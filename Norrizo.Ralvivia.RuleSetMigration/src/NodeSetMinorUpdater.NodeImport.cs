/*
 * Copies nodes from a source node set into a target node set while a minor ruleset update is
 * applied. importNode maps the source node's kind to a target kind through the dictionary and
 * hands the node to the importer for its shape: tree, only, heap, link, or link turned into tree.
 * It then registers the source-to-target pair and adds children required by newly added kinds.
 * Each importer checks for duplicates and resolves parent, contributor or key nodes through the
 * dictionary, so those nodes must already be imported. It then creates the node and copies its
 * fields with setNodeFields. setNodeStates fills state references afterwards and relies on the
 * linkKindToTreeKindInfos cache that importTreeNodeFromLinkNode builds, so that import must run
 * first for converted link nodes.
 */
using System;
using System.Collections.Generic;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.RuleSetMigration
{
	/// <summary>
	/// Class to update NodeSets after a ruleset update
	/// </summary>
	public partial class NodeSetMinorUpdater : IProgressReporter
	{
		/// <summary>
		/// Gives the target tree kind a new key of the same concrete type as the source kind's key.
		/// setKey copies the shared settings, and the type-specific limits are then copied from the
		/// source transaction into the target transaction. If the source key is none of the six
		/// handled types, no key is created.
		/// </summary>
		private void setTreeKindKey(TreeKind targetTreeKind, TreeKind sourceTreeKind)
		{
			if (sourceTreeKind.GetKey(this.sourceTransaction) is IntKey)
			{
				IntKey typedSourceKey = sourceTreeKind.GetKey(this.sourceTransaction) as IntKey;
				IntKey typedTargetKey = new IntKey(targetTreeKind, this.targetTransaction);
				setKey(typedTargetKey, typedSourceKey);
				// Both bounds are read in the source transaction and written in the target one, so
				// the target key keeps the same accepted range.
				typedTargetKey.SetMinValue(typedSourceKey.GetMinValue(this.sourceTransaction), this.targetTransaction);
				typedTargetKey.SetMaxValue(typedSourceKey.GetMaxValue(this.sourceTransaction), this.targetTransaction);
			}
			else if (sourceTreeKind.GetKey(this.sourceTransaction) is StringKey)
			{
				StringKey typedSourceKey = sourceTreeKind.GetKey(this.sourceTransaction) as StringKey;
				StringKey typedTargetKey = new StringKey(targetTreeKind, this.targetTransaction);
				setKey(typedTargetKey, typedSourceKey);
				// String keys carry length bounds rather than value bounds; these later drive the
				// too-long and too-short handling in importTreeNode.
				typedTargetKey.SetMinLength(typedSourceKey.GetMinLength(this.sourceTransaction), this.targetTransaction);
				typedTargetKey.SetMaxLength(typedSourceKey.GetMaxLength(this.sourceTransaction), this.targetTransaction);
			}
			else if (sourceTreeKind.GetKey(this.sourceTransaction) is RankKey)
			{
				RankKey typedSourceKey = sourceTreeKind.GetKey(this.sourceTransaction) as RankKey;
				RankKey typedTargetKey = new RankKey(targetTreeKind, this.targetTransaction);
				// Rank keys copy only the shared settings done by setKey; no extra limits are
				// read.
				setKey(typedTargetKey, typedSourceKey);
			}
			else if (sourceTreeKind.GetKey(this.sourceTransaction) is AutoIncrementKey)
			{
				AutoIncrementKey typedSourceKey = sourceTreeKind.GetKey(this.sourceTransaction) as AutoIncrementKey;
				AutoIncrementKey typedTargetKey = new AutoIncrementKey(targetTreeKind, this.targetTransaction);
				setKey(typedTargetKey, typedSourceKey);
				// The auto-increment counter's last value is copied so the target key starts from
				// the same point as the source.
				typedTargetKey.SetLastValue(typedSourceKey.GetLastValue(this.sourceTransaction), this.targetTransaction);
			}
			else if (sourceTreeKind.GetKey(this.sourceTransaction) is DecimalKey)
			{
				DecimalKey typedSourceKey = sourceTreeKind.GetKey(this.sourceTransaction) as DecimalKey;
				DecimalKey typedTargetKey = new DecimalKey(targetTreeKind, this.targetTransaction);
				setKey(typedTargetKey, typedSourceKey);
				typedTargetKey.SetMinValue(typedSourceKey.GetMinValue(this.sourceTransaction), this.targetTransaction);
				typedTargetKey.SetMaxValue(typedSourceKey.GetMaxValue(this.sourceTransaction), this.targetTransaction);
			}
			else if (sourceTreeKind.GetKey(this.sourceTransaction) is DateTimeKey)
			{
				DateTimeKey typedSourceKey = sourceTreeKind.GetKey(this.sourceTransaction) as DateTimeKey;
				DateTimeKey typedTargetKey = new DateTimeKey(targetTreeKind, this.targetTransaction);
				setKey(typedTargetKey, typedSourceKey);
				typedTargetKey.SetMinValue(typedSourceKey.GetMinValue(this.sourceTransaction), this.targetTransaction);
				typedTargetKey.SetMaxValue(typedSourceKey.GetMaxValue(this.sourceTransaction), this.targetTransaction);
				// Date keys also copy their accuracy and time zone invariance after the bounds.
				typedTargetKey.SetAccuracy(typedSourceKey.GetAccuracy(this.sourceTransaction), this.targetTransaction);
				typedTargetKey.SetTimeZoneInvariant(typedSourceKey.GetTimeZoneInvariant(this.sourceTransaction), this.targetTransaction);
			}
		}

		/// <summary>
		/// Creates the target counterpart of one source node and returns it. It throws
		/// RemovedNodeKindException when the kind was removed by the update,
		/// MissingOrBadNodeKindException when no target kind is found, and NotImplementedException
		/// for any other kind type.
		/// </summary>
		private Node importNode(Node sourceNode, Dictionary<Node, Node> nodesToImport, Dictionary<Node, Node> importedNodes)
		{
			Node importedNode = null;

			Kind targetKind = null;

			try
			{
				targetKind = this.dictionary.GetTargetKind(sourceNode.GetKind(this.sourceTransaction), this.sourceTransaction, this.targetTransaction);
			}
			catch (RemovedNodeKindException)
			{
				// Rethrows with the source node attached so the report names the node whose kind
				// was removed.
				throw new RemovedNodeKindException(sourceNode);
			}

			if (targetKind == null)
			{
				throw new MissingOrBadNodeKindException(sourceNode);
			}

			// This branch must come before the plain LinkKind branch. Otherwise a link node whose
			// kind became a tree kind would reach importLinkNode, and the cast of the target kind
			// to LinkKind would fail.
			if (sourceNode.GetKind(this.sourceTransaction) is LinkKind && targetKind is TreeKind)
			{
				importedNode = this.importTreeNodeFromLinkNode((TreeKind)targetKind, (LinkNode)sourceNode);
			}
			else if (sourceNode.GetKind(this.sourceTransaction) is TreeKind)
			{
				importedNode = this.importTreeNode((TreeKind)targetKind, (TreeNode)sourceNode);
			}
			else if (sourceNode.GetKind(this.sourceTransaction) is OnlyKind)
			{
				importedNode = this.importOnlyNode((OnlyKind)targetKind, (OnlyNode)sourceNode);
			}
			else if (sourceNode.GetKind(this.sourceTransaction) is HeapKind)
			{
				importedNode = this.importHeapNode((HeapKind)targetKind, (HeapNode)sourceNode);
			}
			else if (sourceNode.GetKind(this.sourceTransaction) is LinkKind)
			{
				importedNode = this.importLinkNode((LinkKind)targetKind, (LinkNode)sourceNode);
			}
			else
			{
				throw new NotImplementedException("Unknown kind's type");
			}

			// Registering the pair lets later GetTargetNode calls find this node when its
			// children, contributors or link ends are imported.
			this.dictionary.RegisterImportedNode(sourceNode, importedNode);

			// For every parent kind that must gain a child, insertMissingChild runs once for each
			// listed child kind that the new node's kind matches. A kind matching two listed
			// children of the same parent triggers two calls.
			foreach (Kind parentKind in this.addedKindsParentsToAddChild.Keys)
			{
				foreach (Kind childKind in this.addedKindsParentsToAddChild[parentKind])
				{
					if (targetKind.Is(childKind, this.targetTransaction))
					{
						insertMissingChild(importedNode, parentKind);
					}
				}
			}

			return importedNode;
		}

		/// <summary>
		/// Refuses duplicates and checks that the mapped parent kind has the same code as the
		/// target kind's parent kind. The parent node must already be imported. It then builds the
		/// key and creates the tree node, repairing string keys that break the target's length
		/// limits.
		/// </summary>
		private TreeNode importTreeNode(TreeKind targetTreeKind, TreeNode sourceTreeNode)
		{
			Node targetParentNode = null;
			TreeNode importedTreeNode;
			Kind targetParentKind;

			if (treeKindAlreadyContainsNode(targetTreeKind, sourceTreeNode))
			{
				throw new AlreadyPresentNodeException(sourceTreeNode);
			}

			targetParentKind = dictionary.GetTargetKind(sourceTreeNode.GetTreeKind(sourceTransaction).GetParentKind(sourceTransaction), sourceTransaction, targetTransaction);

			// Codes are compared rather than kind objects. A null mapping is rejected before its
			// code is read.
			if (targetParentKind == null || targetTreeKind.GetParentKind(targetTransaction).GetCode(targetTransaction) != targetParentKind.GetCode(targetTransaction))
			{
				throw new MissingOrBadParentNodeKindException(sourceTreeNode, sourceTreeNode.GetParent(sourceTransaction));
			}

			targetParentNode = dictionary.GetTargetNode(sourceTreeNode.GetParent(sourceTransaction), sourceTransaction, targetTransaction);

			if (targetParentNode == null)
			{
				throw new MissingParentNodeException(sourceTreeNode, sourceTreeNode.GetParent(sourceTransaction));
			}


			// A node describing a kind that the update renames takes the kind's new code, unless the
			// target already describes the kind under that code.
			object key = sourceTreeNode.GetKey(sourceTransaction);
			if (sourceTreeNode.Is(this.sourceNodeSet.FindKind("Kind", this.sourceTransaction), this.sourceTransaction))
			{
				string code = targetKindCode((string)key);
				if (!treeKindAlreadyContainsNode(targetTreeKind, code, sourceTreeNode.GetParent(sourceTransaction)))
					key = code;
			}
			// CheckKeyLength throws before the node is built, so a bad key goes to one of the
			// catch blocks, which create the node with a repaired key.
			try
			{
				if (targetTreeKind.GetKey(this.targetTransaction) is StringKey)
				{
					((StringKey)targetTreeKind.GetKey(this.targetTransaction)).CheckKeyLength(null, targetTransaction, (string)key);
				}

				// The source Guid is reused unless the target already holds a node with it; in
				// that case a fresh Guid is generated.
				importedTreeNode = new TreeNode
						(
							targetTreeKind, 
							targetParentNode, 
							key, 
							this.targetNodeSet.ContainsNode(sourceTreeNode.Guid, this.targetTransaction) ? Guid.NewGuid() : sourceTreeNode.Guid,
							sourceTreeNode.Version,
							this.targetTransaction
						);
			}
			catch (StringTooLongConstraintException exception)
			{
				int num = 0;
				// Truncation starts from the source key, not the renamed code. For example, with
				// MaxLength 8 the key "ABCDEFGHIJ" becomes "ABCDEFGH". If a sibling with that key
				// exists under the source parent in the same relation, it tries "ABCDEF_1", then
				// "ABCDEF_2", and so on.
				string newKey = ((string)sourceTreeNode.GetKey(sourceTransaction)).Substring(0, exception.MaxLength);
				while (sourceTreeNode.GetParent(sourceTransaction).Child(sourceTreeNode.GetTreeKind(sourceTransaction).GetParentRelation(sourceTransaction), newKey, sourceTransaction) != null)
				{
					num++;
					newKey = ((string)sourceTreeNode.GetKey(sourceTransaction)).Substring(0, exception.MaxLength - 2) + "_" + num.ToString();
				}
				// A warning reports both the original and the shortened key.
				sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationStringKeyTooLongTruncated, sourceTreeNode.ToString(targetTransaction), (string)sourceTreeNode.GetKey(sourceTransaction), newKey));
				importedTreeNode = new TreeNode
						(
							targetTreeKind,
							targetParentNode,
							newKey,
							this.targetNodeSet.ContainsNode(sourceTreeNode.Guid, this.targetTransaction) ? Guid.NewGuid() : sourceTreeNode.Guid,
							sourceTreeNode.Version,
							this.targetTransaction
						);

				// When the node describes a kind, the target kind still found under the old key
				// takes the truncated code, so the kind and its describing node agree.
				if (sourceTreeNode.Is(this.sourceNodeSet.FindKind("Kind", this.sourceTransaction), this.sourceTransaction))
				{
					Kind correspondingTargetKind = this.targetNodeSet.FindKind((string)sourceTreeNode.GetKey(this.sourceTransaction), this.targetTransaction);

					if (correspondingTargetKind != null)
					{
						correspondingTargetKind.SetCode(newKey, this.targetTransaction);
					}
				}
			}
			catch (StringTooShortConstraintException exception)
			{
				string newKey = (string)sourceTreeNode.GetKey(sourceTransaction);
				// Short keys are padded with dashes up to the minimum. For example, "AB" with
				// MinLength 5 becomes "AB---".
				newKey += new string('-', exception.MinLength - newKey.Length);
				sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationStringKeyTooShortExpanded, sourceTreeNode.ToString(targetTransaction), (string)sourceTreeNode.GetKey(sourceTransaction), newKey));
				importedTreeNode = new TreeNode
						(
							targetTreeKind,
							targetParentNode,
							newKey,
							this.targetNodeSet.ContainsNode(sourceTreeNode.Guid, this.targetTransaction) ? Guid.NewGuid() : sourceTreeNode.Guid,
							sourceTreeNode.Version,
							this.targetTransaction
						);

				// As in the truncation path, a described kind takes the padded key as its code.
				if (sourceTreeNode.Is(this.sourceNodeSet.FindKind("Kind", this.sourceTransaction), this.sourceTransaction))
				{
					Kind correspondingTargetKind = this.targetNodeSet.FindKind((string)sourceTreeNode.GetKey(this.sourceTransaction), this.targetTransaction);

					if (correspondingTargetKind != null)
					{
						correspondingTargetKind.SetCode(newKey, this.targetTransaction);
					}
				}
			}
			// Fields are copied on every path, once the node exists in the target.
			this.setNodeFields(importedTreeNode, sourceTreeNode, false);

			return importedTreeNode;
		}

		/// <summary>
		/// Checks the parent kind first, then duplicates, then that the parent node was imported.
		/// Only nodes take no key and are attached directly to the imported parent.
		/// </summary>
		private OnlyNode importOnlyNode(OnlyKind targetOnlyKind, OnlyNode sourceOnlyNode)
		{
			Node targetParentNode;
			OnlyNode importedOnlyNode;

			// The parent kind is accepted if it equals the mapped parent kind of the source only
			// kind. It is also accepted if it Is the mapped kind of the source node's actual
			// parent; only when both tests fail is the node rejected.
			if (targetOnlyKind.GetParentKind(this.targetTransaction) != this.dictionary.GetTargetKind(sourceOnlyNode.GetOnlyKind(this.sourceTransaction).GetParentKind(this.sourceTransaction), this.sourceTransaction, this.targetTransaction) && !targetOnlyKind.GetParentKind(this.targetTransaction).Is(this.dictionary.GetTargetKind(sourceOnlyNode.GetParent(this.sourceTransaction).GetKind(this.sourceTransaction), this.sourceTransaction, this.targetTransaction), this.targetTransaction))
			{
				throw new MissingOrBadParentNodeKindException(sourceOnlyNode, sourceOnlyNode.GetParent(this.sourceTransaction));
			}

			if (this.onlyKindAlreadyContainsNode(targetOnlyKind, sourceOnlyNode))
			{
				throw new AlreadyPresentNodeException(sourceOnlyNode);
			}

			targetParentNode = this.dictionary.GetTargetNode(sourceOnlyNode.GetParent(this.sourceTransaction), this.sourceTransaction, this.targetTransaction);

			if (targetParentNode == null)
			{
				throw new MissingParentNodeException(sourceOnlyNode, sourceOnlyNode.GetParent(this.sourceTransaction));
			}

			// Only nodes are built from kind, parent, Guid and version alone; fields come after.
			importedOnlyNode = new OnlyNode
					(
						targetOnlyKind,
						targetParentNode,
						this.targetNodeSet.ContainsNode(sourceOnlyNode.Guid, this.targetTransaction) ? Guid.NewGuid() : sourceOnlyNode.Guid,
						sourceOnlyNode.Version,
						this.targetTransaction
					);

			this.setNodeFields(importedOnlyNode, sourceOnlyNode, false);

			return importedOnlyNode;
		}

		/// <summary>
		/// Heap nodes hang off a contributor node instead of a parent. The contributor's mapped
		/// kind must exist and be among the target heap kind's contributor kinds, and the
		/// contributor itself must already be imported.
		/// </summary>
		private HeapNode importHeapNode(HeapKind targetHeapKind, HeapNode sourceHeapNode)
		{
			Kind targetParentKind;
			Node sourceContributor;
			Node targetContributor;
			HeapNode importedHeapNode;

			if (this.heapKindAlreadyContainsNode(targetHeapKind, sourceHeapNode))
			{
				throw new AlreadyPresentNodeException(sourceHeapNode);
			}

			targetParentKind = dictionary.GetTargetKind(sourceHeapNode.GetContributor(sourceTransaction).GetKind(sourceTransaction), sourceTransaction, targetTransaction);

			if (targetParentKind == null)
			{
				throw new MissingOrBadParentNodeKindException(sourceHeapNode, sourceHeapNode.GetContributor(sourceTransaction));
			}

			// A contributor kind can map to a kind that the target heap kind no longer accepts;
			// this is reported the same way as a missing kind.
			if (!targetHeapKind.GetContributorKinds(targetTransaction).Contains(targetParentKind, targetTransaction))
			{
				throw new MissingOrBadParentNodeKindException(sourceHeapNode, sourceHeapNode.GetContributor(sourceTransaction));
			}

			sourceContributor = sourceHeapNode.GetContributor(sourceTransaction);

			if (sourceContributor != null)
			{
				targetContributor = dictionary.GetTargetNode(sourceContributor, sourceTransaction, targetTransaction);

				if (targetContributor == null)
				{
					throw new MissingParentNodeException(sourceHeapNode, sourceHeapNode.GetContributor(sourceTransaction));
				}

				importedHeapNode = new HeapNode
						(
							targetHeapKind,
							targetContributor,
							this.targetNodeSet.ContainsNode(sourceHeapNode.Guid, this.targetTransaction) ? Guid.NewGuid() : sourceHeapNode.Guid,
							sourceHeapNode.Version,
							this.targetTransaction
						);

				this.setNodeFields(importedHeapNode, sourceHeapNode, false);

				return importedHeapNode;
			}
			else
			{
				// A heap node without a contributor cannot be placed, so it is rejected with an
				// ArgumentException naming the node.
				throw new ArgumentException("Source heap node '" + sourceHeapNode.ToString(this.sourceTransaction) + "' with contributor null");
			}
		}

		/// <summary>
		/// Rebuilds each end of the link in the target by mapping every source key kind and the
		/// node it points to. It fails if any key kind or end node has no target counterpart.
		/// </summary>
		private LinkNode importLinkNode(LinkKind targetLinkKind, LinkNode sourceLinkNode)
		{
			List<LinkKeyKindNode> targetLinkKeyKindNodes;
			LinkNode importedLinkNode;

			if (this.linkKindAlreadyContainsNode(targetLinkKind, sourceLinkNode))
			{
				throw new AlreadyPresentNodeException(sourceLinkNode);
			}

			targetLinkKeyKindNodes = new List<LinkKeyKindNode>();

			foreach (KeyKind sourceKeyKind in sourceLinkNode.GetLinkKind(sourceTransaction).KeyKinds[sourceTransaction])
			{
				KeyKind targetKeyKind = this.dictionary.GetTargetKeyKind(sourceKeyKind, this.sourceTransaction, this.targetTransaction);
				Node targetParentNode = this.dictionary.GetTargetNode(sourceLinkNode.GetNode(sourceKeyKind, this.sourceTransaction), this.sourceTransaction, this.targetTransaction);

				if (targetKeyKind == null)
				{
					// The key kind failure is wrapped as the inner exception of a parent-kind
					// error for this node and end.
					MissingOrBadKeyKindException keyKindException = new MissingOrBadKeyKindException(targetLinkKind, sourceKeyKind.ParenthoodKind, sourceKeyKind.GetVersion(this.sourceTransaction));
					MissingOrBadParentNodeKindException exceptionToThrow = new MissingOrBadParentNodeKindException(sourceLinkNode, sourceLinkNode.GetNode(sourceKeyKind, this.sourceTransaction), keyKindException);
					throw exceptionToThrow;
				}
				if (targetParentNode == null)
				{
					throw new MissingParentNodeException(sourceLinkNode, sourceLinkNode.GetNode(sourceKeyKind, this.sourceTransaction));
				}

				targetLinkKeyKindNodes.Add(new LinkKeyKindNode(targetKeyKind, targetParentNode, this.targetTransaction));
			}

			// The ends must match the target link kind's key kind count. For example, two source
			// key kinds against three target key kinds fails, and the first source parent is
			// reported.
			if (targetLinkKeyKindNodes.Count != targetLinkKind.KeyKinds.GetCount(this.targetTransaction))
			{
				throw new MissingParentNodeException(sourceLinkNode, sourceLinkNode.GetParents(this.sourceTransaction)[0]);
			}

			importedLinkNode = new LinkNode
					(
						targetLinkKind,
						targetLinkKeyKindNodes,
						this.targetNodeSet.ContainsNode(sourceLinkNode.Guid, this.targetTransaction) ? Guid.NewGuid() : sourceLinkNode.Guid,
						sourceLinkNode.Version,
						this.targetTransaction
					);

			this.setNodeFields(importedLinkNode, sourceLinkNode, false);

			return importedLinkNode;
		}

		//Here we transform a LinkNode into a TreeNode
		private TreeNode importTreeNodeFromLinkNode(TreeKind targetTreeKind, LinkNode sourceLinkNode)
		{
			// The first link of a given kind builds a cached record. The rule found by the target
			// tree kind's code gives the target state. Each key kind whose parenthood kind maps
			// back to that state's kind becomes the state end, and every other key kind becomes
			// the tree parent end. With more than one of either, the last one checked wins.
			LinkKind sourceLinkKind = (LinkKind)sourceLinkNode.GetKind(sourceTransaction);
			LinkKindToTreeKindWithStateRule migrationRule;


			if (!linkKindToTreeKindInfos.ContainsKey(sourceLinkKind))
			{
				linkKindToTreeKindInfos[sourceLinkKind] = new LinkKindToTreeKindWithStateInfos(targetTreeKind);

				migrationRule = dictionary.GetLinkKindToTreeKindWithStateRule(targetTreeKind.GetCode(targetTransaction));
				// The target state is looked up on the tree kind by the rule's state kind code and
				// state version.
				linkKindToTreeKindInfos[sourceLinkKind].TargetState = targetTreeKind.States[targetNodeSet.FindKind(migrationRule.NewStateKindCode, targetTransaction), migrationRule.NewStateVersion, targetTransaction];

				foreach (KeyKind linkKindKeyKind in sourceLinkKind.KeyKinds[sourceTransaction])
				{
					if (linkKindKeyKind.ParenthoodKind == dictionary.GetSourceKind(linkKindToTreeKindInfos[sourceLinkKind].TargetState.GetStateKind(targetTransaction), sourceTransaction, targetTransaction))
					{
						linkKindToTreeKindInfos[sourceLinkKind].ReplacedWithStateKeyKind = linkKindKeyKind;
					}
					else
					{
						linkKindToTreeKindInfos[sourceLinkKind].ReplacedWithTreeParentKeyKind = linkKindKeyKind;
					}
				}
				// Both ends must be found, or the rule cannot be applied and an ArgumentException
				// quotes it.
				if (linkKindToTreeKindInfos[sourceLinkKind].ReplacedWithTreeParentKeyKind == null || linkKindToTreeKindInfos[sourceLinkKind].ReplacedWithStateKeyKind == null)
				{
					throw new ArgumentException("KeyKinds to replace not found with rule '" + migrationRule.ToString() + "'");
				}
			}

			// The tree parent is the node at the link's parent end, and it must already be
			// imported.
			Node treeParent = sourceLinkNode.GetNode(linkKindToTreeKindInfos[sourceLinkKind].ReplacedWithTreeParentKeyKind, sourceTransaction);
			Node importedTreeParent = dictionary.GetTargetNode(treeParent, sourceTransaction, targetTransaction);
			if (importedTreeParent == null)
			{
				throw new MissingParentNodeException(sourceLinkNode, treeParent);
			}
			// The key of the new tree node comes from the cached record, given the imported
			// parent.
			object newTreeNodeKey = linkKindToTreeKindInfos[sourceLinkKind].GetKey(importedTreeParent, targetTransaction);

			// The conversion is reported as a warning with the source link and the key it
			// received.
			sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationImportingTreeNodeFromLinkNode, sourceLinkNode.ToString(sourceTransaction), newTreeNodeKey));

			TreeNode importedTreeNode = new TreeNode
						(
							targetTreeKind,
							importedTreeParent,
							newTreeNodeKey,
							this.targetNodeSet.ContainsNode(sourceLinkNode.Guid, this.targetTransaction) ? Guid.NewGuid() : sourceLinkNode.Guid,
							sourceLinkNode.Version,
							this.targetTransaction
						);
			// Fields are copied from the source link node onto the new tree node.
			setNodeFields(importedTreeNode, sourceLinkNode, false);
			return importedTreeNode;
		}

		/// <summary>
		/// Fills every state of the target node's kind with a target node. It uses the mapped
		/// source state's node, an empty-Guid reference, or the state's default value. When a
		/// required state cannot be filled, the node and its cascade are deleted from the target
		/// and UnableToSetStateNodeException is thrown.
		/// </summary>
		private void setNodeStates(Node targetNode, Node sourceNode)
		{
			Kind targetKind = targetNode.GetKind(this.targetTransaction);
			Kind sourceKind = sourceNode.GetKind(this.sourceTransaction);

			foreach (State targetState in targetKind.States[this.targetTransaction])
			{
				//If source link kind became a tree kind, the replacing state takes the node of the link's state key kind
				if (sourceKind is LinkKind && linkKindToTreeKindInfos.ContainsKey((LinkKind)sourceKind))
				{
					// For a converted link, only the cached target state is set, from the node at
					// the link's state end; the other states are left untouched.
					if (targetState == linkKindToTreeKindInfos[(LinkKind)sourceKind].TargetState)
					{
						Node sourceNodeToMigrate = ((LinkNode)sourceNode).GetNode(linkKindToTreeKindInfos[(LinkKind)sourceKind].ReplacedWithStateKeyKind, this.sourceTransaction);
						Node targetNodeToMigrate = this.dictionary.GetTargetNode(sourceNodeToMigrate, this.sourceTransaction, this.targetTransaction);
						try
						{
							targetNode.SetNode(targetState, targetNodeToMigrate, this.targetTransaction);
						}
						catch (Exception)
						{
							// The node and what cascades from it are removed before throwing, so
							// no partly filled node stays in the target.
							List<Node> nodesToRemove = targetNode.DeleteCascadeNodes(this.targetTransaction);
							targetNodeSet.Delete(nodesToRemove, this.targetTransaction);
							throw new UnableToSetStateNodeException(targetNode, targetState);
						}
					}
					continue;
				}
				// Returns the source state this target state came from, or null for a state with
				// no source.
				State sourceState = this.dictionary.GetSourceState(targetState, this.sourceTransaction, this.targetTransaction);
				Boolean setNodeToNullState = false;

				if (sourceState != null)
				{
					Node sourceStateNode = sourceNode.GetNode(sourceState, this.sourceTransaction);
					Node targetStateNode = this.dictionary.GetTargetNode(sourceStateNode, this.sourceTransaction, this.targetTransaction);

					if (targetStateNode != null)
					{
						try
						{
							targetNode.SetNode(targetState, targetStateNode, this.targetTransaction);
						}
						catch (Exception)
						{
							List<Node> nodesToRemove = targetNode.DeleteCascadeNodes(this.targetTransaction);
							targetNodeSet.Delete(nodesToRemove, this.targetTransaction);
							throw new UnableToSetStateNodeException(sourceNode, sourceState);
						}
					}
					else
					{
						// When the referenced node has no target counterpart and the state allows
						// null, an empty-Guid reference of the state's kind is stored; otherwise
						// the default value is tried.
						if (targetState.GetAllowNull(this.targetTransaction))
						{
							targetNode.SetNode(targetState, NodeGuid.Get(Guid.Empty, targetState.GetStateKind(this.targetTransaction), this.targetTransaction), this.targetTransaction);
						}
						else
						{
							setNodeToNullState = true;
						}
					}
				}
				else
				{
					setNodeToNullState = true;
				}

				if (setNodeToNullState)
				{
					// The default comes from the state's default expression, evaluated with the
					// target parser. A null default is stored only when the state allows null;
					// otherwise the node is removed. For an unmapped state, the exception carries
					// a null source state.
					Node defaultStateNodeValue = (Node)getDefaultValue(this.writableTargetNodeSet, this.targetParser, targetState);

					if (defaultStateNodeValue == null && !targetState.GetAllowNull(this.targetTransaction))
					{
						List<Node> nodesToRemove = targetNode.DeleteCascadeNodes(this.targetTransaction);
						targetNodeSet.Delete(nodesToRemove, this.targetTransaction);
						throw new UnableToSetStateNodeException(sourceNode, sourceState);
					}

					targetNode.SetNode(targetState, defaultStateNodeValue, this.targetTransaction);
				}
			}
		}
	}
}
