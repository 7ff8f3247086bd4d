/*
 * Migrates a node set by one minor version. It checks the source node set, loads and checks an
 * empty target node set, then rebuilds the target by importing kinds, their properties and nodes
 * from the source. An UpdatingRulesDictionary maps source to target: its ignore rules decide which
 * source nodes are dropped, and its custom rules run once before and once after the imports.
 * sourceTransaction reads the source and targetTransaction writes the target for the whole run;
 * both are fields, disposed in the finally block, and targetTransaction is committed once at the
 * end. Every phase resets the shared progress fields and reports through
 * sendProgressionInformations, so most problems become messages instead of stopping the run.
 */
using System;
using System.Collections.Generic;

using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.NodeSetChecker;
using Norrizo.Ralvivia.NodeSetWriter;
using ConstraintsGraph = Norrizo.Ralvivia.RuleSetConstraints.ConstraintsGraph;
using Norrizo.Ralvivia.RuleSetProcessor;

namespace Norrizo.Ralvivia.RuleSetMigration
{
	public partial class NodeSetMinorUpdater : IProgressReporter
	{
		#region Updating a single version

		/// <summary>
		/// Runs one complete migration step from sourceNodeSet into a freshly loaded targetNodeSet.
		/// lastUpdate is passed to RuleSetTools.GetEmptyNodeSet and changes the wording of the
		/// final check message. When it is true, a ConstraintsGraph is also applied before the
		/// commit. The dictionary field is assigned here and never cleared, so a later call takes
		/// the "existing dictionary" branch and only rebinds it to the new pair of node sets.
		/// </summary>
		private void singleMinorUpdate(bool lastUpdate)
		{
			// The count only feeds the "n/total" prefix of progress messages. Sub-steps reuse the
			// current operation number with a suffix such as ".1" or ".2" instead of incrementing
			// it.
			int operationsCount = 11; // fixed number of main operations : check source node set, get empty node set,
			//	check empty node set, fix empty node set, check updated node set, fix updated node set, import nodes,
			//	check updated node set, check constraints and fix updated node set for CheckConstraints method
			// + rules related operations (1 per rule) + the rule part of the building dictionary operation
			int currentOperation = 0;

			// Both caches are fields that outlive a call. Clearing them first keeps entries
			// computed for the previous pair of node sets out of this step.
			computedDefaultValues.Clear();
			linkKindToTreeKindInfos.Clear();

			try
			{
				#region Check sourceNodeSet and get targetNodeSet

				// Phases that have no natural item count use a step size of 100 and set progress
				// to 100 when they finish. Countable phases set the step size to their item count
				// and advance by one per item.
				currentOperation++;
				currentStepSize = 100;
				currentStepProgress = 0;

				sendProgressionInformations(
					ProgressionInformationsEventArgs.Level.Information,
					currentOperation + "/" + operationsCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationCheckingConstraintsAndStructureSourceNodeSet);

				// Kept in a field rather than a local so the finally block can dispose it
				// whichever phase throws.
				sourceTransaction = new ReadableUsableTransaction(sourceNodeSet);
				// Constraint violations in the source are only reported as error messages, so a
				// source with broken constraints is still migrated.
				List<ApplicationErrorException> applicationsExceptions = sourceNodeSet.ForceCheckConstraints(sourceTransaction);

				foreach (ApplicationErrorException e in applicationsExceptions)
					sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, e.ToString());

				// The checker's own messages are relayed through
				// nodeSetCheckerAndFixer_ProgressionInformationsArrived, the same handler later
				// attached to the target checker and to the NodeSetFixer.
				NodeSetChecker.NodeSetChecker nodeSetChecker = new NodeSetChecker.NodeSetChecker(sourceNodeSet, sourceTransaction);
				nodeSetChecker.ProgressionInformationsArrived += nodeSetCheckerAndFixer_ProgressionInformationsArrived;
				nodeSetChecker.Check();
				currentStepProgress = 100;

				// count all column
				int columnsCountBeforeMigration = sourceNodeSet.FindKind("Column", sourceTransaction).GetAllNodes(sourceTransaction).Count;

				sendProgressionInformations(ProgressionInformationsEventArgs.Level.Separator);

				currentOperation++;
				currentStepSize = 0;
				currentStepProgress = 0;

				sendProgressionInformations(
					ProgressionInformationsEventArgs.Level.Information,
					currentOperation + "/" + operationsCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationGettingEmptyNodeSet);

				// The target version comes from the dictionary when one is already held. The
				// folder, lastUpdate and this instance as IProgressReporter are passed through to
				// the loader.
				targetNodeSet = RuleSetTools.GetEmptyNodeSet(Dictionary != null ? Dictionary.TargetVersion : "", neededEmptyNodeSetsFilesFolder, lastUpdate, this);
				// Switched to Full before any of the writes below go into the target.
				targetNodeSet.ConstraintsMode = ConstraintsMode.Full;

				// migration is not a part of a project, only reconstruction via imports operations are made
				writableTargetNodeSet = new WritableNodeSet.WritableNodeSet(new LocalWriter(targetNodeSet));
				// The parser is built on the writable wrapper and then handed back to it, so each
				// refers to the other. The parser must be created after the wrapper because it
				// takes the wrapper in its constructor.
				targetParser = new ExpressionParser(writableTargetNodeSet);
				writableTargetNodeSet.ExpressionParser = targetParser;

				// When an output folder is given, the empty node set is saved there under a fixed
				// file name before any import changes it.
				if (builtFilesFolder != null)
				{
					currentStepSize = 0;
					currentStepProgress = 0;

					sendProgressionInformations(
						ProgressionInformationsEventArgs.Level.Information,
						currentOperation + ".1/" + operationsCount + " : " + string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationSavingEmptyNodeSet, builtFilesFolder));

					ComNodeSet.Save(targetNodeSet, builtFilesFolder + "\\2011-02-07.0.emptyNodeSet.gz");

					sendProgressionInformations(ProgressionInformationsEventArgs.Level.Separator);
				}

				sendProgressionInformations(ProgressionInformationsEventArgs.Level.Separator);

				#endregion

				#region Check targetNodeSet

				currentOperation++;
				currentStepSize = 100;
				currentStepProgress = 0;

				sendProgressionInformations(
					ProgressionInformationsEventArgs.Level.Information,
					currentOperation + "/" + operationsCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationCheckingConstraintsAndStructureTargetNodeSet);

				NodeSetChecker.NodeSetChecker targetNodeSetChecker;

