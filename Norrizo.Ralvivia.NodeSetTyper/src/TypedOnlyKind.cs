/*
 * Models a kind with a single parent for typed code generation: after the shared feature setup, a
 * base kind looks up its parent kind node and, when that kind is typed, wraps it as a parent
 * relation feature, while a Root parent only marks the kind as under the root. That parent, when
 * present, leads the feature list, is the sole entry of Parents and is named in the summary;
 * generated code uses the OnlyNode class.
 */
using System;
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.RuleSetConstraints;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;


namespace Norrizo.Ralvivia.NodeSetTyper
{
	#region TypedOnlyKind Class
	internal class TypedOnlyKind : TypedKind
	{
		#region Fields
		private TypedKindFeature parentKind;
		#endregion Fields

		#region Constructors
		public TypedOnlyKind(TreeNode treeNode, bool isInterface, TypedNodeSet nodeSet)
			: base(treeNode, isInterface, nodeSet)
		{
		}
		#endregion Constructors

		#region Methods
		public override void InitFeatures(BaseTransaction transaction)
		{
			base.InitFeatures(transaction);
			initParent();
		}

		private void initParent()
		{
			if (IsBaseKind) // we don't need parents for Mode
			{
				TreeNode parentKindNode = getParentKindNode();

				// No parent node means no parent feature, and isUnderRoot is left unchanged.
				if (parentKindNode == null)
				// no mono parent kind node
				{
					// nothing to do
				}
				else
					if (parentKindNode.StringKey == "Root")
						isUnderRoot = true;
					else
					{
						TypedKind parentTypedKind = typedNodeSet.GetTypedKind(parentKindNode);
						string parentKindKindCode = parentKindNode.StringKey;
						string groupingNodeCode = parentKindNode[RuleSet.Kind.GroupingNodeCode_Field];
						string description = parentKindNode[RuleSet.Kind.Description_Field];

						// An untyped parent kind leaves parentKind null without a trace message.
						if (parentTypedKind != null)
							parentKind = new TypedParentRelation(this, parentTypedKind, parentKindKindCode, groupingNodeCode, description);
					}
			}
		}

		private TreeNode getParentKindNode()
		{
			// A base kind reads its parent from the ParentKind state; otherwise the constraints
			// graph supplies the mono parent relation, and the first allowed kind is taken only
			// when that relation has an original parent.
			if (IsBaseKind)
				/* there's a mono parent kind node */
				return treeNode[RuleSet.MonoParentKind.ParentKind_State];
			else
			{
				RuleSetConstraints.Kind kind = typedNodeSet.ConstraintsGraph.FindKind(treeNode);
				Relation monoParentRelation = kind.MonoParentRelation;
				if (kind.HasOriginalParent(monoParentRelation))
				{
					RuleSetConstraints.Kind monoParent = kind.AllowedKinds(monoParentRelation)[0];
					return monoParent.RuleSetNode;
				}
				else
					return null;
			}
		}

		protected override List<TypedKindFeature> getAllFeatures()
		{
			List<TypedKindFeature> features = new List<TypedKindFeature>();
			if (parentKind != null)
				features.Add(parentKind);
			features.AddRange(base.getAllFeatures());
			return features;
		}

		public override string GetSummary()
		{
			string summaryDescription = getSummaryDescription();
			if (parentKind != null)
				summaryDescription += "A OnlyKind child of: " + parentKind.DataType + Environment.NewLine;
			summaryDescription += getSummaryImplementation();
			return summaryDescription;
		}

		public override string GetWritableNodeClass(bool addNameSpace)
		{
			if (addNameSpace)
				return "global::" + typeof(OnlyNode).FullName;
			else
				return typeof(OnlyNode).Name;
		}

		public override List<TypedKindFeature> Parents
		{
			get
			{
				// A new list is built on every read, holding zero or one entry, so callers cannot
				// change parentKind through it.
				List<TypedKindFeature> parents = new List<TypedKindFeature>();
				if (parentKind != null)
					parents.Add(parentKind);
				return parents;
			}
		}

		public override bool IsOnlyKind { get { return true; } }
		#endregion Methods

		public override string GetParentsRegionLabel()
		{
			return "Parent";
		}
	}
	#endregion TypedOnlyKind Class
}
