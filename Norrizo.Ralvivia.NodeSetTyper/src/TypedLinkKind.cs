/*
 * Models a link kind for typed code generation: after the shared feature setup, it adds one parent
 * feature per KeyKind child of a base-kind node, each pointing at the typed kind on that key's
 * parent side. These parents lead the feature list, the summary names each key's parent kind and
 * version, and generated code uses the LinkNode class.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.RuleSetConstraints;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.NodeSetTyper
{
	#region TypedLinkKind Class
	internal class TypedLinkKind : TypedKind
	{
		#region Fields
		private List<TypedKindFeature> parents = new List<TypedKindFeature>();
		#endregion Fields

		#region Constructors
		public TypedLinkKind(TreeNode treeNode, bool isInterface, TypedNodeSet nodeSet)
			: base(treeNode, isInterface, nodeSet)
		{
		}
		#endregion Constructors

		#region Methods
		public override void InitFeatures(BaseTransaction transaction)
		{
			base.InitFeatures(transaction);
			// Runs after the base setup; the node set creates every typed kind before any
			// InitFeatures call, so parent lookups can find them.
			initParents();
		}

		private void initParents()
		{
			// Only base-kind nodes collect KeyKind parents; for any other node the list stays
			// empty.
			if (treeNode.Is(RuleSet.BaseKind))
				foreach (TreeNode keyKindNode in treeNode.Children(RuleSet.KeyKind))
				{
					TreeNode parentKindNode = keyKindNode[RuleSet.KeyKind.KeyParentKind_State];
					// A Root parent adds no feature and only marks this kind as under the root.
					if (parentKindNode.StringKey == "Root")
						isUnderRoot = true;
					else
					{
						TypedKind parentTypedKind = typedNodeSet.GetTypedKind(parentKindNode);
						string parentKindKindCode = keyKindNode.StringKey;
						string version = keyKindNode[RuleSet.KeyKind.Version_Field];
						string reverseVersion = keyKindNode[RuleSet.KeyKind.ReverseVersion_Field];
						// The version text is joined directly to the parent's grouping node code,
						// with no separator.
						string nameWithVersion = keyKindNode[RuleSet.KeyKind.Version_Field] + parentKindNode[RuleSet.Kind.GroupingNodeCode_Field];
						string description = keyKindNode[RuleSet.KeyKind.Description_Field];

						// A parent kind that the node set did not type is skipped with a trace
						// message.
						if (parentTypedKind != null)
							parents.Add(new TypedKeyKind(this, parentTypedKind, parentKindKindCode, version, reverseVersion, nameWithVersion, description));
						else
							Trace.WriteLine("[TypedLinkKind] The KeyKind " + keyKindNode.StringKey + " has been ignored");
					}
				}
		}

		protected override List<TypedKindFeature> getAllFeatures()
		{
			List<TypedKindFeature> features = new List<TypedKindFeature>();
			features.AddRange(parents);
			// Parents go before the base features in the returned list.
			features.AddRange(base.getAllFeatures());
			return features;
		}

		public override string GetSummary()
		{
			string summaryDescription = getSummaryDescription();
			string parentKinds = "";
			foreach (TreeNode keyKindNode in baseKindTreeNode.Children(RuleSet.KeyKind))
			{
				// Builds text like "A (v1), B": a comma between entries, and the version in
				// parentheses only when it is non-empty.
				parentKinds = StringTools.AddComaIfNotEmpty(parentKinds);
				parentKinds += TypedKeyKind.GetKeyKindParentKind(keyKindNode, RuleSet).StringKey;
				string version = TypedKeyKind.GetKeyKindVersion(keyKindNode, RuleSet);
				if (!string.IsNullOrEmpty(version))
					parentKinds += " (" + version + ")";
			}
			summaryDescription += "A LinkKind between: " + parentKinds + Environment.NewLine;
			summaryDescription += getSummaryImplementation();
			return summaryDescription;
		}

		public override string GetWritableNodeClass(bool addNameSpace)
		{
			if (addNameSpace)
				return "global::" + typeof(LinkNode).FullName;
			else
				return typeof(LinkNode).Name;
		}

		public override bool IsLinkKind { get { return true; } }
		public override List<TypedKindFeature> Parents { get { return parents; } }
		#endregion Methods

		public override string GetParentsRegionLabel()
		{
			return "KeyKind parents";
		}
	}
	#endregion TypedLinkKind Class
}
