using System;
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.RuleSetConstraints;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.NodeSetTyper
{
	#region TypedNodeSet Class
	/// <summary>
	/// Typed view over the rule set's kinds: builds one TypedKind per accepted kind node and
	/// resolves kinds, relations and states by code.
	/// </summary>
	internal class TypedNodeSet
	{
		#region Fields
		private ObjectGenerator generator;

		/// <summary>
		/// Keyed by the kind node's StringKey, so a duplicate key among accepted kinds makes Add
		/// throw.
		/// </summary>
		private Dictionary<string, TypedKind> kinds = new Dictionary<string, TypedKind>();
		private List<TreeNode> interfaces = new List<TreeNode>();

		private HeapNode rootConfig;

		private string serviceVariable;
		private Dictionary<TreeNode, IndexedCollection<string>> kindDsetaClassFilters = new Dictionary<TreeNode, IndexedCollection<string>>();
		#endregion Fields

		#region Properties
		public WritableRuleSet RuleSet { get { return generator.RuleSet; } }
		public WritableNodeSet.WritableNodeSet WritableNodeSet { get { return generator.WritableNodeSet; } }
		public ConstraintsGraph ConstraintsGraph { get { return generator.ConstraintsGraph; } }
		public System.Collections.Generic.IEnumerable<TypedKind> TypedKinds { get { return kinds.Values; } }

		/// <summary>
		/// Looked up once on first read and cached; later changes to the root's Config child are
		/// not seen.
		/// </summary>
		public HeapNode RootConfig
		{
			get
			{
				if (rootConfig == null)
					rootConfig = WritableNodeSet.Root.Child(RuleSet.Config);
				return rootConfig;
			}
		}

		public string NameSpace { get { return generator.NameSpace; } }

		/// <summary>This is the result class we generate.<br/>
		/// Ex : "ExpenseTypedNodeSet"
		/// </summary>
		public string ServiceClass { get { return generator.ServiceName; } }

		/// <summary>This is the name of the variable we use when we generate the code.<br/>
		/// Ex : "codeServiceNodeSet"
		/// </summary>
		public string ServiceVariable { get { return serviceVariable; } }
		#endregion Properties

		#region Constructors
		public TypedNodeSet(ObjectGenerator generator, BaseTransaction transaction)
		{
			this.generator = generator;

			this.serviceVariable = StringTools.ToLowerCaseCSharpCompliant(generator.ServiceName);

			initKinds(transaction);
		}
		#endregion Constructors

		#region Methods
		/// <summary>
		/// A kind is kept when it passes the class filter and is either not a mode kind or a mode
		/// kind flagged as implemented.
		/// </summary>
		private void initKinds(BaseTransaction transaction)
		{
			List<TreeNode> ruleSetKindsNodes = new List<TreeNode>();

			foreach (TreeNode node in RuleSet.Kind.GetAllTreeNodes(transaction))
				if (matchDsetaClassFilter(node, generator.DsetaClassFilter))
					if (!node.Is(RuleSet.ModeKind) || node[RuleSet.ModeKind.Implemented_Field])
						ruleSetKindsNodes.Add(node);
			// Interfaces must be known before any TypedKind is created, because each one is told
			// at construction whether it is an interface.
			populateInterfaces(ruleSetKindsNodes);

			foreach (TreeNode node in ruleSetKindsNodes)
			{
				TypedKind typedKind = TypedKind.New(node, interfaces.Contains(node), this);
				kinds.Add(node.StringKey, typedKind);
			}
			// Each pass runs over every kind before the next begins, since later passes look up
			// features and relations of other kinds built in earlier passes.
			foreach (TypedKind typedKind in TypedKinds)
				typedKind.InitFeatures(transaction);
			foreach (TypedKind typedKind in TypedKinds)
				typedKind.InitConstrainedRelations();
			foreach (TypedKind typedKind in TypedKinds)
				typedKind.InitInterfacesImplementations();
			foreach (TypedKind typedKind in TypedKinds)
				typedKind.PreventNamingConflicts();
		}

		/// <summary>
		/// Only mode kinds whose core has more than one mode link lead to interfaces; a single mode
		/// keeps one plain implementation.
		/// </summary>
		private void populateInterfaces(List<TreeNode> kindsNodes)
		{
			foreach (TreeNode node in kindsNodes)
				if (node.Is(RuleSet.ModeKind))
					if (node.Children(RuleSet.LinkBetweenModeAndCore.LinkBetweenModeAndCore_ModeKind).Count > 1) // if the RuleSetKind's kind has only one mode, we generate only one implementation
					{
						TreeNode core = TypedKind.GetBaseKindNode(node, RuleSet);
						if (!interfaces.Contains(core))
							computeInterfaces(kindsNodes, core);
					}
		}

		/// <summary>
		/// Recurses through implemented modes first, so nested modes are added to the interface
		/// list before their core.
		/// </summary>
		private void computeInterfaces(List<TreeNode> kindsNodes, TreeNode core)
		{
			bool hasImplementedMode = false;
			foreach (TreeNode mode in TypedKind.GetImplementedModes(core, RuleSet))
			{
				hasImplementedMode = true;
				computeInterfaces(kindsNodes, mode);
			}
			// A base kind core always becomes an interface; any other core only when it has at
			// least one implemented mode.
			if (core.Is(RuleSet.BaseKind))
				interfaces.Add(core);
			else
				if (hasImplementedMode)
					interfaces.Add(core);
		}

		/// <summary>
		/// A null filter accepts every kind. Otherwise the kind's filter codes are cached on first
		/// visit, and the kind is accepted when one equals the filter or is "Accessing".
		/// </summary>
		private bool matchDsetaClassFilter(TreeNode kindNode, string dsetaclassFilter)
		{
			if (dsetaclassFilter == null)
				return true;

			// The cached path tests only the filter itself, not "Accessing", so a repeat visit can
			// answer differently from the first.
			if (kindDsetaClassFilters.ContainsKey(kindNode))
				return kindDsetaClassFilters[kindNode].Contains(dsetaclassFilter);
			else
			{
				bool isAccepetd = false;
				kindDsetaClassFilters.Add(kindNode, new IndexedCollection<string>());
				HeapNode dsetaClassHeapNode = kindNode.Child(RuleSet.DsetaClass);
				LinkNodeList linkNodes = dsetaClassHeapNode.Children(RuleSet.DsetaClassFiltering.DsetaClassFiltering_DsetaClass);
				foreach (LinkNode linkNode in linkNodes)
				{
					TreeNode filterNode = linkNode.KeyNode(RuleSet.DsetaClassFiltering.DsetaClassFiltering_DsetaClassFilter);
					kindDsetaClassFilters[kindNode].Add(filterNode.StringKey);
					if (filterNode.StringKey == generator.DsetaClassFilter || filterNode.StringKey == "Accessing")
						isAccepetd = true;
				}
				return isAccepetd;
			}
		}

		/// <summary>Retrieves on the typed nodeSet the typedKind that coresponds to the kind Node.<br/></summary>
		public TypedKind GetTypedKind(TreeNode kindNode)
		{
			return getTypedKind(kindNode.StringKey);
		}

		/// <summary>Retrieves on the typed nodeSet the typedKind that coresponds to the cstrKind Kind.<br/></summary>
		public TypedKind GetTypedKind(RuleSetConstraints.Kind cstrKind)
		{
			return getTypedKind(cstrKind.Name);
		}

		/// <summary>
		/// Returns null for kinds that were filtered out or only referenced, so callers must check
		/// for null.
		/// </summary>
		private TypedKind getTypedKind(string kindCode)
		{
			if (!kinds.ContainsKey(kindCode))
			{
				// This would occur in case of reference-only case. In this case, we won't generate the TypedKind and if we generate a link to kindKind somewhere else in the code, we won't be able to find it.
				return null;
			}
			else
				return kinds[kindCode];
		}

		/// <summary>Retrieves on the typed nodeSet the relation that coresponds to the cstrRelation Relation.<br/>
		/// Takes into consideration only the relations that are on one type ("Mono").</summary>
		public TypedKindFeature GetTypedRelation(Relation cstrRelation)
		{
			// State relations are looked up among the child kind's properties; other relations
			// among its parents.
			if (cstrRelation is StateRelation)
				return getTypedState((StateRelation)cstrRelation);
			else
			{
				TypedKind typedKind = GetTypedKind(cstrRelation.ChildKind);
				if (typedKind == null) // the TypedKind has not been generated since this Kind is not in the current environnement
					return null;
				else
				{
					foreach (TypedKindFeature typedRelation in typedKind.Parents)
						if (typedRelation is TypedRelation)
						{
							// Matches on the parent kind's code only; the first match wins when
							// several parents share that code.
							if (typedRelation.Parent != null)
								if (typedRelation.Parent.Code == cstrRelation.ParentKind.Name)
									return typedRelation;
						}
					return null;
				}
			}
		}

		/// <summary>Retrieves on the typed nodeSet the TypedState feature that coresponds to the cstrState StateRelation.</summary>
		private TypedState getTypedState(StateRelation cstrState)
		{
			TypedKind typedKind = GetTypedKind(cstrState.ChildKind);
			if (typedKind == null) // the TypedKind has not been generated since this Kind is not in the current environnement
				return null;
			else
			{
				foreach (TypedKindFeature typedState in typedKind.Properties)
					if (typedState is TypedState)
					{
						if (typedState.Parent != null)
							if (typedState.Parent.Code == cstrState.ParentKind.Name)
								return (TypedState)typedState;
					}
				return null;
			}
		}
		#endregion Methods
	}
	#endregion TypedNodeSet Class
}
