/*
 * Migration rule whose work happens only after the copy, in finalize on the target node set.
 * Finalize first resolves the Kind, Property, State and KeyKind kinds and their string fields. It
 * then walks every node of each kind, in that order, and fills each listed field that is still
 * null with a default computed by the target node set. Any exception stops the pass and comes back
 * as a single Error entry instead of propagating.
 */
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;
using System.Collections.Generic;


namespace Norrizo.Ralvivia.RuleSetMigration
{
	[System.Serializable]
	public class NameHeaderLabelAllowNullCustomRule : CustomRule
	{
		/// <summary>
		/// The base receives the text that describes this rule.
		/// </summary>
		public NameHeaderLabelAllowNullCustomRule()
			: base("Set Kind.Name, Kind.GroupingNodeCode, Kind.Header, Kind.GroupingNodeLabel, KeyKind.Name, KeyKind.Header, KeyKind.ReverseGroupingNodeLabel, Property.Name, Property.Header, State.ReverseName and  State.ReverseGroupingNodeLabel with a computed value.")
		{
		}

		/// <summary>
		/// There is nothing to prepare before migration, so init returns an empty message list.
		/// </summary>
		public override List<ProgressionInformationsEventArgs> init(Norrizo.Ralvivia.Data.NodeSet sourceNodeSet, Norrizo.Ralvivia.Data.NodeSet targetNodeSet, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
		{
			return new List<ProgressionInformationsEventArgs>();
		}

		public override List<ProgressionInformationsEventArgs> finalize(Norrizo.Ralvivia.Data.NodeSet sourceNodeSet, Norrizo.Ralvivia.Data.NodeSet targetNodeSet, UpdatingRulesDictionary dictionary, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
		{
			// On success this list stays empty; it only ever receives the one error added in the
			// catch.
			List<ProgressionInformationsEventArgs> progressionInformationsEventArgs = new List<ProgressionInformationsEventArgs>();
			try
			{
				TreeKind kind = (TreeKind)targetNodeSet.FindKind("Kind", targetTransaction);
				StringField fieldGroupingNodeCode = (StringField)kind.Fields["GroupingNodeCode", targetTransaction];
				StringField fieldKindName = (StringField)kind.Fields["Name", targetTransaction];
				StringField fieldKindHeader = (StringField)kind.Fields["Header", targetTransaction];
				StringField fieldGroupingNodeLabel = (StringField)kind.Fields["GroupingNodeLabel", targetTransaction];

				TreeKind propertyKind = (TreeKind)targetNodeSet.FindKind("Property", targetTransaction);
				LinkKind propertyGroupKind = (LinkKind)targetNodeSet.FindKind("PropertyGroup", targetTransaction);
				// This is the PropertyGroup key that points at a Kind node. It is used below to
				// reach a property's owning kind through its link parent.
				KeyKind propertyKey = propertyGroupKind.KeyKinds[kind, "", targetTransaction];

				StringField fieldPropertyName = (StringField)propertyKind.Fields["Name", targetTransaction];
				StringField fieldPropertyHeader = (StringField)propertyKind.Fields["Header", targetTransaction];
				
				TreeKind stateKind = (TreeKind)targetNodeSet.FindKind("State", targetTransaction);
				// This is the StateParent state that ties a State node to a Kind.
				State stateState = stateKind.States[kind, "StateParent", targetTransaction];

				StringField fieldStateReverseName = (StringField)stateKind.Fields["ReverseName", targetTransaction];
				StringField fieldStateReverseGroupingNodeLabel = (StringField)stateKind.Fields["ReverseGroupingNodeLabel", targetTransaction];

				TreeKind keyKind = (TreeKind)targetNodeSet.FindKind("KeyKind", targetTransaction);
				StringField fieldKeyName = (StringField)keyKind.Fields["Name", targetTransaction];
				StringField fieldKeyHeader = (StringField)keyKind.Fields["Header", targetTransaction];
				StringField fieldKeyReverseGroupingNodeLabel = (StringField)keyKind.Fields["ReverseGroupingNodeLabel", targetTransaction];
				State keyKeyParent = keyKind.States[kind, "KeyParent", targetTransaction];


				// Only null values are replaced, so a value already set is kept. A second run only
				// touches fields that are still null.
				foreach(TreeNode kindNode in kind.GetAllNodes(targetTransaction))
				{
					if (kindNode.GetValue(fieldKindName, targetTransaction) == null)
						kindNode.SetValue(fieldKindName, targetNodeSet.DefaultName(kindNode, targetTransaction), targetTransaction);

					if (kindNode.GetValue(fieldGroupingNodeCode, targetTransaction) == null)
						kindNode.SetValue(fieldGroupingNodeCode, targetNodeSet.DefaultGroupingNodeCode(kindNode, targetTransaction), targetTransaction);

					if (kindNode.GetValue(fieldKindHeader, targetTransaction) == null)
						kindNode.SetValue(fieldKindHeader, targetNodeSet.DefaultHeader(kindNode, targetTransaction), targetTransaction);

					if (kindNode.GetValue(fieldGroupingNodeLabel, targetTransaction) == null)
						kindNode.SetValue(fieldGroupingNodeLabel, targetNodeSet.DefaultGroupingNodeLabel(kindNode, targetTransaction), targetTransaction);
				}

				foreach (TreeNode propertyNode in propertyKind.GetAllNodes(targetTransaction))
				{
					// Every property gets a default Name, whether or not it is a state.
					if (propertyNode.GetValue(fieldPropertyName, targetTransaction) == null)
						propertyNode.SetValue(fieldPropertyName, targetNodeSet.DefaultName(propertyNode, targetTransaction), targetTransaction);
					// Header, ReverseName and ReverseGroupingNodeLabel are filled only for
					// properties that are also State nodes. Plain properties keep a null Header.
					if (propertyNode.Is(stateKind, targetTransaction))
					{
						TreeNode stateNode = (TreeNode)propertyNode.GetNode(stateState, targetTransaction);
						// The property's parent is cast to LinkNode and its result to TreeNode. A
						// node that does not fit raises an exception, which ends the whole pass
						// through the catch below.
						TreeNode kindNode = (TreeNode)((LinkNode)propertyNode.GetParent(targetTransaction)).GetNode(propertyKey, targetTransaction);
						
						if (propertyNode.GetValue(fieldPropertyHeader, targetTransaction) == null)
							propertyNode.SetValue(fieldPropertyHeader, targetNodeSet.DefaultHeader(propertyNode, targetTransaction), targetTransaction);

						if (propertyNode.GetValue(fieldStateReverseName, targetTransaction) == null)
							propertyNode.SetValue(fieldStateReverseName, targetNodeSet.DefaultReverseName(propertyNode, targetTransaction), targetTransaction);

						if (propertyNode.GetValue(fieldStateReverseGroupingNodeLabel, targetTransaction) == null)
							propertyNode.SetValue(fieldStateReverseGroupingNodeLabel, targetNodeSet.DefaultReverseGroupingNodeLabel(propertyNode, targetTransaction), targetTransaction);
					}
				}

				// Each KeyKind node gets a default Name, Header and ReverseGroupingNodeLabel when
				// these are null.
				foreach (TreeNode keyKindNode in keyKind.GetAllNodes(targetTransaction))
				{
					Node kindNode = keyKindNode.GetNode(keyKeyParent, targetTransaction);
					Node groupNode = keyKindNode.GetParent(targetTransaction);

					if (keyKindNode.GetValue(fieldKeyName, targetTransaction) == null)
						keyKindNode.SetValue(fieldKeyName, targetNodeSet.DefaultName(keyKindNode, targetTransaction), targetTransaction);

					if (keyKindNode.GetValue(fieldKeyHeader, targetTransaction) == null)
						keyKindNode.SetValue(fieldKeyHeader, targetNodeSet.DefaultHeader(keyKindNode, targetTransaction), targetTransaction);

					if (keyKindNode.GetValue(fieldKeyReverseGroupingNodeLabel, targetTransaction) == null)
						keyKindNode.SetValue(fieldKeyReverseGroupingNodeLabel, targetNodeSet.DefaultReverseGroupingNodeLabel(keyKindNode, targetTransaction), targetTransaction);
				}
			}
			catch (System.Exception e)
			{
				// Only the message is kept. Values set before the failure are not undone here, and
				// later nodes are left unprocessed.
				progressionInformationsEventArgs.Add(new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.Error, e.Message));
			}

			return progressionInformationsEventArgs;
		}

		/// <summary>
		/// The rule carries no state, so a fresh instance is a full copy.
		/// </summary>
		public override object Clone()
		{
			return new NameHeaderLabelAllowNullCustomRule();
		}
	}
}
