/*
 * Compares structure objects (LinkKind, OnlyKind, Property, Attribute, State) with the tree nodes
 * that describe them in the node set, reading both through this.transaction. Each check method
 * starts with a "mismatch found" flag set to false. It reports every discrepancy through
 * sendProgressionInformations at Error or Warning level and sets the flag, then returns its
 * negation, so true means no message was sent. Checks never stop at the first discrepancy, so one
 * call can report several. checkPropertyConsistency first checks the property type, then delegates
 * to the attribute, field and state checks, which look up their schema kinds and fields by code
 * through nodeSet.FindKind on every call.
 */
using System;
using System.ComponentModel;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.NodeSetChecker
{
	public partial class NodeSetChecker
	{
		/// <summary>
		/// Procédure de comparaison de cohérence entre un LinkKind et son noeud associé.
		/// </summary>
		/// <param name="linkKind">LinkKind de la relation à comapare avec son noeud.</param>
		/// <param name="linkKindNode">Noeud de la relation.</param>
		/// <returns>True si la cohérence est vérifiée, sinon False.</returns>
		private bool checkLinkKindConsistency(LinkKind linkKind, TreeNode linkKindNode)
		{
			// Set to true by each detected discrepancy; the method returns !result, so it returns
			// true only when neither pass below reported anything.
			bool result = false;

			// The "Kind" tree kind is only used as the target kind when resolving the "KeyParent"
			// state of key-kind nodes.
			TreeKind kindTreeKind = (TreeKind)this.nodeSet.FindKind("Kind", this.transaction);
			// Key-kind nodes under the link node are described by the tree kind coded "KeyKind";
			// its Version, ReverseVersion and KeyParent properties are what the structure is
			// compared with.
			TreeKind linkKindTreeKind = (TreeKind)this.nodeSet.FindKind("KeyKind", this.transaction);
			Field keyKindReverseVersionField = linkKindTreeKind.Fields["ReverseVersion", this.transaction];
			// CanBeFrozen may be absent from the schema; the field is then null, and the
			// CanBeFrozen comparison in the first pass is skipped entirely.
			Field keyKindCanBeFrozenField = linkKindTreeKind.Fields.Contains("CanBeFrozen", this.transaction) ? linkKindTreeKind.Fields["CanBeFrozen", this.transaction] : null;

			// Pour tous les KeyKind de la relation :
			int i = 0;
			// First pass, from structure to nodes: for each KeyKind in structure order, find the
			// child node with the same parent kind and version, then compare rank, ReverseVersion
			// and CanBeFrozen; i is the zero-based structure rank.
			foreach (KeyKind keyKind in linkKind.KeyKinds[this.transaction])
			{
				// Remains null when no child node matches, which leads to the warning after the
				// inner loop.
				TreeNode linkKindKindNode = null;

				// Counts child nodes scanned in filtered and sorted order; because the loop breaks
				// on the first match before incrementing, j equals the matched node's zero-based
				// position.
				int j = 0;

				// The order produced by ChildrenFilteredAndSorted is what the rank comparison
				// relies on; a different ordering would change every j.
				foreach (TreeNode keyKindNode in linkKindNode.ChildrenFilteredAndSorted(linkKindTreeKind, this.transaction))
				{
					// The double negation makes this true only when both the KeyParent node's key
					// equals the ParenthoodKind code and the node's Version equals the KeyKind
					// version; a node matching on one of them only is skipped.
					if (!((string)((TreeNode)keyKindNode.GetNode(linkKindTreeKind.States[kindTreeKind, "KeyParent", this.transaction], this.transaction)).GetKey(this.transaction) != keyKind.ParenthoodKind.GetCode(this.transaction)
						|| (string)keyKindNode.GetValue(linkKindTreeKind.Fields["Version", this.transaction], this.transaction) != keyKind.GetVersion(this.transaction)))
					{
						linkKindKindNode = keyKindNode;

						// Comparaison du rang du KeyKind dans le noeud.
						if (i != j)
						{
							// Ranks are reported one-based: a KeyKind third in the structure (i =
							// 2) found as the fifth node (j = 4) is reported as 3 versus 5. The
							// identifier is link code, ".", version, then parent kind code.
							this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, string.Format(Internationalization.Properties.Resources.CheckerKeykindRanksDifferentsInNodesAndStructure, linkKind.GetCode(this.transaction) + "." + keyKind.GetVersion(this.transaction) + keyKind.ParenthoodKind.GetCode(this.transaction), i + 1, j + 1));

							result = true;
						}

						// Comparaison du ReverseVersion du KeyKind dans le noeud.
						if (keyKind.GetReverseVersion(this.transaction) != (string)linkKindKindNode.GetValue(keyKindReverseVersionField, this.transaction))
						{
							// The "<null>" text is only for the message; the comparison above
							// already treats two nulls as equal.
							string value1 = keyKind.GetReverseVersion(this.transaction) != null ? keyKind.GetReverseVersion(this.transaction) : "<null>";
							string value2 = (string)linkKindKindNode.GetValue(keyKindReverseVersionField, this.transaction) ?? "<null>";

							this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, string.Format(Internationalization.Properties.Resources.CheckerKeykindReverseVersionDifferentsInNodesAndStructure, linkKind.GetCode(this.transaction) + "." + keyKind.GetVersion(this.transaction) + keyKind.ParenthoodKind.GetCode(this.transaction), value1, value2));

							result = true;
						}

						// Comparaison du CanBeFrozen du KeyKind dans le noeud.
						if (keyKindCanBeFrozenField != null && keyKind.GetCanBeFrozen(this.transaction) != (bool)linkKindKindNode.GetValue(keyKindCanBeFrozenField, this.transaction))
						{
							string value1 = keyKind.GetCanBeFrozen(this.transaction).ToString();
							string value2 = linkKindKindNode.GetValue(keyKindCanBeFrozenField, this.transaction).ToString();

							this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, string.Format(Internationalization.Properties.Resources.CheckerKeykindCanBeFrozenDifferentsInNodesAndStructure, linkKind.GetCode(this.transaction) + "." + keyKind.GetVersion(this.transaction) + keyKind.ParenthoodKind.GetCode(this.transaction), value1, value2));

							result = true;
						}

						// Only the first matching node is compared; later nodes with the same
						// parent and version are not examined in this pass.
						break;
					}

					j++;
				}

				// Si le noeud du KeyKind n'a pas été trouvé.
				if (linkKindKindNode == null)
				{
					// Reported as a warning: the KeyKind exists in the structure but no child node
					// has both its parent kind and version.
					this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning, string.Format(Internationalization.Properties.Resources.CheckerKeykindExistsInStructureButNotAsNode, linkKind.GetCode(this.transaction) + "."
																																								+ keyKind.GetVersion(this.transaction) + keyKind.ParenthoodKind.GetCode(this.transaction)));

					result = true;
				}
				else // Si le noeud du KeyKind a été trouvé.
				{
					// Comparaison du parent du KeyKind dans le noeud.
					TreeNode linkKindParenthoodKindNode = (TreeNode)linkKindKindNode.GetNode(linkKindTreeKind.States[kindTreeKind, "KeyParent", this.transaction], this.transaction);

					if ((string)linkKindParenthoodKindNode.GetKey(this.transaction) != keyKind.ParenthoodKind.GetCode(this.transaction))
					{
						// The message gives the expected parent kind code from the structure, then
						// the key found on the node.
						this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning, string.Format(Internationalization.Properties.Resources.CheckerKeykindParentKindsDifferentsInNodesAndStructure, linkKind.GetCode(this.transaction) + "."
																																										  + keyKind.GetVersion(this.transaction) + keyKind.ParenthoodKind.GetCode(this.transaction), keyKind.ParenthoodKind.GetCode(this.transaction), (string)linkKindParenthoodKindNode.GetKey(this.transaction)));

						result = true;
					}
				}

				// Advances once per KeyKind whether or not a node was found, so i always matches
				// the position in linkKind.KeyKinds.
				i++;
			}

			// Pour tous les noeuds :
			foreach (TreeNode linkKindKindNode in linkKindNode.Children(linkKindTreeKind.GetParentRelation(this.transaction), this.transaction))
			{
				// The parent node's key is a kind code, which is resolved through FindKind for the
				// lookup below.
				TreeNode parenthoodKindNode = (TreeNode)linkKindKindNode.GetNode(linkKindTreeKind.States[kindTreeKind, "KeyParent", this.transaction], this.transaction);

				try
				{
					// The lookup by kind and version is done only to see whether it throws; the
					// returned KeyKind is not used, and an ArgumentException is taken to mean no
					// such KeyKind exists.
					KeyKind keyKind = linkKind.KeyKinds[this.nodeSet.FindKind((string)parenthoodKindNode.GetKey(this.transaction), this.transaction), (string)linkKindKindNode.GetValue(linkKindTreeKind.Fields["Version", this.transaction], this.transaction), this.transaction];
				}
				catch (ArgumentException)
				{
					// The identifier here is built from the node's own key and its parent's key,
					// not from a version value as in the first pass.
					this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning, string.Format(Internationalization.Properties.Resources.CheckerKeykindExistsAsNodeButNotInStructure, linkKind.GetCode(this.transaction) + "."
																																								+ linkKindKindNode.GetKey(this.transaction) + parenthoodKindNode.GetKey(this.transaction)));

					result = true;
				}
			}

			return !result;
		}

		/// <summary>
		/// Procédure de comparaison de cohérence entre un OnlyKind et son noeud associé.
		/// </summary>
		/// <param name="onlyKind">OnlyKind à comapare avec son noeud.</param>
		/// <param name="onlyKindNode">Noeud de l'OnlyKind.</param>
		/// <returns>True si la cohérence est vérifiée, sinon False.</returns>
		private bool checkOnlyKindConsistency(OnlyKind onlyKind, TreeNode onlyKindNode)
		{
			// Set to true by each detected discrepancy; the method returns !result.
			bool result = false;

			// Comparaison des attributs du OnlyKind.
			TreeKind onlyKindTreeKind = (TreeKind)this.nodeSet.FindKind("BaseOptionalOnlyKind", this.transaction);
			// Modal is read from the "BaseOptionalOnlyKind" schema kind, while CanBeFrozen comes
			// from "BaseMonoParentKind".
			Field onlyKindModalField = onlyKindTreeKind.Fields["Modal", this.transaction];
			TreeKind baseMonoParentKindTreeKind = (TreeKind)this.nodeSet.FindKind("BaseMonoParentKind", this.transaction);
			// Null when the schema has no CanBeFrozen field, which disables the CanBeFrozen
			// comparison further down.
			Field baseMonoParentKindCanBeFrozenField = baseMonoParentKindTreeKind.Fields.Contains("CanBeFrozen", this.transaction) ? baseMonoParentKindTreeKind.Fields["CanBeFrozen", this.transaction] : null;

			// Mandatory status is derived from the node's kind code alone: exactly
			// "BaseMandatoryOnlyKind" or "ModeMandatoryOnlyKind" count as mandatory, and any other
			// code counts as optional.
			bool isMandatoryFromNodeProperty = onlyKindNode.GetKind(this.transaction).GetCode(this.transaction) == "BaseMandatoryOnlyKind" || onlyKindNode.GetKind(this.transaction).GetCode(this.transaction) == "ModeMandatoryOnlyKind";

			if (onlyKind.GetIsMandatory(this.transaction) != isMandatoryFromNodeProperty)
			{
				// The message gives the structure's IsMandatory flag and the node's kind code it
				// was compared with.
				this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, string.Format(Internationalization.Properties.Resources.CheckerOnlyKindIsMandatoryValueDifferentsInNodesAndStructure,
																										   onlyKind.GetCode(this.transaction), onlyKind.GetIsMandatory(this.transaction), onlyKindNode.GetKind(this.transaction).GetCode(this.transaction)));

				result = true;
			}

			// Modal is compared only when the node's kind is not one of the two mandatory codes
			// and the OnlyKind is a base kind.
			if (!isMandatoryFromNodeProperty)
			{
				if (onlyKind.IsBaseKind)
				{
					// The cast requires the node's Modal value to be a boxed bool.
					bool modalFromNodeProperty = ((bool)onlyKindNode.GetValue(onlyKindModalField, this.transaction));

					if (onlyKind.GetIsModal(this.transaction) != modalFromNodeProperty)
					{
						this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, string.Format(Internationalization.Properties.Resources.CheckerOnlyKindIsModalValueDifferentsInNodesAndStructure, onlyKind.GetCode(this.transaction), onlyKind.GetIsModal(this.transaction), modalFromNodeProperty));

						result = true;
					}
				}
			}

			// Unlike Modal, CanBeFrozen is compared for base kinds whether or not the node is
			// mandatory, provided the schema has the field.
			if (onlyKind.IsBaseKind && baseMonoParentKindCanBeFrozenField != null)
			{
				if (onlyKind.GetCanBeFrozen(this.transaction) != (bool)onlyKindNode.GetValue(baseMonoParentKindCanBeFrozenField, this.transaction))
				{
					string value1 = onlyKind.GetCanBeFrozen(this.transaction).ToString();
					string value2 = onlyKindNode.GetValue(baseMonoParentKindCanBeFrozenField, this.transaction).ToString();

					this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, string.Format(Internationalization.Properties.Resources.CheckerOnlyKindCanBeFrozenDifferentsInNodesAndStructure, onlyKind.GetCode(this.transaction), value1, value2));

					result = true;
				}
			}

			return !result;
		}

		/// <summary>
		/// Procédure de comparaison de cohérence entre une propriété et son noeud associé.
		/// </summary>
		/// <param name="kind">Kind situé au-dessus de la propriété dans l'arborescence.</param>
		/// <param name="propertyNode">Noeud de la propriété à comapare.</param>
		/// <param name="property">Propriété à comapare avec son noeud.</param>
		/// <returns>True si la cohérence est vérifiée, sinon False.</returns>
		private bool checkPropertyConsistency(Kind kind, TreeNode propertyNode, Property property)
		{
			// Set to true by each detected discrepancy; the method returns !result.
			bool result = false;
			// A node whose kind Is one of the listed schema kinds must hold a property of the
			// matching data class; IconField and ImageField both map to FileField. Node kinds not
			// listed pass this test. Each term calls FindKind again.
			if (propertyNode.GetKind(this.transaction).Is(this.nodeSet.FindKind("Trigger", this.transaction), this.transaction) && !(property is Norrizo.Ralvivia.Data.Trigger)
				|| propertyNode.GetKind(this.transaction).Is(this.nodeSet.FindKind("State", this.transaction), this.transaction) && !(property is Norrizo.Ralvivia.Data.State)
				|| propertyNode.GetKind(this.transaction).Is(this.nodeSet.FindKind("BoolField", this.transaction), this.transaction) && !(property is Norrizo.Ralvivia.Data.BoolField)
				|| propertyNode.GetKind(this.transaction).Is(this.nodeSet.FindKind("DateTimeField", this.transaction), this.transaction) && !(property is Norrizo.Ralvivia.Data.DateTimeField)
				|| propertyNode.GetKind(this.transaction).Is(this.nodeSet.FindKind("StringField", this.transaction), this.transaction) && !(property is Norrizo.Ralvivia.Data.StringField)
				|| propertyNode.GetKind(this.transaction).Is(this.nodeSet.FindKind("DoubleField", this.transaction), this.transaction) && !(property is Norrizo.Ralvivia.Data.DoubleField)
				|| propertyNode.GetKind(this.transaction).Is(this.nodeSet.FindKind("DecimalField", this.transaction), this.transaction) && !(property is Norrizo.Ralvivia.Data.DecimalField)
				|| propertyNode.GetKind(this.transaction).Is(this.nodeSet.FindKind("IntField", this.transaction), this.transaction) && !(property is Norrizo.Ralvivia.Data.IntField)
				|| propertyNode.GetKind(this.transaction).Is(this.nodeSet.FindKind("RankField", this.transaction), this.transaction) && !(property is Norrizo.Ralvivia.Data.RankField)
				|| propertyNode.GetKind(this.transaction).Is(this.nodeSet.FindKind("IconField", this.transaction), this.transaction) && !(property is Norrizo.Ralvivia.Data.FileField)
				|| propertyNode.GetKind(this.transaction).Is(this.nodeSet.FindKind("ImageField", this.transaction), this.transaction) && !(property is Norrizo.Ralvivia.Data.FileField)
			)
			{
				// On a type mismatch only this warning is sent; code, description, rank and the
				// nested attribute, field and state checks run only in the else branch.
				this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Warning, string.Format(Internationalization.Properties.Resources.CheckerPropertyTypesDifferentsInNodesAndStructure, property.GetCode(this.transaction), kind.GetCode(this.transaction), property.GetType(), propertyNode.GetKind(this.transaction).GetCode(this.transaction)));

				result = true;
			}
			else
			{
				// Comparaison du code de la propriété dans le noeud.
				if (property.GetCode(this.transaction) != (string)propertyNode.GetKey(this.transaction))
				{
					// The property code must equal the node's key; the message gives the kind
					// code, then the structure code, then the node key.
					this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, string.Format(Internationalization.Properties.Resources.CheckerPropertyCodesDifferentsInNodesAndStructure, kind.GetCode(this.transaction), property.GetCode(this.transaction), (string)propertyNode.GetKey(this.transaction)));

					result = true;
				}

				TreeKind propertyTreeKind = (TreeKind)this.nodeSet.FindKind("Property", this.transaction);
				// Descriptions are compared with null mapped to "" on both sides, so a null
				// structure description and an empty node value raise no message; the message
				// itself still shows the raw values.
				Field propertyDescriptionField = propertyTreeKind.Fields["Description", this.transaction];
				Field propertyRankField = propertyTreeKind.Fields["Rank", this.transaction];

				// Comparaison des attributs de la propriété (valeurs nulles à vide) dans le noeud.
				if ((property.GetDescription(this.transaction) ?? "") != ((string)propertyNode.GetValue(propertyDescriptionField, this.transaction) ?? ""))
				{
					this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, string.Format(Internationalization.Properties.Resources.CheckerPropertyDescriptionsDifferentsInNodesAndStructure, property.GetCode(this.transaction), kind.GetCode(this.transaction), property.GetDescription(this.transaction), (string)propertyNode.GetValue(propertyDescriptionField, this.transaction)));

					result = true;
				}

				// Comparaison des attributs du Property spécifique à l'objet dans le noeud.
				if (property.GetRank(this.transaction) != (int)(propertyNode.GetValue(propertyRankField, this.transaction)))
				{
					// The cast requires the node's Rank value to be a boxed int.
					this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, string.Format(Internationalization.Properties.Resources.CheckerPropertyRanksDifferentsInNodesAndStructure, property.GetCode(this.transaction), kind.GetCode(this.transaction), property.GetRank(this.transaction), (int)(propertyNode.GetValue(propertyRankField, this.transaction))));

					result = true;
				}

				// These type tests are independent: each applicable nested check runs, sends its
				// own messages, and any failure sets result.
				if (property is Norrizo.Ralvivia.Data.Attribute)
				{
					if (!this.checkAttributeConsistency(kind, propertyNode, (Norrizo.Ralvivia.Data.Attribute)property))
					{
						result = true;
					}
				}

				// Fields are delegated to checkFieldConsistency with the same kind and node.
				if (property is Field)
				{
					if (!this.checkFieldConsistency(kind, propertyNode, (Field)property))
					{
						result = true;
					}
				}

				// States get their version, reverse version and flag comparison from
				// checkStateConsistency.
				if (property is State)
				{
					if (!this.checkStateConsistency(kind, propertyNode, (State)property))
					{
						result = true;
					}
				}
			}

			return !result;
		}

		/// <summary>
		/// Procédure de comparaison de cohérence des attributs d'une propriété et ceux de son noeud associé.
		/// </summary>
		/// <param name="kind">Kind situé au-dessus de la propriété dans l'arborescence.</param>
		/// <param name="attributeNode">Noeud de la propriété à comapare.</param>
		/// <param name="attribute">Propriété à comapare avec son noeud.</param>
		/// <returns>True si la cohérence est vérifiée, sinon False.</returns>
		private bool checkAttributeConsistency(Kind kind, TreeNode attributeNode, Norrizo.Ralvivia.Data.Attribute attribute)
		{
			// Set to true by each detected discrepancy; the method returns !result.
			bool result = false;

			// The AllowNull, DefaultValue and UniqueInParent fields are taken from the "Attribute"
			// schema kind on every call.
			TreeKind attributeTreeKind = (TreeKind)this.nodeSet.FindKind("Attribute", this.transaction);
			Field attributeAllowNullField = attributeTreeKind.Fields["AllowNull", this.transaction];
			Field attributeDefaultValueField = attributeTreeKind.Fields["DefaultValue", this.transaction];
			Field attributeUniqueInParentField = attributeTreeKind.Fields["UniqueInParent", this.transaction];

			// The cast requires the node's AllowNull value to be a boxed bool; the message shows
			// the structure value then the node value.
			if (attribute.GetAllowNull(this.transaction) != (bool)attributeNode.GetValue(attributeAllowNullField, this.transaction))
			{
				this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, string.Format(Internationalization.Properties.Resources.CheckerAttributeAllowNullsDifferentsInNodesAndStructure, attribute.GetCode(this.transaction), kind.GetCode(this.transaction), attribute.GetAllowNull(this.transaction), attributeNode.GetValue(attributeAllowNullField, this.transaction)));

				result = true;
			}

			// DefaultValue uses plain string equality, so unlike descriptions a null value and an
			// empty string are reported as different.
			if (attribute.GetDefaultValue(this.transaction) != (string)attributeNode.GetValue(attributeDefaultValueField, this.transaction))
			{
				this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, string.Format(Internationalization.Properties.Resources.CheckerAttributeDefaultValuesDifferentsInNodesAndStructure, attribute.GetCode(this.transaction), kind.GetCode(this.transaction), attribute.GetDefaultValue(this.transaction), attributeNode.GetValue(attributeDefaultValueField, this.transaction)));

				result = true;
			}

			// The cast requires the node's UniqueInParent value to be a boxed bool.
			if (attribute.GetUniqueInParent(this.transaction) != (bool)attributeNode.GetValue(attributeUniqueInParentField, this.transaction))
			{
				this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, string.Format(Internationalization.Properties.Resources.CheckerAttributeUniqueInParentsDifferentsInNodesAndStructure, attribute.GetCode(this.transaction), kind.GetCode(this.transaction), attribute.GetUniqueInParent(this.transaction), attributeNode.GetValue(attributeUniqueInParentField, this.transaction)));

				result = true;
			}

			return !result;
		}

		/// <summary>
		/// Procédure de comparaison de cohérence des attributs d'un état et ceux de son noeud associé.
		/// </summary>
		/// <param name="kind">Kind situé au-dessus de la propriété dans l'arborescence.</param>
		/// <param name="stateNode">Noeud de l'état à comapare.</param>
		/// <param name="state">État à comapare avec son noeud.</param>
		/// <returns>True si la cohérence est vérifiée, sinon False.</returns>
		private bool checkStateConsistency(Kind kind, TreeNode stateNode, State state)
		{
			// Set to true by each detected discrepancy; the method returns !result.
			bool result = false;

			// All five compared fields come from the "State" schema kind, looked up on every call.
			TreeKind stateTreeKind = (TreeKind)this.nodeSet.FindKind("State", this.transaction);
			Field stateVersionField = stateTreeKind.Fields["Version", this.transaction];
			Field stateReverseVersionField = stateTreeKind.Fields["ReverseVersion", this.transaction];
			Field stateDeleteCascadeField = stateTreeKind.Fields["DeleteCascade", this.transaction];
			Field stateOneToOneField = stateTreeKind.Fields["OneToOne", this.transaction];
			Field stateConstrainedByInheritanceField = stateTreeKind.Fields["ConstrainedByInheritance", this.transaction];

			// Version strings are compared exactly, so null and empty differ; the message shows
			// the state code, kind code, structure value and node value.
			if (state.GetVersion(this.transaction) != (string)stateNode.GetValue(stateVersionField, this.transaction))
			{
				this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, string.Format(Internationalization.Properties.Resources.CheckerStateVersionsDifferentsInNodesAndStructure, state.GetCode(this.transaction), kind.GetCode(this.transaction), state.GetVersion(this.transaction), stateNode.GetValue(stateVersionField, this.transaction)));

				result = true;
			}

			// ReverseVersion follows the same exact string comparison as Version.
			if (state.GetReverseVersion(this.transaction) != (string)stateNode.GetValue(stateReverseVersionField, this.transaction))
			{
				this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, string.Format(Internationalization.Properties.Resources.CheckerStateReverseVersionsDifferentsInNodesAndStructure, state.GetCode(this.transaction), kind.GetCode(this.transaction), state.GetReverseVersion(this.transaction), stateNode.GetValue(stateReverseVersionField, this.transaction)));

				result = true;
			}

			// This and the following flags require the node values to be boxed bools for the
			// casts.
			if (state.GetDeleteCascade(this.transaction) != (bool)stateNode.GetValue(stateDeleteCascadeField, this.transaction))
			{
				this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, string.Format(Internationalization.Properties.Resources.CheckerStateDeleteCascadesDifferentsInNodesAndStructure, state.GetCode(this.transaction), kind.GetCode(this.transaction), state.GetDeleteCascade(this.transaction), stateNode.GetValue(stateDeleteCascadeField, this.transaction)));

				result = true;
			}

			if (state.GetOneToOne(this.transaction) != (bool)stateNode.GetValue(stateOneToOneField, this.transaction))
			{
				this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, string.Format(Internationalization.Properties.Resources.CheckerStateOneToOnesDifferentsInNodesAndStructure, state.GetCode(this.transaction), kind.GetCode(this.transaction), state.GetOneToOne(this.transaction), stateNode.GetValue(stateOneToOneField, this.transaction)));

				result = true;
			}

			if (state.GetConstrainedByInheritance(this.transaction) != (bool)stateNode.GetValue(stateConstrainedByInheritanceField, this.transaction))
			{
				this.sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, string.Format(Internationalization.Properties.Resources.CheckerStateConstrainedByInheritancesDifferentsInNodesAndStructure, state.GetCode(this.transaction), kind.GetCode(this.transaction), state.GetConstrainedByInheritance(this.transaction), stateNode.GetValue(stateConstrainedByInheritanceField, this.transaction)));

				result = true;
			}

			return !result;
		}
	}
}