				// The first target check uses a short-lived transaction that the using block
				// disposes. The long-lived writable targetTransaction is opened only after this
				// check.
				using (Transaction tempTransaction = targetNodeSet.CreateTransaction(null))
				{
					applicationsExceptions = targetNodeSet.ForceCheckConstraints(tempTransaction);

					foreach (ApplicationErrorException e in applicationsExceptions)
						sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, e.ToString());

					targetNodeSetChecker =
						new NodeSetChecker.NodeSetChecker(targetNodeSet, tempTransaction);
					targetNodeSetChecker.ProgressionInformationsArrived += nodeSetCheckerAndFixer_ProgressionInformationsArrived;
					targetNodeSetChecker.Check();
				}

				currentStepProgress = 100;

				sendProgressionInformations(ProgressionInformationsEventArgs.Level.Separator);

				// From here on, every target read and write goes through this transaction until
				// the single commit at the end.
				targetTransaction = new WritableUsableTransaction(targetNodeSet);

				#endregion

				#region Dictionary

				currentOperation++;
				currentStepSize = 0;
				currentStepProgress = 0;

				// The dictionary comes from one of four places: the one already held from an
				// earlier call, a freshly built one, one loaded from dictionaryFile, or a default
				// one. Only the built variant gets IgnoreSupervisorWaysRule and the inferred
				// RuleSet rules. The default one carries just three ignore rules.
				if (dictionary == null)
				{
					if (buildDictionary)
					{
						sendProgressionInformations(
							ProgressionInformationsEventArgs.Level.Information,
							currentOperation + "/" + operationsCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationBuildingDictionary);

						// Building reads both node sets through both transactions, so it has to
						// come after the target check and after targetTransaction exists.
						dictionary = new UpdatingRulesDictionary(sourceNodeSet, targetNodeSet, sourceTransaction, targetTransaction);

						// rules included in the RuleSetUpdateSystemRuleSet, no need to do it for each minor update
						dictionary.Rules.Add(new IgnoreArchitectWaysRule());
						dictionary.Rules.Add(new IgnoreAdministratorWaysRule());
						dictionary.Rules.Add(new IgnoreRuleSetStructureRule());
						dictionary.Rules.Add(new IgnoreSupervisorWaysRule());

						// infer rules for RuleSets (structure, constraints and states)
						dictionary.InferRuleSetRules(sourceTransaction, targetTransaction);
					}
					else
					{
						if (dictionaryFile != null)
						{
							sendProgressionInformations(
								ProgressionInformationsEventArgs.Level.Information,
								currentOperation + "/" + operationsCount + " : " + string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationGettingDictionaryFromFile, dictionaryFile));

							// A loaded dictionary has no node sets of its own; SetNodeSets binds
							// it to this step's pair and transactions before any rule is used.
							dictionary = UpdatingRulesDictionary.Load(dictionaryFile);
							dictionary.SetNodeSets(sourceNodeSet, targetNodeSet, sourceTransaction, targetTransaction);
						}
						else
						{
							// default dictionary

							sendProgressionInformations(
								ProgressionInformationsEventArgs.Level.Information,
								currentOperation + "/" + operationsCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationGettingDefaultDictionary);

							dictionary = new UpdatingRulesDictionary(sourceNodeSet, targetNodeSet, sourceTransaction, targetTransaction);

							// rules included in the RuleSetUpdateSystemRuleSet, no need to do it for each minor update
							dictionary.Rules.Add(new IgnoreArchitectWaysRule());
							dictionary.Rules.Add(new IgnoreAdministratorWaysRule());
							dictionary.Rules.Add(new IgnoreRuleSetStructureRule());
						}
					}
				}
				else
				{
					sendProgressionInformations(
						ProgressionInformationsEventArgs.Level.Information,
						currentOperation + "/" + operationsCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationGettingExistingDictionary);

					dictionary.SetNodeSets(sourceNodeSet, targetNodeSet, sourceTransaction, targetTransaction);
				}

				// Subscribers receive the dictionary whichever way it was obtained, before any
				// custom rule is initialised.
				if (DictionaryBuilt != null)
				{
					DictionaryBuilt(this, dictionary);
				}

				sendProgressionInformations(
					ProgressionInformationsEventArgs.Level.Result,
					string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationDictionarySummary, dictionary.SourceVersion, dictionary.TargetVersion, dictionary.Rules.Count));
				foreach (UpdatingRule rule in dictionary.Rules)
				{
					sendProgressionInformations(
						ProgressionInformationsEventArgs.Level.Result,
						string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationRuleSummary, rule.ToString()));
				}

				// Saving depends only on buildDictionary and on an output folder being set, not on
				// where the dictionary came from. A dictionary reused from an earlier call is
				// therefore saved again when the flag is on.
				if (builtFilesFolder != null && buildDictionary)
				{
					currentStepSize = 0;
					currentStepProgress = 0;

					sendProgressionInformations(
						ProgressionInformationsEventArgs.Level.Information,
						currentOperation + ".1/" + operationsCount + " : " + string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationSavingDictionary, builtFilesFolder));

					dictionary.Save(builtFilesFolder + "\\" + dictionary.GetFilename());

					sendProgressionInformations(ProgressionInformationsEventArgs.Level.Separator);
				}

				sendProgressionInformations(ProgressionInformationsEventArgs.Level.Separator);

				#endregion

				#region CustomRules

				// Custom rules are initialised with both node sets and transactions before any
				// kind or node is imported; the messages each init returns are relayed unchanged.
				int customRulesCount = dictionary.GetCustomRules().Count;

				currentOperation++;
				currentStepSize = customRulesCount;
				currentStepProgress = 0;

				sendProgressionInformations(
					ProgressionInformationsEventArgs.Level.Information,
					currentOperation + "/" + operationsCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationInitCustomRules);

				foreach (CustomRule rule in dictionary.GetCustomRules())
				{
					List<ProgressionInformationsEventArgs> ruleInitializationInformations =
						rule.init(sourceNodeSet, targetNodeSet, sourceTransaction, targetTransaction);
					sendProgressionInformations(ruleInitializationInformations);

					sendProgressionInformations(
						ProgressionInformationsEventArgs.Level.Result,
						string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationInitOfOneRuleDone, rule));

					currentStepProgress++;
				}

				sendProgressionInformations(ProgressionInformationsEventArgs.Level.Separator);

				#endregion

				#region Kinds

				currentOperation++;

				sendProgressionInformations(
					ProgressionInformationsEventArgs.Level.Information,
					currentOperation + "/" + operationsCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationImportingKinds);

				// get all DsetaClasses from application
				List<HeapNode> applicationDslClassesNodes = NodeSetChecker.NodeSetChecker.GetDsetaClassesByFilter(sourceNodeSet,
					 "Application", sourceTransaction);

				// file heaps
				List<HeapNode> applicationHeapNodes = removeNotImplementedKinds(applicationDslClassesNodes);
				HeapKind contributorsHeapKind = (HeapKind) sourceNodeSet.FindKind("DsetaClass", sourceTransaction);
				// The root is found by a primary-key string only so that its contributor child can
				// be taken out of the list below; that contributor is not imported as a kind here.
				TreeNode rootNode = (TreeNode) sourceNodeSet.FindNodeByPKString("BaseStringTreeKind(\"Root()\", \"Root\")", sourceTransaction);
				// the contributor nodes kind
				ContributorList contributorsKind = contributorsHeapKind.GetContributorKinds(sourceTransaction);
				// all contributor
				applicationHeapNodes.Remove(rootNode.Child(contributorsKind, sourceTransaction));

				sendProgressionInformations(
					ProgressionInformationsEventArgs.Level.Information,
					currentOperation + ".1/" + operationsCount + " : " + string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationImportingApplicationKinds, applicationHeapNodes.Count));

				currentStepSize = applicationHeapNodes.Count;
				currentStepProgress = 0;

				sendProgressionInformations(
					ProgressionInformationsEventArgs.Level.Information,
					Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationImportingApplicationKindsBasics);

				List<Kind> importedKindsToScanProperties = new List<Kind>();
				int applicationKindsCountBeforePass = 0;
				// Passed to isRuleSetDsetaClass to tell RuleSet dseta classes apart from
				// application ones.
				LinkKind dsetaClassFilteringKind = (LinkKind) sourceNodeSet.FindKind("DsetaClassFiltering", sourceTransaction);

				// Kinds are imported in repeated passes. Each node that is skipped or throws
				// MinorUpdaterKindException is retried in the next pass. The loop ends when the
				// list is empty or when a pass leaves as many nodes as it started with. Example: 5
				// nodes; pass one imports 3, pass two imports 1, pass three imports none of the
				// last 1, so 1 == 1 stops the loop with one node left.
				while (applicationHeapNodes.Count != 0 && applicationHeapNodes.Count != applicationKindsCountBeforePass)
				{
					List<HeapNode> notImportedNodes = new List<HeapNode>();

					applicationKindsCountBeforePass = applicationHeapNodes.Count;

					foreach (HeapNode heapNode in applicationHeapNodes)
					{
						try
						{
							TreeNode applicationDslClassNode = (TreeNode) heapNode.GetContributor(sourceTransaction);

							// RuleSet dseta classes are carried into the next pass without being
							// imported. The list therefore never empties while they are present,
							// and the loop ends through the no-progress test with them among the
							// leftovers reported below.
							if (isRuleSetDsetaClass(heapNode, dsetaClassFilteringKind, sourceTransaction))
							{
								// import not reported
								notImportedNodes.Add(heapNode);
								continue;
							}

							string kindKey = (string) applicationDslClassNode.GetKey(sourceTransaction);
							Kind sourceKind = sourceNodeSet.FindKind(kindKey, sourceTransaction);
							// importKind creates the target kind from the source kind and its
							// contributor node. The source kind is queued so that its fields,
							// triggers and states are added only after the whole basics pass has
							// run.
							Kind targetKind = importKind(sourceKind, (TreeNode) heapNode.GetContributor(sourceTransaction));

							sendProgressionInformations(
								ProgressionInformationsEventArgs.Level.Result,
								string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationImportedKind, targetKind.GetCode(sourceTransaction)));

							importedKindsToScanProperties.Add(sourceKind);

							currentStepProgress++;
						}
						catch (MinorUpdaterKindException)
						{
							// import not reported
							notImportedNodes.Add(heapNode);
						}
					}

					// Only skipped or failed nodes form the next pass; imported ones are dropped
					// from the list.
					applicationHeapNodes = notImportedNodes;
				}

				// Every node left after the last pass is reported as a failed kind import, one
				// error each, and the run carries on.
				foreach (HeapNode heapNode in applicationHeapNodes)
				{
					sendProgressionInformations(
						ProgressionInformationsEventArgs.Level.Error,
						string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationImportKindFailed, heapNode.GetContributor(sourceTransaction).ToString(sourceTransaction)));
				}

				sendProgressionInformations(ProgressionInformationsEventArgs.Level.Separator);

				currentStepSize = importedKindsToScanProperties.Count;
				currentStepProgress = 0;

				sendProgressionInformations(
					ProgressionInformationsEventArgs.Level.Information,
					Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationImportingApplicationKindsProperties);

				// Each queued source kind is mapped to its target kind through the dictionary,
				// then gets its fields, triggers and states imported.
				foreach (Kind sourceKind in importedKindsToScanProperties)
				{
					Kind targetKind = Dictionary.GetTargetKind(sourceKind, sourceTransaction, targetTransaction);
					importFieldsAndTriggers(targetKind, sourceKind);
					importStates(targetKind, sourceKind);
					currentStepProgress++;

					sendProgressionInformations(
						ProgressionInformationsEventArgs.Level.Result,
						string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationApplicationKindPropertiesImported, sourceKind.GetCode(targetTransaction)));
				}

				sendProgressionInformations(ProgressionInformationsEventArgs.Level.Separator);

				sendProgressionInformations(
					ProgressionInformationsEventArgs.Level.Result,
					string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationImportedKindsCount, importedKindsToScanProperties.Count));

				sendProgressionInformations(ProgressionInformationsEventArgs.Level.Separator);

				#endregion

				#region Application Contributor Kinds

				sendProgressionInformations(
					ProgressionInformationsEventArgs.Level.Information,
					currentOperation + ".2/" + operationsCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationImportingApplicationContributorKinds);

				Kind dsetaClassFilter = sourceNodeSet.FindKind("DsetaClassFilter", sourceTransaction);
				// For each RuleSet dseta class, contributor kinds are imported only when the
				// target already has a kind with the same key and both sides are heap kinds. Other
				// RuleSet classes are left as the empty target defines them.
				List<HeapNode> ruleSetDslClassesNodes = NodeSetChecker.NodeSetChecker.GetDsetaClassesByFilter(sourceNodeSet,
				 "RuleSet", sourceTransaction);
				foreach (HeapNode heapNode in ruleSetDslClassesNodes)
				{
					TreeNode applicationDslClassNode = (TreeNode) heapNode.GetContributor(sourceTransaction);
					string kindKey = (string) applicationDslClassNode.GetKey(sourceTransaction);
					Kind sourcekind = sourceNodeSet.FindKind(kindKey, sourceTransaction);

					if (targetNodeSet.ContainsKind(kindKey, targetTransaction))
					{
						// do not import contributors of non imported RuleSet dsetaClass

						Kind targetKind = targetNodeSet.FindKind(kindKey, targetTransaction);

						if (sourcekind is HeapKind && targetKind is HeapKind) // Update of existing kind
							importContributorKinds((HeapKind) targetKind, (HeapKind) sourcekind);
					}
				}

				sendProgressionInformations(ProgressionInformationsEventArgs.Level.Separator);

				#endregion

				sendProgressionInformations(ProgressionInformationsEventArgs.Level.Separator);

				#region IgnoreNodesRule

				// Ignore rules act on the source. Each rule lists nodes, and for each listed node
				// the nodes returned by DeleteCascadeNodes are added to ignoredNodes.
				int ignoreRulesCount = dictionary.GetIgnoreRules().Count;

				currentOperation++;
				currentStepSize = ignoreRulesCount;
				currentStepProgress = 0;

				sendProgressionInformations(
					ProgressionInformationsEventArgs.Level.Information,
					currentOperation + "/" + operationsCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationApplyingIgnoreNodesRules);

				// count source node without ignore rule good and bad negated filter
				int sourceNodesCountBeforeIgnoreRules = getNodesCount(sourceNodeSet, sourceTransaction);

				// ignored nodes used to prevent duplication of way setting when dealing with Heap child
				// and to build Ignored exceptions
				LocalWriter sourceLocalWriter = new LocalWriter(sourceNodeSet);
				List<Node> ignoredNodes = new List<Node>();

				foreach (IgnoreNodesRule ignoreRule in dictionary.GetIgnoreRules())
				{
					List<Node> nodesToIgnore = ignoreRule.GetNodesToIgnore(sourceNodeSet, sourceTransaction);

					foreach (Node node in nodesToIgnore)
					{
						// cascade delete
						List<Node> cascadeNodes = node.DeleteCascadeNodes(sourceTransaction);
						foreach (Node cascadeNode in cascadeNodes)
						{
							// The Contains check keeps a node reached by several rules or cascades
							// in the list only once, so the counts in the summary stay exact.
							if (!ignoredNodes.Contains(cascadeNode))
								ignoredNodes.Add(cascadeNode);
						}
					}
					sendProgressionInformations(
						ProgressionInformationsEventArgs.Level.Result,
						string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationIgnoreNodesRuleApplied, ignoreRule, nodesToIgnore.Count));

					currentStepProgress++;
				}
				// The root is never imported as a node; its fields are copied separately further
				// down. It is added after the rules and counts in the summary. Example: 1000
				// source nodes and rules yielding 49 distinct nodes give 50 ignored and 950
				// reported as remaining.
				ignoredNodes.Add(sourceNodeSet.Root);

				sendProgressionInformations(
					ProgressionInformationsEventArgs.Level.Result,
					string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationIgnoredNodesSummary, ignoredNodes.Count, sourceNodesCountBeforeIgnoreRules, sourceNodesCountBeforeIgnoreRules - ignoredNodes.Count));

				sendProgressionInformations(ProgressionInformationsEventArgs.Level.Separator);

				#endregion

				#region Nodes Importation

				currentOperation++;
				currentStepSize = 0;
				currentStepProgress = 0;

				// we are going to import nodes, but the full mandatory Ways path has to be respected and
				// also the Filled thing heapNodes used by data filters must prepared with Value(s) even if the
				// Value(s) expression is using missing contributors. Indeed, those Filled thing heaps are
				// used by data filters on update client (update so must work on best effort), and if the
				// ways path cannot be respected, this should not prevent from updating.
				sendProgressionInformations(
					ProgressionInformationsEventArgs.Level.Information,
					currentOperation + "/" + operationsCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationAddedHeapsOrMandatoryOnliesTitle);

				// Saved so the summary below can show how many nodes this phase adds on top of the
				// ignore rules.
				int ignoredNodesCountBeforeUntouchable = ignoredNodes.Count;

				// compute immutable kinds
				IndexedCollection<Kind> notModifiableKinds = new IndexedCollection<Kind>();
				addedKindsParentsToAddChild = new Dictionary<Kind, List<Kind>>();

				// Only added kinds that are heap kinds or mandatory only kinds matter here.
				// Automatic ones record their parent kinds in addedKindsParentsToAddChild and give
				// an informational result. For the others, every parent kind is marked not
				// modifiable and a warning is sent.
				foreach (Kind kind in dictionary.AddedKinds(targetTransaction))
				{
					if (!(kind is HeapKind || (kind is OnlyKind && ((OnlyKind) kind).GetIsMandatory(targetTransaction))))
						continue;

					List<Kind> allParents = kind.ParentConstraints.GetAllParentKinds(false, targetTransaction);
					if (kind.IsAutomatic(targetTransaction))
					{
						addedKindsParentsToAddChild[kind] = allParents;
						sendProgressionInformations(
							ProgressionInformationsEventArgs.Level.Result,
							string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationAddedHeapOrMandatoryOnlyAutomatic, kind.GetCode(targetTransaction), UpdatingRulesDictionary.KindsToString(allParents, targetTransaction)));
					}
					else
					{
						notModifiableKinds.AddRange(allParents);
						sendProgressionInformations(
							ProgressionInformationsEventArgs.Level.Warning,
							string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationAddedHeapOrMandatoryOnlyNotAutomatic, kind.GetCode(targetTransaction), UpdatingRulesDictionary.KindsToString(allParents, targetTransaction)));
					}
				}

				// Each not-modifiable target kind is mapped back to its source kind. Every source
				// node of that kind is then dropped together with its cascade, reusing the same
				// no-duplicate rule as the ignore rules. Kinds with no source counterpart have no
				// nodes to drop and are skipped.
				foreach (Kind addedKind in notModifiableKinds)
				{
					Kind sourceKind = dictionary.GetSourceKind(addedKind, sourceTransaction, targetTransaction);
					if (sourceKind == null)
						continue;

					List<Node> nodes = sourceKind.GetAllNodes(sourceTransaction);
					foreach (Node node in nodes)
					{
						// cascade delete
						List<Node> cascadeNodes = node.DeleteCascadeNodes(sourceTransaction);
						foreach (Node cascadeNode in cascadeNodes)
						{
							if (!ignoredNodes.Contains(cascadeNode))
								ignoredNodes.Add(cascadeNode);
						}
					}
				}

				sendProgressionInformations(
					ProgressionInformationsEventArgs.Level.Result,
					string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationAddedHeapsOrMandatoryOnliesSummary, ignoredNodes.Count - ignoredNodesCountBeforeUntouchable, ignoredNodesCountBeforeUntouchable, ignoredNodes.Count));

				sendProgressionInformations(ProgressionInformationsEventArgs.Level.Separator);

				currentOperation++;

				// getChildrenNodes gathers the nodes under the source root into a dictionary used
				// as a set, and ignored nodes are then removed. Removing a key that is absent does
				// nothing, so ignored nodes outside that set need no check.
				Dictionary<Node, Node> sourceNodesAttached = getChildrenNodes(sourceNodeSet.Root, sourceTransaction);
				foreach (Node node in ignoredNodes)
					sourceNodesAttached.Remove(node);

				sendProgressionInformations(
					ProgressionInformationsEventArgs.Level.Information,
					currentOperation + "/" + operationsCount + " : " + string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationImportingNodes, sourceNodesAttached.Count));

				// remove nodes correctly deleted but still referenced as contributor of Heap
				// we must remove also their parent contributor and their parent contributor's linked nodes
				List<Node> childHeapNodeToRemove = new List<Node>();
				// Removals are only collected while the dictionary's Keys are enumerated, because
				// changing the dictionary during that loop would throw. A heap node with several
				// missing children is listed more than once, which the later Remove tolerates.
				foreach (Node heapNode in sourceNodesAttached.Keys)
				{
					foreach (ContributorList childKind in heapNode.GetKind(sourceTransaction).ChildHeapKinds.GetChildContributors(sourceTransaction))
					{
						Node child = heapNode.Child(childKind, sourceTransaction);
						if (child == null || !sourceNodesAttached.ContainsKey(child))
						{
							sendProgressionInformations(
								ProgressionInformationsEventArgs.Level.Warning,
								"Child Heap Node was removed due to bad ways, remove also contributor : '" + heapNode + "'");
							childHeapNodeToRemove.Add(heapNode);
						}
					}
				}
				foreach(Node childHeap in childHeapNodeToRemove)
				{
					sourceNodesAttached.Remove(childHeap);
				}

				// The importing-nodes count is sent again only when this cleanup changed it.
				if (childHeapNodeToRemove.Count != 0)
				{
					sendProgressionInformations(
						ProgressionInformationsEventArgs.Level.Result,
						string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationImportingNodes, sourceNodesAttached.Count));
				}

				// This initial count stays in currentStepSize through both import loops and is
				// reused as the total in the import summary.
				currentStepSize = sourceNodesAttached.Count;
				currentStepProgress = 0;

				sendProgressionInformations(
					ProgressionInformationsEventArgs.Level.Information,
					currentOperation + ".1/" + operationsCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationImportingNodesKeysAndFields);

				// node keys and fields
				Dictionary<Node, Node> targetAddedReferedNodes = new Dictionary<Node, Node>();
				Dictionary<Node, Node> targetRefusedNodes = new Dictionary<Node, Node>();
				Dictionary<Node, Node> importedInvalidIdentifiedNodes = new Dictionary<Node, Node>();
				// Holds the size of the current pass's input; comparing it with the next input
				// detects a pass that deferred everything it tried.
				int sourceInitialNodesImportedCount = 0;
				int sourceInitialNodesImportErrorsCount = 0;

				// Each pass tries every pending node. Nodes waiting for a parent or a brother go
				// into ignoredReferencedNodes and form the next pass. Example: 10 pending; pass
				// one imports 6 and defers 4, pass two imports 0 and defers 4. Since 4 equals the
				// 4 it started with, the loop ends and those 4 go to the one-by-one import below.
				while (sourceNodesAttached.Count != 0 && sourceNodesAttached.Count != sourceInitialNodesImportedCount)
				{
					Dictionary<Node, Node> ignoredReferencedNodes = new Dictionary<Node, Node>();
					sourceInitialNodesImportedCount = sourceNodesAttached.Count;

					#region New attachement way

					foreach (Node sourceNode in sourceNodesAttached.Keys)
					{
						// Nodes already imported as a parent of an earlier node in this pass, or
						// already refused, are skipped and not carried into the next pass.
						if (!(!targetRefusedNodes.ContainsKey(sourceNode) && !targetAddedReferedNodes.ContainsKey(sourceNode)))
							continue;

						try
						{
							// A non-null result means a brother ranked before this node is still
							// pending and not yet imported, so this node waits for a later pass.
							Node parent = rankedBeforeBrothersRemaining(sourceNode, sourceNodesAttached, targetAddedReferedNodes, targetRefusedNodes);
							if (parent != null)
							{
								// 2 Brothers may depend on themselves -> way rule from A to B and from B to A
								// in this case import some nodes with parents and select Brothers accordingly the one not depending on the other
								ignoredReferencedNodes.Add(sourceNode, sourceNode);
								continue;
							}

							Dictionary<Node, Node> importedWithParents = new Dictionary<Node, Node>();
							// importNodeWithParents can import pending parents along with the
							// node. Every source node it imported is recorded with its target
							// node, so later iterations skip them, and progress advances by that
							// count.
							importNodeWithParents(sourceNode, sourceNodesAttached, importedWithParents, importedInvalidIdentifiedNodes);
							foreach (Node nodeImportedWithParents in importedWithParents.Keys)
							{
								targetAddedReferedNodes.Add(nodeImportedWithParents, importedWithParents[nodeImportedWithParents]);
							}
							currentStepProgress += importedWithParents.Count;
						}
						catch (AlreadyPresentNodeException alreadyPresentNodeException)
						{
							// Most handlers act only when the exception names this node. When it
							// names another one, for instance a parent hit inside
							// importNodeWithParents, this node is neither recorded nor deferred,
							// and it drops out of later passes.
							if (alreadyPresentNodeException.Node == sourceNode)
							{
								// A node the target already contains counts as refused and as one
								// step of progress.
								targetRefusedNodes.Add(sourceNode, sourceNode);
								currentStepProgress += 1;
							}
						}
						catch (MissingParentNodeException missingParentNodeException)
						{
							if (missingParentNodeException.Node == sourceNode)
							{
								// our parent can be imported later
								ignoredReferencedNodes.Add(sourceNode, sourceNode);
							}
						}
						catch (MissingBrotherNodeException)
						{
							// our brother can be imported later
							ignoredReferencedNodes.Add(sourceNode, sourceNode);
						}
						catch (MissingOrBadNodeKindException noKindException)
						{
							// Kind errors, parent-kind errors and failures to set a state or field
							// value are all handled the same way: reported, counted in
							// sourceInitialNodesImportErrorsCount and marked in
							// importedInvalidIdentifiedNodes. That map is passed to every later
							// importNodeWithParents call.
							if (noKindException.Node == sourceNode)
							{
								sendProgressionInformations(
									ProgressionInformationsEventArgs.Level.Error,
									noKindException.Message);

								currentStepProgress++;
								sourceInitialNodesImportErrorsCount++;

								importedInvalidIdentifiedNodes.Add(sourceNode, sourceNode);
							}
						}
						catch (RemovedNodeKindException removedNodeKindException)
						{
							// A node whose kind was removed in the target only gets a warning; it
							// is neither counted as an error nor marked invalid.
							if (removedNodeKindException.Node == sourceNode)
							{
								sendProgressionInformations(
									ProgressionInformationsEventArgs.Level.Warning,
									removedNodeKindException.Message);

								currentStepProgress++;
							}
						}
						catch (MissingOrBadParentNodeKindException noParentKindException)
						{
							if (noParentKindException.Node == sourceNode)
							{
								sendProgressionInformations(
									ProgressionInformationsEventArgs.Level.Error,
									noParentKindException.Message);

								currentStepProgress++;
								sourceInitialNodesImportErrorsCount++;

								importedInvalidIdentifiedNodes.Add(sourceNode, sourceNode);
							}
						}
						catch (UnableToSetStateNodeException unableToSetStateNodeException)
						{
							if (unableToSetStateNodeException.Node != sourceNode)
								continue;

							sendProgressionInformations(
								ProgressionInformationsEventArgs.Level.Error,
								unableToSetStateNodeException.Message);

							currentStepProgress++;
							sourceInitialNodesImportErrorsCount++;

							importedInvalidIdentifiedNodes.Add(sourceNode, sourceNode);
						}
						catch (UnableToSetFieldValueException unableToSetFieldValueException)
						{
							if (unableToSetFieldValueException.Node != sourceNode)
								continue;

							sendProgressionInformations(
								ProgressionInformationsEventArgs.Level.Error,
								unableToSetFieldValueException.Message);

							currentStepProgress++;
							sourceInitialNodesImportErrorsCount++;

							importedInvalidIdentifiedNodes.Add(sourceNode, sourceNode);
						}
					}

					// The deferred nodes become the next pass's input; everything imported,
					// refused or failed is left out.
					sourceNodesAttached = ignoredReferencedNodes;

					#endregion
				}

				// Nodes still deferred when the passes stop are imported one at a time with
				// importNode, which is given the map of nodes already imported. Any
				// MinorUpdaterException is reported and counted without stopping the others.
				foreach (Node sourceNode in sourceNodesAttached.Keys)
				{
					try
					{
						importNode(sourceNode, sourceNodesAttached, targetAddedReferedNodes);
					}
					catch(MinorUpdaterException minorUpdaterException)
					{
						sendProgressionInformations(
							ProgressionInformationsEventArgs.Level.Error,
							minorUpdaterException.Message);

						sourceInitialNodesImportErrorsCount++;
					}
				}
				sendProgressionInformations(ProgressionInformationsEventArgs.Level.Separator);

				// Reports imported nodes, the count that entered the import loops, refused nodes
				// and errors, in that order.
				sendProgressionInformations(
					ProgressionInformationsEventArgs.Level.Result,
					string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationImportedNodesSummary, targetAddedReferedNodes.Count, currentStepSize, targetRefusedNodes.Count, sourceInitialNodesImportErrorsCount));

				// node states
				currentStepSize = targetAddedReferedNodes.Count;
				currentStepProgress = 0;

				sendProgressionInformations(
					ProgressionInformationsEventArgs.Level.Information,
					currentOperation + ".2/" + operationsCount + " : " + string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationImportingNodesStates, targetAddedReferedNodes.Count));

				// States are set only after all node imports. Each key's states are applied from
				// the source node onto its mapped target node. Targets already deleted in the
				// target transaction are skipped but still advance progress.
				foreach (Node targetNode in targetAddedReferedNodes.Keys)
				{
					if (!targetAddedReferedNodes[targetNode].GetIsDeleted(targetTransaction))
					{
						try
						{
							setNodeStates(targetAddedReferedNodes[targetNode], targetNode);
						}
						catch (UnableToSetStateNodeException unableToSetStateNodeException)
						{
							sendProgressionInformations(
								ProgressionInformationsEventArgs.Level.Error,
								unableToSetStateNodeException.Message);
						}
					}

					currentStepProgress++;
				}

				sendProgressionInformations(ProgressionInformationsEventArgs.Level.Separator);

				#endregion

				#region Special Nodes and Fields

				sendProgressionInformations(
					ProgressionInformationsEventArgs.Level.Information,
					currentOperation + ".3/" + operationsCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationImportingRootFields);

				// ServiceName is copied without a check, so both root kinds must define it. The
				// other three root fields are copied only when the source root kind declares them,
				// and the target root kind is then expected to declare them too.
				targetNodeSet.Root.SetValue(
										targetNodeSet.RootKind.Fields["ServiceName", targetTransaction],
										sourceNodeSet.Root.GetValue(sourceNodeSet.RootKind.Fields["ServiceName", sourceTransaction], sourceTransaction),
										targetTransaction);
				if (sourceNodeSet.RootKind.Fields.Contains("ServiceVersion", sourceTransaction))
				{
					targetNodeSet.Root.SetValue(
						targetNodeSet.RootKind.Fields["ServiceVersion", targetTransaction],
						sourceNodeSet.Root.GetValue(sourceNodeSet.RootKind.Fields["ServiceVersion", sourceTransaction], sourceTransaction),
						targetTransaction);
				}
				if (sourceNodeSet.RootKind.Fields.Contains("ReverseModeKindNaming", sourceTransaction))
				{
					targetNodeSet.Root.SetValue(
															targetNodeSet.RootKind.Fields["ReverseModeKindNaming", targetTransaction],
															sourceNodeSet.Root.GetValue(sourceNodeSet.RootKind.Fields["ReverseModeKindNaming", sourceTransaction], sourceTransaction),
															targetTransaction);
				}
				if (sourceNodeSet.RootKind.Fields.Contains("ClientLazyLoading", sourceTransaction))
				{
					targetNodeSet.Root.SetValue(
						targetNodeSet.RootKind.Fields["ClientLazyLoading", targetTransaction],
						sourceNodeSet.Root.GetValue(sourceNodeSet.RootKind.Fields["ClientLazyLoading", sourceTransaction], sourceTransaction),
						targetTransaction);
				}
				targetNodeSet.SetName(sourceNodeSet.GetName(targetTransaction), targetTransaction);

				sendProgressionInformations(ProgressionInformationsEventArgs.Level.Separator);

				sendProgressionInformations(
					ProgressionInformationsEventArgs.Level.Information,
					currentOperation + ".4/" + operationsCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationImportingRSAKey);

				// When the source root has an RsaPublicKey child, the target root gets one as
				// well, created if absent, and the key field is copied only if both kinds declare
				// it. RootPrivate below follows the same pattern with its own field.
				if (sourceNodeSet.ContainsKind("RsaPublicKey", sourceTransaction))
				{
					OnlyKind sourceOnlyKind = (OnlyKind) sourceNodeSet.FindKind("RsaPublicKey", sourceTransaction);
					OnlyNode sourceOnlyNode = ((TreeNode) sourceNodeSet.Root).Child(sourceOnlyKind.GetParentRelation(sourceTransaction), sourceTransaction);
					if (sourceOnlyNode != null)
					{
						OnlyKind targeyOnlyKind = (OnlyKind) targetNodeSet.FindKind("RsaPublicKey", targetTransaction);
						OnlyNode targetOnlyNode = ((TreeNode) targetNodeSet.Root).Child(targeyOnlyKind.GetParentRelation(targetTransaction), targetTransaction);
						if (targetOnlyNode == null)
						{
							targetOnlyNode = new OnlyNode(targeyOnlyKind, targetNodeSet.Root, targetTransaction);
						}

						if (targeyOnlyKind.Fields.Contains("RsaPublicKeyXml", targetTransaction) && sourceOnlyKind.Fields.Contains("RsaPublicKeyXml", sourceTransaction))
						{
							targetOnlyNode.SetValue(
								targeyOnlyKind.Fields["RsaPublicKeyXml", targetTransaction],
								sourceOnlyNode.GetValue(sourceOnlyKind.Fields["RsaPublicKeyXml", sourceTransaction], sourceTransaction),
								targetTransaction);
						}
					}
				}
				if (sourceNodeSet.ContainsKind("RootPrivate", sourceTransaction))
				{
					OnlyKind sourceOnlyKind = (OnlyKind)sourceNodeSet.FindKind("RootPrivate", sourceTransaction);
					OnlyNode sourceOnlyNode = ((TreeNode)sourceNodeSet.Root).Child(sourceOnlyKind.GetParentRelation(sourceTransaction), sourceTransaction);
					if (sourceOnlyNode != null)
					{
						OnlyKind targeyOnlyKind = (OnlyKind)targetNodeSet.FindKind("RootPrivate", targetTransaction);
						OnlyNode targetOnlyNode = ((TreeNode)targetNodeSet.Root).Child(targeyOnlyKind.GetParentRelation(targetTransaction), targetTransaction);
						if (targetOnlyNode == null)
						{
							targetOnlyNode = new OnlyNode(targeyOnlyKind, targetNodeSet.Root, targetTransaction);
						}

						if (targeyOnlyKind.Fields.Contains("RsaPrivateKeyXml", targetTransaction) && sourceOnlyKind.Fields.Contains("RsaPrivateKeyXml", sourceTransaction))
						{
							targetOnlyNode.SetValue(
								targeyOnlyKind.Fields["RsaPrivateKeyXml", targetTransaction],
								sourceOnlyNode.GetValue(sourceOnlyKind.Fields["RsaPrivateKeyXml", sourceTransaction], sourceTransaction),
								targetTransaction);
						}
					}
				}

				sendProgressionInformations(ProgressionInformationsEventArgs.Level.Separator);

				sendProgressionInformations(
					ProgressionInformationsEventArgs.Level.Information,
					currentOperation + ".4/" + operationsCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationImportingAddOnManagerProperties);

				// Unlike the two blocks above, the AddOnManager kind is looked up without a
				// ContainsKind test, so both node sets are expected to define it. Its URL and
				// PublicKey are copied only when the source root has that child.
				OnlyKind onlyAddOnManagerSourceKind = (OnlyKind)sourceNodeSet.FindKind("AddOnManager", sourceTransaction);
				OnlyNode onlyAddOnManagerRootSourceNode = sourceNodeSet.Root.Child(onlyAddOnManagerSourceKind.GetParentRelation(sourceTransaction), sourceTransaction);
				if (onlyAddOnManagerRootSourceNode != null)
				{
					OnlyKind onlyAddOnManagerTargetKind = (OnlyKind)targetNodeSet.FindKind("AddOnManager", targetTransaction);
					OnlyNode onlyAddOnManagerRootTargetNode = targetNodeSet.Root.Child(onlyAddOnManagerTargetKind.GetParentRelation(targetTransaction), targetTransaction);
					if (onlyAddOnManagerRootTargetNode == null)
					{
						onlyAddOnManagerRootTargetNode = new OnlyNode(onlyAddOnManagerTargetKind, targetNodeSet.Root, targetTransaction);
					}

					onlyAddOnManagerRootTargetNode.SetValue(
						onlyAddOnManagerTargetKind.Fields["URL", targetTransaction],
						onlyAddOnManagerRootSourceNode.GetValue(onlyAddOnManagerSourceKind.Fields["URL", sourceTransaction], sourceTransaction),
						targetTransaction);
					onlyAddOnManagerRootTargetNode.SetValue(
						onlyAddOnManagerTargetKind.Fields["PublicKey", targetTransaction],
						onlyAddOnManagerRootSourceNode.GetValue(onlyAddOnManagerSourceKind.Fields["PublicKey", sourceTransaction], sourceTransaction),
						targetTransaction);
				}

				sendProgressionInformations(ProgressionInformationsEventArgs.Level.Separator);

				sendProgressionInformations(
					ProgressionInformationsEventArgs.Level.Information,
					currentOperation + ".4/" + operationsCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationImportingAdministratorProperties);

				// Only the Access child keyed "administrator" is handled. The target one is used
				// without being created, so the empty target is expected to hold it already. Its
				// fields and states are copied from the source one.
				TreeKind accessSourceKind = (TreeKind)sourceNodeSet.FindKind("Access", sourceTransaction);
				TreeNode accessRootSourceNode = sourceNodeSet.Root.Child(accessSourceKind.GetParentRelation(sourceTransaction), "administrator", sourceTransaction);
				if (accessRootSourceNode != null)
				{
					TreeKind accessTargetKind = (TreeKind)targetNodeSet.FindKind("Access", targetTransaction);
					TreeNode accessRootTargetNode = targetNodeSet.Root.Child(accessTargetKind.GetParentRelation(targetTransaction), "administrator", targetTransaction);

					setNodeFields(accessRootTargetNode, accessRootSourceNode, true);
					setNodeStates(accessRootTargetNode, accessRootSourceNode);
				}

				sendProgressionInformations(ProgressionInformationsEventArgs.Level.Separator);

				sendProgressionInformations(ProgressionInformationsEventArgs.Level.Separator);

				#endregion

				#region CustomRules finalization

				// Finalization runs after all nodes and special fields are in place and, unlike
				// init, also receives the dictionary.
				currentOperation++;
				currentStepSize = customRulesCount;
				currentStepProgress = 0;

				sendProgressionInformations(
					ProgressionInformationsEventArgs.Level.Information,
					currentOperation + "/" + operationsCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationFinalizeCustomRules);

				foreach (CustomRule rule in dictionary.GetCustomRules())
				{
					List<ProgressionInformationsEventArgs> ruleInitializationInformations =
						rule.finalize(sourceNodeSet, targetNodeSet, Dictionary, sourceTransaction, targetTransaction);
					sendProgressionInformations(ruleInitializationInformations);

					sendProgressionInformations(
						ProgressionInformationsEventArgs.Level.Result,
						string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationFinalizeOfOneRuleDone, rule));

					currentStepProgress++;
				}

				sendProgressionInformations(ProgressionInformationsEventArgs.Level.Separator);

				#endregion

				#region Check targetNodeSet again

				currentOperation++;
				currentStepSize = 100;
				currentStepProgress = 0;

				// lastUpdate only changes the wording of this message.
				if (lastUpdate)
				{
					sendProgressionInformations(
						ProgressionInformationsEventArgs.Level.Information,
						currentOperation + "/" + operationsCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationFinalChecking);
				}
				else
				{
					sendProgressionInformations(
						ProgressionInformationsEventArgs.Level.Information,
						currentOperation + "/" + operationsCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationIntermediateChecking);
				}

				sendProgressionInformations(
					ProgressionInformationsEventArgs.Level.Information,
					currentOperation + ".1/" + operationsCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationCheckingConstraintsAndStructureTargetNodeSet);

				// because of add Way rules, we have to refresh the kind cache
				targetTransaction.CheckConstraints();

				// A new checker is bound to targetTransaction, because the earlier one used the
				// temporary transaction that is already disposed. This checker is reused for the
				// check after NodeSetFixer runs.
				targetNodeSetChecker = new NodeSetChecker.NodeSetChecker(targetNodeSet, targetTransaction);
				targetNodeSetChecker.ProgressionInformationsArrived += nodeSetCheckerAndFixer_ProgressionInformationsArrived;
				targetNodeSetChecker.Check();
				sendProgressionInformations(ProgressionInformationsEventArgs.Level.Separator);

				#endregion

				#region Fix targetNodeSet

				sendProgressionInformations(
					ProgressionInformationsEventArgs.Level.Information,
					currentOperation + ".2/" + operationsCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationFixTargetNodeSet);

				// The fixer writes through the same transaction, so its repairs go into the single
				// commit below.
				NodeSetFixer nodeSetFixer = new NodeSetFixer(targetNodeSet, targetTransaction);
				nodeSetFixer.ProgressionInformationsArrived += nodeSetCheckerAndFixer_ProgressionInformationsArrived;
				nodeSetFixer.Fix();

				sendProgressionInformations(ProgressionInformationsEventArgs.Level.Separator);

				#endregion

				#region Check targetNodeSet after fix

				sendProgressionInformations(
					ProgressionInformationsEventArgs.Level.Information,
					currentOperation + ".3/" + operationsCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationCheckingConstraintsAndStructureTargetNodeSetAfterFix);

				// Constraints are refreshed again so the second check sees the target as
				// NodeSetFixer left it.
				targetTransaction.CheckConstraints();
				targetNodeSetChecker.Check();

				sendProgressionInformations(ProgressionInformationsEventArgs.Level.Separator);

				#endregion

				#region Constraints graph and commit

				// The constraints graph is built from the writable wrapper and applied only when
				// lastUpdate is true; other steps commit without it.
				if (lastUpdate)
				{
					sendProgressionInformations(
						ProgressionInformationsEventArgs.Level.Information,
						currentOperation + ".4/" + operationsCount + " : " + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationBuildConstraintsGraphAndCommit);

					ConstraintsGraph constraintsGraph = new ConstraintsGraph(writableTargetNodeSet, targetTransaction);
					constraintsGraph.ApplyOnNodeSet(targetTransaction);
				}

				currentStepProgress = 100;

				// A last forced check reports remaining violations as errors. They do not prevent
				// the commit.
				applicationsExceptions = targetNodeSet.ForceCheckConstraints(targetTransaction);
				foreach (ApplicationErrorException e in applicationsExceptions)
					sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, e.ToString());

				// Every target change of this step, from the first kind import through
				// NodeSetFixer and the graph, is committed here at once. An exception earlier
				// skips the commit and goes straight to the finally block.
				targetTransaction.Commit();

				sendProgressionInformations(ProgressionInformationsEventArgs.Level.Separator);

				#endregion

				sendProgressionInformations(ProgressionInformationsEventArgs.Level.Separator);
			}
			finally
			{
				// Both transactions are disposed whether or not the step completed. The null
				// checks skip a transaction field that was never assigned.
				if (targetTransaction != null)
					targetTransaction.Dispose();
				if (sourceTransaction != null)
					sourceTransaction.Dispose();
			}
		}

		#endregion
	}
}
