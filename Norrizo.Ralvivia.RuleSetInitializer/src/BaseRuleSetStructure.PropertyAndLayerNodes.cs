/*
 * Mirrors the data model's kinds into configuration tree nodes inside the shared transaction. For
 * each kind, the properties it declares become child nodes under the kind's property group. Each
 * is first created if its code lookup finds nothing, then re-found and overwritten from the model.
 * Base kinds get fixed lazy-loading and migration settings plus contribution links. Other kinds
 * get inheritance-layer prefix nodes, applying-of-inheritance links and mode-genesis links for
 * every tree level above each of their layer nodes.
 */
using System;
using System.Collections.Generic;

namespace Norrizo.Ralvivia.RuleSetInitializer
{
	using Data;

	public partial class BaseRuleSetStructure
	{
		#region Fill Dseta Base Structure Methods

		/// <summary>
		/// Does nothing unless the kind is a base kind. A base kind gets two fixed settings and one
		/// contribution link per contributor kind. Each link is looked up first, so a rerun over
		/// the same tree adds no duplicate links.
		/// </summary>
		private void setKindSpecificAttributesToNode(HeapKind kind, TreeNode kindNode)
		{
			if (kind.IsBaseKind)
			{
				kindNode.SetNode(this.BaseKind_LazyLoading, this.LazyLoading_AlwaysPresent, this.transaction);
				kindNode.SetNode(this.BaseKind_MigrationBehaviour, this.MigrationBehaviour_KeepDataAndKeepStructure, this.transaction);

				foreach (Kind contributorKind in kind.GetContributorKinds(transaction)[transaction])
				{
					// The link's far end is not the contributor's class node itself but that
					// node's child of the kind returned by DsetaClass.GetContributorKinds.
					HeapNode contributorBaseNode = findNodeCorrespondingToDsetaClass(contributorKind).Child(DsetaClass.GetContributorKinds(this.transaction), this.transaction);
					LinkNode contributionLinkNode = this.ContributionLink.GetNode(this.transaction, kindNode, contributorBaseNode);

					// A link is created only when GetNode found none for this pair of nodes.
					if (contributionLinkNode == null)
						contributionLinkNode = newLinkNode(this.ContributionLink, kindNode, contributorBaseNode, this.transaction);
				}

			}
		}

