/*
 * Supplies helper routines for a node set updater: computing and caching parsed attribute default
 * values, filtering and collecting nodes from a node set, generating keys for new tree children,
 * and relaying progress messages to event subscribers. getDefaultValue shares the
 * computedDefaultValues cache across calls and works against the target transaction. The
 * node-collecting helpers read whichever node set and transaction they are given. Progress events
 * are raised only when handlers are attached. The IProgressReporter members route informational
 * reports into the same event, discard percentages and never signal cancellation. Two serializable
 * updating rules follow: one carries a text message, and the other copies a flag from source
 * ErrorMessage nodes to matching target Message nodes in its finalize step.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.RuleSetMigration {
	public delegate void DictionaryBuiltEventHandler(NodeSetMinorUpdater nodeSetMinorUpdater, UpdatingRulesDictionary dictionary);
	public enum StartType { FromClient };

	public partial class NodeSetMinorUpdater : IProgressReporter {

		/// <summary>
		/// Returns the evaluated default value of an attribute, computing it once per attribute and
		/// caching it in computedDefaultValues. The raw default is parsed with a static expression
		/// of the matching type, and that parsed expression is stored back on the attribute through
		/// SetParsedDefaultValue. The evaluated result is then cached, so later calls for the same
		/// attribute return it without reparsing.
		/// </summary>
		private object getDefaultValue(Norrizo.Ralvivia.WritableNodeSet.WritableNodeSet writableNodeSet, ExpressionParser parser, Norrizo.Ralvivia.Data.Attribute attribute) {

			if (!computedDefaultValues.ContainsKey(attribute)) {
				// A missing default returns null without caching anything, so this check repeats
				// on every call for such an attribute.
				if (attribute.GetDefaultValue(targetTransaction) == null)
					return null;

				// State defaults evaluate to a node of the kind found in the writable node set's
				// structure by the state kind's code. The cache keeps the node's Node_ rather than
				// the wrapper, and a null evaluation is cached as null.
				if (attribute is State) {
					NodeStaticExpression defaultExpression = new NodeStaticExpression(parser, attribute.GetDefaultValue(targetTransaction),
						writableNodeSet.Structure.Kind(((State)attribute).GetStateKind(targetTransaction).GetCode(targetTransaction)));
					attribute.SetParsedDefaultValue(defaultExpression, targetTransaction);
					Norrizo.Ralvivia.WritableNodeSet.Node defaultNode = defaultExpression.Evaluate(targetTransaction);
					computedDefaultValues[attribute] = defaultNode == null ? null : defaultNode.Node_;
				}
				else if (attribute is StringField || attribute is Norrizo.Ralvivia.Data.StringField) {
					StringStaticExpression defaultExpression = new StringStaticExpression(parser, attribute.GetDefaultValue(targetTransaction));
					attribute.SetParsedDefaultValue(defaultExpression, targetTransaction);
					computedDefaultValues[attribute] = defaultExpression.Evaluate(targetTransaction);
				}
				else if (attribute is IntField || attribute is RankField) {
					IntStaticExpression defaultExpression = new IntStaticExpression(parser, attribute.GetDefaultValue(targetTransaction));
					attribute.SetParsedDefaultValue(defaultExpression, targetTransaction);
					computedDefaultValues[attribute] = defaultExpression.Evaluate(targetTransaction);
				}
				else if (attribute is DoubleField) {
					DoubleStaticExpression defaultExpression = new DoubleStaticExpression(parser, attribute.GetDefaultValue(targetTransaction));
					attribute.SetParsedDefaultValue(defaultExpression, targetTransaction);
					computedDefaultValues[attribute] = defaultExpression.Evaluate(targetTransaction);
				}
				else if (attribute is DecimalField) {
					DecimalStaticExpression defaultExpression = new DecimalStaticExpression(parser, attribute.GetDefaultValue(targetTransaction));
					attribute.SetParsedDefaultValue(defaultExpression, targetTransaction);
					computedDefaultValues[attribute] = defaultExpression.Evaluate(targetTransaction);
				}
				else if (attribute is BoolField) {
					BoolStaticExpression defaultExpression = new BoolStaticExpression(parser, attribute.GetDefaultValue(targetTransaction));
					attribute.SetParsedDefaultValue(defaultExpression, targetTransaction);
					computedDefaultValues[attribute] = defaultExpression.Evaluate(targetTransaction);
				}
				else if (attribute is DateTimeField) {
					DateTimeStaticExpression defaultExpression = new DateTimeStaticExpression(parser, attribute.GetDefaultValue(targetTransaction));
					attribute.SetParsedDefaultValue(defaultExpression, targetTransaction);
					computedDefaultValues[attribute] = defaultExpression.Evaluate(targetTransaction);
				}
				else if (attribute is FileField) {
					ObjectStaticExpression defaultExpression = new ObjectStaticExpression(parser, attribute.GetDefaultValue(targetTransaction));
					attribute.SetParsedDefaultValue(defaultExpression, targetTransaction);
					computedDefaultValues[attribute] = defaultExpression.Evaluate(targetTransaction);
				}
				else
					throw new ArgumentException("Unknown type of attribute (" + attribute.ToString(targetTransaction) + ")");
			}

			return computedDefaultValues[attribute];
		}

		/// <summary>
		/// Keeps each heap node whose contributor's kind is not ModeKind (as tested by Is), plus
		/// those whose contributor has Implemented set to true. It therefore drops only ModeKind
		/// contributors marked as not implemented. The input order is preserved and the input list
		/// is left unchanged; both lookups use the source node set and transaction.
		/// </summary>
		private List<HeapNode> removeNotImplementedKinds(List<HeapNode> sourceDsetaClasses) {
			Kind modeKind = sourceNodeSet.FindKind("ModeKind", sourceTransaction);
			Field implementedField = modeKind.Fields["Implemented", sourceTransaction];

			List<HeapNode> implementedFieldNodes = new List<HeapNode>();
			foreach (HeapNode heapNode in sourceDsetaClasses) {
				if (!heapNode.GetContributor(sourceTransaction).GetKind(sourceTransaction).Is(modeKind, sourceTransaction) || (bool)heapNode.GetContributor(sourceTransaction).GetValue(implementedField, sourceTransaction))
					implementedFieldNodes.Add(heapNode);
			}

			return implementedFieldNodes;
		}

		/// <summary>
		/// Collects every node of the concrete kinds named by the heap nodes that the Application
		/// and Accessing filters return. Each contributor is a tree node whose key is read as a
		/// kind name, and all nodes of that kind are added. The dictionary maps each node to itself
		/// and serves as a set.
		/// </summary>
		private Dictionary<Node, Node> getApplicativeAndAccessingNodes(Norrizo.Ralvivia.Data.NodeSet nodeSet, BaseTransaction transaction) {
			Dictionary<Node, Node> applicativeAndAccessingNodes = new Dictionary<Node, Node>();

			List<HeapNode> applicativeAndAccessingHeapNodes = NodeSetChecker.NodeSetChecker.GetDsetaClassesByFilter(nodeSet, "Application", transaction);
			applicativeAndAccessingHeapNodes.AddRange(NodeSetChecker.NodeSetChecker.GetDsetaClassesByFilter(nodeSet, "Accessing", transaction));
			Kind applicativeKind;
			foreach (HeapNode applicativeAndAccessingHeapNode in applicativeAndAccessingHeapNodes) {
				// A key that FindKind rejects with ArgumentException skips that entry instead of
				// failing the whole collection.
				try {
					applicativeKind = nodeSet.FindKind((string)((TreeNode)applicativeAndAccessingHeapNode.GetContributor(transaction)).GetKey(transaction), transaction);
				}
				catch (ArgumentException) {
					continue;
				}

				// Abstract and root kinds are skipped and contribute no nodes of their own.
				if (applicativeKind.GetIsAbstract(transaction) || applicativeKind.IsRoot)
					continue;

				foreach (Node node in applicativeKind.GetAllNodes(transaction)) {
					// A node reached through both filters or through two kinds is added once.
					if (applicativeAndAccessingNodes.ContainsKey(node))
						continue;
					applicativeAndAccessingNodes.Add(node, node);
				}
			}

			return applicativeAndAccessingNodes;
		}

    /// <summary>
    /// Returns the given node and, recursively, every node below it through tree, link, only and
    /// heap child relations, as a self-mapped dictionary used as a set. For example, a father with
    /// two tree children that each hold one only child yields five entries.
    /// </summary>
    private System.Collections.Generic.Dictionary<Node, Node> getChildrenNodes(Node father, BaseTransaction transaction) {
			System.Collections.Generic.Dictionary<Node, Node> childrenNodesDictionary = new System.Collections.Generic.Dictionary<Node, Node>();
			childrenNodesDictionary.Add(father, father);

			foreach (TreeKind childTreeKind in father.GetKind(transaction).ChildTreeKinds[transaction]) {
        foreach (TreeNode childTreeNode in father.ChildrenFiltered(childTreeKind, transaction)) {
					System.Collections.Generic.Dictionary<Node, Node> childChildrenNodesDictionary = getChildrenNodes(childTreeNode, transaction);
					// Dictionary.Add throws on a duplicate key, so the walk depends on each node
					// being reached by a single path.
					foreach (Node node in childChildrenNodesDictionary.Keys) 
						childrenNodesDictionary.Add(node,node);
				}
			}

			foreach (KeyKind keyKind in father.GetKind(transaction).ChildKeyKinds[transaction]) {
				// A link node sits under one parent per key kind. Following it only from the link
				// kind's first key kind keeps it from being collected more than once.
				if (keyKind.LinkKind.KeyKinds[0, transaction] != keyKind)
					continue;
        foreach (LinkNode linkNode in father.Children(keyKind, transaction)) {
					System.Collections.Generic.Dictionary<Node, Node> childChildrenNodesDictionary = getChildrenNodes(linkNode, transaction);
					foreach (Node node in childChildrenNodesDictionary.Keys) 
						childrenNodesDictionary.Add(node,node);
				}
			}

			foreach (OnlyKind onlyKind in father.GetKind(transaction).ChildOnlyKinds[transaction]) {
        Node onlyNode = father.ChildFiltered(onlyKind, transaction);
				// Only and heap children are optional, so a missing one is skipped.
				if (onlyNode == null)
					continue;
				System.Collections.Generic.Dictionary<Node, Node> childChildrenNodesDictionary = getChildrenNodes(onlyNode, transaction);
				foreach (Node node in childChildrenNodesDictionary.Keys) 
					childrenNodesDictionary.Add(node,node);
			}

			foreach (HeapKind heapKind in father.GetKind(transaction).ChildHeapKinds[transaction]) {
        HeapNode heapNode = father.ChildFiltered(heapKind, transaction);
				if (heapNode == null)
					continue;
				System.Collections.Generic.Dictionary<Node, Node> childChildrenNodesDictionary = getChildrenNodes(heapNode, transaction);
				foreach (Node node in childChildrenNodesDictionary.Keys) 
					childrenNodesDictionary.Add(node,node);
			}

			return childrenNodesDictionary;
		}

		/// <summary>
		/// Groups a target tree kind with two key kinds, a key number and a target state, and
		/// generates keys for new children of that tree kind.
		/// </summary>
		private class LinkKindToTreeKindWithStateInfos {
			public int Key;
			public KeyKind ReplacedWithTreeParentKeyKind ;
			public KeyKind ReplacedWithStateKeyKind ;
			public TreeKind TargetTreeKind;
			public State TargetState;

			public LinkKindToTreeKindWithStateInfos(TreeKind targetTreeKind) {
				// Key starts at zero and both key kinds start at null; TargetState keeps its
				// default null.
				Key = 0;
				ReplacedWithStateKeyKind = null;
				ReplacedWithTreeParentKeyKind = null;
				TargetTreeKind = targetTreeKind;
			}
			/// <summary>
			/// Produces a key for the next child of the tree kind under targetTreeParentNode.
			/// Auto-increment keys advance their counter, while other key types derive the value
			/// from the current child count plus one. For a parent with 2 children this gives 3 for
			/// rank or int keys, "3" for string keys and 3m for decimal keys. Date-time keys get
			/// the current time plus 3 units of the key's accuracy.
			/// </summary>
			public object GetKey(Node targetTreeParentNode, BaseTransaction targetTransaction) {

				Key targetKey = TargetTreeKind.GetKey(targetTransaction);
				if (targetKey is AutoIncrementKey)
					return ((AutoIncrementKey)targetKey).IncrementAndGetLastValue(targetTransaction);

				// Children are counted through the tree kind's parent relation on the given
				// parent.
				int numChildren = targetTreeParentNode.ChildrenNodeGuids(TargetTreeKind.GetParentRelation(targetTransaction), targetTransaction).Count;
				if (targetKey is RankKey || targetKey is IntKey)
					return (numChildren + 1);
				else if (targetKey is StringKey)
					return (numChildren + 1).ToString();
				else if (targetKey is DecimalKey)
					return new decimal(numChildren + 1);
				else if (targetKey is DateTimeKey) {
					// The date is based on the local clock at call time. An accuracy not listed in
					// the switch returns the current time unchanged.
					DateTime seed = DateTime.Now;
					switch (((DateTimeKey)targetKey).GetAccuracy(targetTransaction)) {
					case DateTimeKeyAccuracy.Year:
						seed = seed.AddYears(numChildren + 1);
						break;
					case DateTimeKeyAccuracy.Month:
						seed = seed.AddMonths(numChildren + 1);
						break;
					case DateTimeKeyAccuracy.Day:
						seed = seed.AddDays(numChildren + 1);
						break;
					case DateTimeKeyAccuracy.Hour:
						seed = seed.AddHours(numChildren + 1);
						break;
					case DateTimeKeyAccuracy.Minute:
						seed = seed.AddMinutes(numChildren + 1);
						break;
					case DateTimeKeyAccuracy.Second:
						seed = seed.AddSeconds(numChildren + 1);
						break;
					}
					return seed;
				}
				// Any other key type gets no generated key.
				throw new NotImplementedException("TreeKey type not implemented");
			}
		}

		/// <summary>
		/// Raises ProgressionStatusChange with the current step size and progress, and only when a
		/// handler is attached.
		/// </summary>
		private void sendProgressionStatus() {
			if (ProgressionStatusChange != null)
				ProgressionStatusChange(this, new ProgressionStatusEventArgs(currentStepSize, currentStepProgress));
		}

		private void sendProgressionInformations(ProgressionInformationsEventArgs.Level level, string message) {
			if (ProgressionInformationsArrived != null)
				ProgressionInformationsArrived(this, new ProgressionInformationsEventArgs(level, message));
		}

		/// <summary>
		/// Raises one event per item of a batch of messages; a null batch is ignored.
		/// </summary>
		private void sendProgressionInformations(IEnumerable<ProgressionInformationsEventArgs> messages) {
			if (ProgressionInformationsArrived != null && messages != null)
				foreach (ProgressionInformationsEventArgs eventArgs in messages)
					ProgressionInformationsArrived(this, eventArgs);
		}

		/// <summary>
		/// Sends the level with an empty message.
		/// </summary>
		private void sendProgressionInformations(ProgressionInformationsEventArgs.Level level) {
			if (ProgressionInformationsArrived != null)
				ProgressionInformationsArrived(this, new ProgressionInformationsEventArgs(level, ""));
		}

		/// <summary>
		/// Forwards checker messages to this updater's subscribers as a new event argument with the
		/// same level and message, using this updater as the sender.
		/// </summary>
		void nodeSetCheckerAndFixer_ProgressionInformationsArrived(object sender, ProgressionInformationsEventArgs e) {
			sendProgressionInformations(e.MessageLevel, e.Message);
		}

		#region IProgressReporter Membri di

		/// <summary>
		/// Never signals cancellation.
		/// </summary>
		public bool CancellationPending {
			get { return false; }
		}

		/// <summary>
		/// Percentage reports are discarded; progress status is published separately through
		/// sendProgressionStatus.
		/// </summary>
		public void ReportProgress(int progressPercentage, object args) {
		}

		public void ReportProgress(int progressPercentage) {
		}

		/// <summary>
		/// Relays ProgressionInformationsEventArgs payloads; any other argument, including null, is
		/// ignored.
		/// </summary>
		public void ReportInfo(object args) {
			if (args is ProgressionInformationsEventArgs) {
				ProgressionInformationsEventArgs info = (ProgressionInformationsEventArgs)args;

				sendProgressionInformations(info.MessageLevel, info.Message);
			}
		}

		#endregion
	}

	#region updating rules
	/// <summary>
	/// Updating rule that carries a text message. ToString prefixes the text with an INFORM tag,
	/// and Clone copies the text into a new rule.
	/// </summary>
	[Serializable]
	public class InformationRule : UpdatingRule {
		public string Information;

		#region public
		public InformationRule()
			: this("") {
		}

		public InformationRule(string information) {
			this.Information = information;
		}

		public override string ToString() {
			return "[INFORM] " + Information;
		}

		public override object Clone() {
			return new InformationRule(Information);
		}
		#endregion
	}

	/// <summary>
	/// Copies the OnlyTriggeredIfRelatedToAnUserIncomingEvent value of every source ErrorMessage
	/// node to the matching node of the target Message kind. Nothing is prepared in init, and all
	/// the work happens in finalize.
	/// </summary>
	[Serializable]
	public class MoveIsUserActionCustomRule : CustomRule {
		#region public
		public MoveIsUserActionCustomRule()
			: base("Move IsUserAction from ErrorMessage to base class Message") {
		}

		public override List<ProgressionInformationsEventArgs> init(Norrizo.Ralvivia.Data.NodeSet sourceNodeSet, Norrizo.Ralvivia.Data.NodeSet targetNodeSet, BaseTransaction sourceTransaction, BaseTransaction targetTransaction) {
			List<ProgressionInformationsEventArgs> progressionInfos = new List<ProgressionInformationsEventArgs>();
			return progressionInfos;
		}

		public override List<ProgressionInformationsEventArgs> finalize(Norrizo.Ralvivia.Data.NodeSet sourceNodeSet, Norrizo.Ralvivia.Data.NodeSet targetNodeSet, UpdatingRulesDictionary dictionary, BaseTransaction sourceTransaction, BaseTransaction targetTransaction) {
			List<ProgressionInformationsEventArgs> progressionInfos = new List<ProgressionInformationsEventArgs>();
			Kind sourceErrorMessageKind = sourceNodeSet.FindKind("ErrorMessage", sourceTransaction);
			Field isUserActionField = sourceErrorMessageKind.Fields["OnlyTriggeredIfRelatedToAnUserIncomingEvent", sourceTransaction];
			Kind targetErrorMessageKind = targetNodeSet.FindKind("ErrorMessage", targetTransaction);
			Kind targetMessageKind = targetNodeSet.FindKind("Message", targetTransaction);
			Field targetIsUserActionField = targetMessageKind.Fields["OnlyTriggeredIfRelatedToAnUserIncomingEvent", targetTransaction];

			Node msg;
			foreach (TreeNode n in sourceErrorMessageKind.GetAllNodes(sourceTransaction)) {
				// The target node is found by the first two key values of the source node. The
				// source key list must therefore hold at least two entries that also identify the
				// node in the target Message kind.
				msg = targetMessageKind.FindNodeByPK(targetTransaction, ((List<object>)n.GetKeys(sourceTransaction))[0],((List<object>)n.GetKeys(sourceTransaction))[1]);
				msg.SetValue(targetIsUserActionField,n.GetValue(isUserActionField, sourceTransaction), targetTransaction);
			}
			return progressionInfos;
		}

		public override object Clone() {
			return new MoveIsUserActionCustomRule();
		}
		#endregion
	}
	#endregion
}