		/// <summary>
		/// Only properties whose Kind is this very kind are handled. Properties reached through
		/// another kind are left to that kind's own node. For each property, create runs before
		/// update because each update method re-finds the node by code and uses it without a null
		/// check. A property that is not a Field, State or Trigger throws NotImplementedException.
		/// </summary>
		private void addPropertiesNodes(Kind kind, TreeNode kindNode)
		{
			foreach (Property property in kind.GetProperties(this.transaction))
			{
				if (property.Kind == kind)
				{
					if (property is Field)
					{
						createFieldNodeToKindNode(kind, kindNode, (Field)property);
						updateExistingFieldNodeToKindNode(kind, kindNode, (Field)property);
					}
					else
						if (property is State)
						{
							createStateNodeToKindNode(kind, kindNode, (State)property);
							updateExistingStateNodeToKindNode(kind, kindNode, (State)property);
						}
						else
							if (property is Trigger)
							{
								createTriggerNodeToKindNode(kind, kindNode, (Trigger)property);
								updateExistingTriggerNodeToKindNode(kind, kindNode, (Trigger)property);
							}
							else
								throw new NotImplementedException();
				}
			}
		}
		/// <summary>
		/// Looks up the field's child node by its code under the kind's property group. The node
		/// kind, editor, icon flag and text-box line count are set only when that lookup returns
		/// null. Settings made here are not touched by the update step, so they survive later runs.
		/// </summary>
		private void createFieldNodeToKindNode(Kind kind, TreeNode kindNode, Field field)
		{
			var parentNode = this.PropertyGroup.GetNode(this.transaction, kindNode, this.ConfigRootNode);

			object fieldCode = field.GetCode(this.transaction);

			TreeNode fieldNode = parentNode.Child(this.Property.GetParentRelation(this.transaction), fieldCode, this.transaction);

			if (fieldNode == null)
			{
				/// new field definition
				TreeKind fieldKind;
				// The first matching subtype check picks the tree kind. File fields are split
				// further by their format, and any other format or field subtype throws before a
				// node is created.
				if (field is StringField)
					fieldKind = this.StringField;
				else
					if (field is BoolField)
						fieldKind = this.BoolField;
					else
						if (field is IntField)
							fieldKind = this.IntField;
						else
							if (field is DoubleField)
								fieldKind = this.DoubleField;
							else
								if (field is DecimalField)
									fieldKind = this.DecimalField;
								else
										if (field is DateTimeField)
											fieldKind = this.DateTimeField;
										else
											if (field is RankField)
												fieldKind = this.RankField;
											else
												if (field is FileField)
													switch (((FileField)field).GetFormat(this.transaction))
													{
														case FileFormat.Icon:
															fieldKind = this.IconField;
															break;
														case FileFormat.Image:
															fieldKind = this.ImageField;
															break;
														default:
															throw new NotImplementedException("Todo filefield format type: " + ((FileField)field).GetFormat(this.transaction));
													}
												else
													throw new NotImplementedException("Todo field type: " + field.GetType().Name);

				fieldNode = newTreeNode(fieldKind, parentNode, fieldCode);

				// editorNodes maps a field to its editor node; fields without an entry get no
				// editor here.
				if (editorNodes.ContainsKey(field))
				{

					// affectation de l'editor adequat
					fieldNode.SetNode(this.Property_Editor, editorNodes[field], this.transaction);
				}

				// A file field declared on a kind whose code is "Icon" is marked as the node icon.
				if (field is FileField && kind.GetCode(this.transaction) == "Icon")
				{
					fieldNode.SetValue(this.IconField_UseAsNodeIcon, true, this.transaction);

				}

				if (field is StringField)
				{
					var code = field.GetCode(this.transaction);

					// Only the codes "Description" (3 lines) and "Formula" (10 lines) get a line
					// count; other string fields keep the default.
					if (code == "Description")
					{
						fieldNode.SetValue(this.StringField_TextBoxLinesCount, 3, this.transaction);
					}
					else if (code == "Formula")
					{
						fieldNode.SetValue(this.StringField_TextBoxLinesCount, 10, this.transaction);
					}
				}

			}
		}
		/// <summary>
		/// Re-finds the field node by the same code lookup that createFieldNodeToKindNode uses and
		/// overwrites its attributes from the model on every call. The node must already exist, so
		/// this has to follow the create call. Name and header are derived by NodeSet from the node
		/// after the common values are written.
		/// </summary>
		private void updateExistingFieldNodeToKindNode(Kind kind, TreeNode kindNode, Field field)
		{
			var parentNode = this.PropertyGroup.GetNode(this.transaction, kindNode, this.ConfigRootNode);

			var fieldCode = field.GetCode(this.transaction);

			var fieldNode = parentNode.Child(this.Property.GetParentRelation(this.transaction), fieldCode, transaction);

			fieldNode.SetValue(this.Property_Rank, field.GetRank(this.transaction), this.transaction);
			fieldNode.SetValue(this.Property_Description, field.GetDescription(this.transaction), this.transaction);
			fieldNode.SetValue(this.Attribute_DefaultValue, field.GetDefaultValue(this.transaction), this.transaction);
			fieldNode.SetValue(this.Attribute_AllowNull, field.GetAllowNull(this.transaction), this.transaction);
			fieldNode.SetValue(this.Field_UniqueInKind, field.GetUniqueInKind(this.transaction), this.transaction);
			fieldNode.SetValue(this.Attribute_UniqueInParent, field.GetUniqueInParent(this.transaction), this.transaction);
			fieldNode.SetValue(this.Property_Name, NodeSet.DefaultName(fieldNode, transaction), this.transaction);
			fieldNode.SetValue(this.Property_Header, NodeSet.DefaultHeader(fieldNode, transaction), this.transaction);
			fieldNode.SetValue(this.Property_UseTextStyleForNameAndHeader, true, this.transaction);

			// The editor is reassigned on each run, so a changed map entry replaces the earlier
			// editor.
			if (editorNodes.ContainsKey(field))
			{
				// affectation de l'editor adequat
				fieldNode.SetNode(this.Property_Editor, editorNodes[field], this.transaction);

			}

			// Subtype-specific limits. BoolField and RankField add nothing. An unmatched type
			// throws a plain Exception, while creation throws NotImplementedException for the same
			// case.
			if (field is StringField)
			{
				fieldNode.SetValue(this.StringField_MaxLength, ((StringField)field).GetMaxLength(this.transaction), this.transaction);
				fieldNode.SetValue(this.StringField_MinLength, ((StringField)field).GetMinLength(this.transaction), this.transaction);

			}
			else
				if (field is BoolField)
				{

				}
				else
					if (field is IntField)
					{
						fieldNode.SetValue(this.IntField_MaxValue, ((IntField)field).GetMaxValue(this.transaction), this.transaction);
						fieldNode.SetValue(this.IntField_MinValue, ((IntField)field).GetMinValue(this.transaction), this.transaction);
					}
					else
						if (field is DoubleField)
						{
							fieldNode.SetValue(this.DoubleField_MaxValue, ((DoubleField)field).GetMaxValue(this.transaction), this.transaction);
							fieldNode.SetValue(this.DoubleField_MinValue, ((DoubleField)field).GetMinValue(this.transaction), this.transaction);
						}
						else
							if (field is DecimalField)
							{
								fieldNode.SetValue(this.DecimalField_MaxValue, ((DecimalField)field).GetMaxValue(this.transaction), this.transaction);
								fieldNode.SetValue(this.DecimalField_MinValue, ((DecimalField)field).GetMinValue(this.transaction), this.transaction);
							}
							else
									if (field is DateTimeField)
									{
										fieldNode.SetValue(this.DateTimeField_MaxValue, ((DateTimeField)field).GetMaxValue(this.transaction), this.transaction);
										fieldNode.SetValue(this.DateTimeField_MinValue, ((DateTimeField)field).GetMinValue(this.transaction), this.transaction);
										fieldNode.SetValue(this.DateTimeField_DateOnly, ((DateTimeField)field).GetDateOnly(this.transaction), this.transaction);
										fieldNode.SetValue(this.DateTimeField_HourOnly, ((DateTimeField)field).GetHourOnly(this.transaction), this.transaction);
										fieldNode.SetValue(this.DateTimeField_TimeZoneInvariant, ((DateTimeField)field).GetTimeZoneInvariant(this.transaction), this.transaction);
										fieldNode.SetValue(this.DateTimeField_Format, ((DateTimeField)field).GetFormat(this.transaction), this.transaction);
									}
									else
										if (field is RankField)
										{
											// done
										}
										else
											if (field is FileField)
											{
												// File formats other than Icon and Image set nothing
												// here, but creation already throws for them.
												switch (((FileField)field).GetFormat(this.transaction))
												{
													case FileFormat.Icon:
														// Here every icon-format field gets the flag on each
														// run, not only fields on a kind coded "Icon".
														fieldNode.SetValue(this.IconField_UseAsNodeIcon, true, this.transaction);
														break;
													case FileFormat.Image:
														// The image max size is the file field's GetMaxSize, declared on
														// BinaryField.
														fieldNode.SetValue(this.ImageField_MaxSize, ((FileField)field).GetMaxSize(this.transaction), this.transaction);
														break;
												}
											}
											else
												throw new Exception("Todo field type: " + field.GetType().Name);
		}

		/// <summary>
		/// A state node is found either by the state's code or by the key the update step gives it:
		/// version followed by the state kind's code. For example, version "Main" with state kind
		/// code "Customer" gives "MainCustomer". After one update the code lookup can miss, and the
		/// fallback finds the renamed node, so no second node is created.
		/// </summary>
		private void createStateNodeToKindNode(Kind kind, TreeNode kindNode, State state)
		{
			var parentNode = this.PropertyGroup.GetNode(this.transaction, kindNode, this.ConfigRootNode);

			object stateCode = state.GetCode(this.transaction);

			TreeNode stateNode = parentNode.Child(this.Property.GetParentRelation(this.transaction), stateCode, this.transaction)
				?? parentNode.Child(this.Property.GetParentRelation(this.transaction), state.GetVersion(this.transaction) + state.GetStateKind(this.transaction).GetCode(this.transaction), this.transaction);

			if (stateNode == null)
			{
				/// new state definition
				stateNode = newTreeNode(this.State, parentNode, stateCode);

				// The link to the state kind's class node is set only when the node is first
				// created.
				Node stateKindNode = findNodeCorrespondingToDsetaClass(state.GetStateKind(this.transaction));
				stateNode.SetNode(this.State_StateParentKind, stateKindNode, this.transaction);
			}
		}
		/// <summary>
		/// Renames the state node to version plus state kind code, then overwrites its attributes
		/// from the model. Like the other update methods, it expects the node that the create call
		/// ensured.
		/// </summary>
		private void updateExistingStateNodeToKindNode(Kind kind, TreeNode kindNode, State state)
		{
			var stateStateKind = state.GetStateKind(this.transaction);
			var stateStateKindNode = findNodeCorrespondingToDsetaClass(stateStateKind);
			string stateStateKindCode = stateStateKind.GetCode(this.transaction);

			var parentNode = this.PropertyGroup.GetNode(this.transaction, kindNode, this.ConfigRootNode);

			var stateCode = state.GetCode(this.transaction);

			var stateNode = parentNode.Child(this.Property.GetParentRelation(this.transaction), stateCode, transaction)
				?? parentNode.Child(this.Property.GetParentRelation(this.transaction), state.GetVersion(this.transaction) + stateStateKindCode, transaction);

			var stateVersion = state.GetVersion(this.transaction);

			// Rekeying here is why both state lookups need the composite-key fallback.
			stateNode.SetKey(stateVersion + stateStateKindCode, this.transaction);
			stateNode.SetValue(this.State_Version, stateVersion, this.transaction);
			stateNode.SetValue(this.Property_Rank, state.GetRank(this.transaction), this.transaction);
			stateNode.SetValue(this.Property_Description, state.GetDescription(this.transaction), this.transaction);
			stateNode.SetValue(this.Attribute_AllowNull, state.GetAllowNull(this.transaction), this.transaction);
			// State_OneToOne is filled from the state's UniqueInKind value.
			stateNode.SetValue(this.State_OneToOne, state.GetUniqueInKind(this.transaction), this.transaction);
			stateNode.SetValue(this.Attribute_UniqueInParent, state.GetUniqueInParent(this.transaction), this.transaction);
			stateNode.SetValue(this.State_ReverseVersion, state.GetReverseVersion(this.transaction), this.transaction);
			stateNode.SetValue(this.Attribute_DefaultValue, state.GetDefaultValue(this.transaction), this.transaction);
			stateNode.SetValue(this.State_DeleteCascade, state.GetDeleteCascade(this.transaction), this.transaction);
			stateNode.SetValue(this.State_ConstrainedByInheritance, state.GetConstrainedByInheritance(this.transaction), this.transaction);

			// Display names and reverse labels are derived by NodeSet after the key and values
			// above are in place.
			stateNode.SetValue(this.Property_Name, NodeSet.DefaultName(stateNode, transaction), this.transaction);
			stateNode.SetValue(this.Property_Header, NodeSet.DefaultHeader(stateNode, transaction), this.transaction);
			stateNode.SetValue(this.Property_UseTextStyleForNameAndHeader, true, this.transaction);
			stateNode.SetValue(this.State_ReverseName, NodeSet.DefaultReverseName(stateNode, transaction), this.transaction);
			stateNode.SetValue(this.State_ReverseGroupingNodeLabel, NodeSet.DefaultReverseGroupingNodeLabel(stateNode, transaction), this.transaction);
		}

		/// <summary>
		/// Adds a plain trigger node under the property group when none with the trigger's code
		/// exists; all its values are written by the update step.
		/// </summary>
		private void createTriggerNodeToKindNode(Kind kind, TreeNode kindNode, Trigger trigger)
		{
			var parentNode = this.PropertyGroup.GetNode(this.transaction, kindNode, this.ConfigRootNode);

			object triggerCode = trigger.GetCode(this.transaction);

			TreeNode triggerNode = parentNode.Child(this.Property.GetParentRelation(this.transaction), triggerCode, this.transaction);

			if (triggerNode == null)
			{
				/// new trigger definition
				triggerNode = newTreeNode(this.Trigger, parentNode, triggerCode);
			}
		}
		/// <summary>
		/// Re-finds the trigger node by code and overwrites rank, description, name and header each
		/// run.
		/// </summary>
		private void updateExistingTriggerNodeToKindNode(Kind kind, TreeNode kindNode, Trigger trigger)
		{
			var parentNode = this.PropertyGroup.GetNode(this.transaction, kindNode, this.ConfigRootNode);

			var triggerCode = trigger.GetCode(this.transaction);

			var triggerNode = parentNode.Child(this.Property.GetParentRelation(this.transaction), triggerCode, transaction);

			triggerNode.SetValue(this.Property_Rank, trigger.GetRank(this.transaction), this.transaction);
			triggerNode.SetValue(this.Property_Description, trigger.GetDescription(this.transaction), this.transaction);
			triggerNode.SetValue(this.Property_Name, NodeSet.DefaultName(triggerNode, transaction), this.transaction);
			triggerNode.SetValue(this.Property_Header, NodeSet.DefaultHeader(triggerNode, transaction), this.transaction);
			triggerNode.SetValue(this.Property_UseTextStyleForNameAndHeader, true, this.transaction);
		}
		#endregion
		#region Fill Inheritance Layers Methods

		/// <summary>
		/// Only kinds that are neither base kinds nor inheritance-layer kinds are processed. Layer
		/// links are filled first, then addMissingLinkBetweenModeAndCoreNodes runs for the same
		/// kind.
		/// </summary>
		private void updateKindModeNodes(Kind kind, TreeNode kindNode)
		{
			if (!kind.IsBaseKind && !isInheritanceLayerKind(kind))
			{
				fillInheritanceLayerNodeForOneDimensionMode(kind, kindNode);

				addMissingLinkBetweenModeAndCoreNodes(kind, kindNode);
			}
		}

		/// <summary>
		/// Link and heap kinds are skipped. For every layer node of the kind's core kinds, the loop
		/// climbs through TreeNode ancestors. At each level it ensures three things: a ModePrefix
		/// heap child holding that node's key, an ApplyingOfInheritance link from the base kind's
		/// node to the class node of that level's kind, and a ModeGenesis link from the mode kind's
		/// node to that applying link.
		/// </summary>
		private void fillInheritanceLayerNodeForOneDimensionMode(Kind modeKind, TreeNode modeKindNode)
		{
			if (modeKind is LinkKind || modeKind is HeapKind)
				return;

			Node baseKindNode = findNodeCorrespondingToDsetaClass(modeKind.GetBaseKind(this.transaction));
			foreach (Node inheritanceLayerNode in getAllInheritanceLayersNodes(modeKind))
			{
				Node node = inheritanceLayerNode;

				while (node is TreeNode)
				{
					HeapNode applyingOfInheritancePrefixNode = node.Child(ModePrefix.GetContributorKinds(this.transaction), this.transaction);
					// The prefix child is reused when present and created otherwise, so reruns
					// keep one prefix per level.
					if (applyingOfInheritancePrefixNode == null)
						applyingOfInheritancePrefixNode = new HeapNode(this.ModePrefix, node, this.transaction);


					// The key is cast to string, so a layer node keyed by another type throws
					// here.
					string keyname = (string)((TreeNode)node).GetKey(this.transaction);

					applyingOfInheritancePrefixNode.SetValue(this.ModePrefix_Value, keyname, this.transaction);

					Node inheritanceLayer = findNodeCorrespondingToDsetaClass(node.GetKind(this.transaction));

					// Applying links are shared per base-kind and layer-class pair, so several
					// mode kinds with the same base reuse one link.
					Node applyingOfInheritanceNode = this.ApplyingOfInheritance.GetNode(this.transaction, baseKindNode, inheritanceLayer);

					if (applyingOfInheritanceNode == null)
					{
						// création du noeud ApplyingOfInheritance avec rank pour chaque usage différent (masqué à l'utilisateur)
						// application de l'héritage
						LinkKind applyingOfInheritanceTypeKind = null;

						// The link kind follows the mode kind: TreeKind gives the tree variant,
						// and OnlyKind gives the mandatory or optional variant from
						// GetIsMandatory.
						if (modeKind is TreeKind)
							applyingOfInheritanceTypeKind = ApplyingOfInheritance_Tree;
						else
							if (modeKind is OnlyKind)
								if (((OnlyKind)modeKind).GetIsMandatory(transaction))
									applyingOfInheritanceTypeKind = ApplyingOfInheritance_MandatoryOnly;
								else
									applyingOfInheritanceTypeKind = ApplyingOfInheritance_OptionalOnly;

						applyingOfInheritanceNode = newLinkNode(applyingOfInheritanceTypeKind, baseKindNode, inheritanceLayer);
						// The rank is the number of the base kind node's children under the
						// applying link's first key kind, read right after the new link is made.
						applyingOfInheritanceNode.SetValue(ApplyingOfInheritance_Rank, baseKindNode.Children(this.ApplyingOfInheritance.KeyKinds[0, this.transaction], this.transaction).Count, this.transaction);
					}

					// A genesis link is added only if none joins this mode node to this applying
					// link yet; the new one also points at the prefix node.
					if (this.ModeGenesis.GetNode(this.transaction, modeKindNode, applyingOfInheritanceNode) == null)
					{
						// creation du link de genesis du mode avec la règle d'héritage adequate
						LinkKind modeGenesisTypeKind = null;

						if (modeKind is TreeKind)
							modeGenesisTypeKind = ModeGenesis_Tree_Tree;
						else
							if (modeKind is OnlyKind)
								if (((OnlyKind)modeKind).GetIsMandatory(transaction))
									modeGenesisTypeKind = ModeGenesis_MandatoryOnly_MandatoryOnly;
								else
									modeGenesisTypeKind = ModeGenesis_OptionalOnly_OptionalOnly;

						LinkNode modeGenesisLink = newLinkNode(modeGenesisTypeKind, modeKindNode, applyingOfInheritanceNode);
						modeGenesisLink.SetNode(this.ModeGenesis_ModePrefix, applyingOfInheritancePrefixNode, this.transaction);
					}

					// Moving to the parent ends the walk once the parent is not a TreeNode, null
					// included.
					node = ((TreeNode)node).GetParent(this.transaction);
				}
			}
		}

		/// <summary>
		/// Returns each distinct layer node found in inheritanceLayerNodes for the kind's core
		/// kinds, in the order first seen. Core kinds without an entry are skipped. The result is
		/// empty when none match.
		/// </summary>
		private List<Node> getAllInheritanceLayersNodes(Kind kind)
		{
			List<Node> inheritanceLayersNodes = new List<Node>();

			foreach (Kind coreKind in kind.GetAllCoreKinds(this.transaction))
			{
				if (inheritanceLayerNodes.ContainsKey(coreKind))
				{
					var node = inheritanceLayerNodes[coreKind];
					// Two core kinds can map to the same layer node, so duplicates are dropped to
					// avoid walking one layer twice.
					if (!inheritanceLayersNodes.Contains(node))
					{
						inheritanceLayersNodes.Add(node);
					}
				}
			}
			return inheritanceLayersNodes;
		}
		#endregion
	}
}
