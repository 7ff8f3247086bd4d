/*
 * Wraps a list of BaseOptionalOnlyKind items that belong to one TypedRuleSet and runs bulk
 * operations over them. Read-only properties walk the items in list order and collect one value
 * per item. Scalar values go into plain lists, and related objects go into typed collections bound
 * to the same typedRuleSet. The SetXAcrossList methods assign a single value to every item while a
 * TypedRuleSetBuffer is open, then call Send once. The SortByX methods pass a String.Compare
 * comparison on one string property to the base Sort. The remaining properties read child nodes of
 * each item's underlying Node and wrap them into typed objects.
 */
using System;
using System.Collections.Generic;
using Norrizo.Tools.Common;
using TreeNode = Norrizo.Ralvivia.WritableNodeSet.TreeNode;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using OnlyNode = Norrizo.Ralvivia.WritableNodeSet.OnlyNode;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using NodeList = Norrizo.Ralvivia.WritableNodeSet.NodeList;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Every property here builds a new collection on each read, so a list already returned does
	/// not change when items are later added to or removed from this list.
	/// </summary>
	public class BaseOptionalOnlyKinds : __TypedRuleSetObjectList<BaseOptionalOnlyKind>
	{
		/// <summary>
		/// Both constructors only hand the backing collection to the base and differ only in its
		/// type. Being internal, they can be called only from inside this assembly.
		/// </summary>
		internal BaseOptionalOnlyKinds(TypedRuleSet typedRuleSet, UniqueLinkedList<BaseOptionalOnlyKind> enumerator)
		    : base(typedRuleSet, enumerator)
		{
		}

		internal BaseOptionalOnlyKinds(TypedRuleSet typedRuleSet, List<BaseOptionalOnlyKind> enumerator)
		    : base(typedRuleSet, enumerator)
		{
		}

		/// <summary>
		/// Reads each item's Config in iteration order and passes it to Add on a fresh
		/// UniqueLinkedList, with no null check. Whether repeated configs are kept is decided by
		/// UniqueLinkedList, not here.
		/// </summary>
		public Configs Configs
		{
			get
			{
				var configs = new UniqueLinkedList<Config>();
				
				foreach (var baseOptionalOnlyKind in this)
				{
					configs.Add(baseOptionalOnlyKind.Config);
				}
				
				// Passing this.typedRuleSet binds the new collection to the same rule set as this
				// list.
				return new Configs(this.typedRuleSet, configs);
			}
		}

		/// <summary>
		/// Produces one entry per item in list order, so Codes[i] belongs to the i-th item. A plain
		/// List keeps duplicate and null codes, and an empty list yields an empty result rather
		/// than null.
		/// </summary>
		public List<string> Codes
		{
			get
			{
				var codes = new List<string>();
				
				foreach (var baseOptionalOnlyKind in this)
				{
					codes.Add(baseOptionalOnlyKind.Code);
				}
				
				return codes;
			}
		}
		
		/// <summary>
		/// String.Compare is culture-sensitive and orders null before any string, so the codes "b",
		/// null, "a" sort to null, "a", "b". The cast throws InvalidCastException if the base Sort
		/// returns anything other than a BaseOptionalOnlyKinds.
		/// </summary>
		public BaseOptionalOnlyKinds SortByCode()
		{
			return (BaseOptionalOnlyKinds) Sort(new Comparison<BaseOptionalOnlyKind>((baseOptionalOnlyKind1, baseOptionalOnlyKind2) => 	 String.Compare(baseOptionalOnlyKind1.Code, baseOptionalOnlyKind2.Code)));
		}

		/// <summary>
		/// This is the same per-item projection as Codes, applied to the Modal flag. Only
		/// string-valued properties have a SortBy method, so there is none for this flag or the
		/// other bools.
		/// </summary>
		public List<bool> Modals
		{
			get
			{
				var modals = new List<bool>();
				
				foreach (var baseOptionalOnlyKind in this)
				{
					modals.Add(baseOptionalOnlyKind.Modal);
				}
				
				return modals;
			}
		}

		/// <summary>
		/// Each item's Modal setter runs while the buffer exists, and Send is called once after the
		/// whole loop rather than once per item.
		/// </summary>
		public void SetModalAcrossList(bool value)
		{
			using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var baseOptionalOnlyKind in this)
				{
					baseOptionalOnlyKind.Modal = value;
				}
				
				// Send sits inside the using block, so it runs before Dispose. If a setter throws
				// partway through, Send is skipped and only Dispose runs. What then happens to
				// items already assigned is up to TypedRuleSetBuffer.
				buffer.Send();
			}
		}

		/// <summary>
		/// Returns one CanBeFrozen flag per item, in the same order as the items.
		/// </summary>
		public List<bool> CanBeFrozens
		{
			get
			{
				var canBeFrozens = new List<bool>();
				
				foreach (var baseOptionalOnlyKind in this)
				{
					canBeFrozens.Add(baseOptionalOnlyKind.CanBeFrozen);
				}
				
				return canBeFrozens;
			}
		}

		/// <summary>
		/// Follows the SetModalAcrossList pattern. On an empty list the buffer is still created and
		/// Send still called, with no assignments made.
		/// </summary>
		public void SetCanBeFrozenAcrossList(bool value)
		{
			using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var baseOptionalOnlyKind in this)
				{
					baseOptionalOnlyKind.CanBeFrozen = value;
				}
				
				buffer.Send();
			}
		}

		/// <summary>
		/// Returns one AreTypedConstantsGenerated flag per item, index-aligned with the list.
		/// </summary>
		public List<bool> AreTypedConstantsGenerateds
		{
			get
			{
				var areTypedConstantsGenerateds = new List<bool>();
				
				foreach (var baseOptionalOnlyKind in this)
				{
					areTypedConstantsGenerateds.Add(baseOptionalOnlyKind.AreTypedConstantsGenerated);
				}
				
				return areTypedConstantsGenerateds;
			}
		}

		/// <summary>
		/// Uses the same buffered loop-then-Send pattern as the other setters, applied to
		/// AreTypedConstantsGenerated.
		/// </summary>
		public void SetAreTypedConstantsGeneratedAcrossList(bool value)
		{
			using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var baseOptionalOnlyKind in this)
				{
					baseOptionalOnlyKind.AreTypedConstantsGenerated = value;
				}
				
				buffer.Send();
			}
		}

		/// <summary>
		/// Returns one Name per item, keeping nulls and duplicates.
		/// </summary>
		public List<string> Names
		{
			get
			{
				var names = new List<string>();
				
				foreach (var baseOptionalOnlyKind in this)
				{
					names.Add(baseOptionalOnlyKind.Name);
				}
				
				return names;
			}
		}
		
		/// <summary>
		/// The loop rejects nothing, not even a value that makes every name equal. Any validation
		/// belongs to the Name setter itself.
		/// </summary>
		public void SetNameAcrossList(string value)
		{
			using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var baseOptionalOnlyKind in this)
				{
					baseOptionalOnlyKind.Name = value;
				}
				
				buffer.Send();
			}
		}
		
		/// <summary>
		/// Equal names compare as 0, so their order relative to each other is left to the base
		/// Sort.
		/// </summary>
		public BaseOptionalOnlyKinds SortByName()
		{
			return (BaseOptionalOnlyKinds) Sort(new Comparison<BaseOptionalOnlyKind>((baseOptionalOnlyKind1, baseOptionalOnlyKind2) => 	 String.Compare(baseOptionalOnlyKind1.Name, baseOptionalOnlyKind2.Name)));
		}

		/// <summary>
		/// Returns one NodeNameFormula per item, in list order.
		/// </summary>
		public List<string> NodeNameFormulas
		{
			get
			{
				var nodeNameFormulas = new List<string>();
				
				foreach (var baseOptionalOnlyKind in this)
				{
					nodeNameFormulas.Add(baseOptionalOnlyKind.NodeNameFormula);
				}
				
				return nodeNameFormulas;
			}
		}
		
		/// <summary>
		/// Writes the same NodeNameFormula to every item inside one buffer, then sends it.
		/// </summary>
		public void SetNodeNameFormulaAcrossList(string value)
		{
			using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var baseOptionalOnlyKind in this)
				{
					baseOptionalOnlyKind.NodeNameFormula = value;
				}
				
				buffer.Send();
			}
		}
		
		/// <summary>
		/// Sorts by NodeNameFormula, with items whose formula is null placed first.
		/// </summary>
		public BaseOptionalOnlyKinds SortByNodeNameFormula()
		{
			return (BaseOptionalOnlyKinds) Sort(new Comparison<BaseOptionalOnlyKind>((baseOptionalOnlyKind1, baseOptionalOnlyKind2) => 	 String.Compare(baseOptionalOnlyKind1.NodeNameFormula, baseOptionalOnlyKind2.NodeNameFormula)));
		}

		/// <summary>
		/// Returns one Header per item, in list order.
		/// </summary>
		public List<string> Headers
		{
			get
			{
				var headers = new List<string>();
				
				foreach (var baseOptionalOnlyKind in this)
				{
					headers.Add(baseOptionalOnlyKind.Header);
				}
				
				return headers;
			}
		}
		
		/// <summary>
		/// Assigns the same Header to every item within a single buffer scope.
		/// </summary>
		public void SetHeaderAcrossList(string value)
		{
			using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var baseOptionalOnlyKind in this)
				{
					baseOptionalOnlyKind.Header = value;
				}
				
				buffer.Send();
			}
		}
		
		/// <summary>
		/// Orders items by Header with culture-sensitive string comparison.
		/// </summary>
		public BaseOptionalOnlyKinds SortByHeader()
		{
			return (BaseOptionalOnlyKinds) Sort(new Comparison<BaseOptionalOnlyKind>((baseOptionalOnlyKind1, baseOptionalOnlyKind2) => 	 String.Compare(baseOptionalOnlyKind1.Header, baseOptionalOnlyKind2.Header)));
		}

		/// <summary>
		/// Returns one Description per item, index-aligned with the list.
		/// </summary>
		public List<string> Descriptions
		{
			get
			{
				var descriptions = new List<string>();
				
				foreach (var baseOptionalOnlyKind in this)
				{
					descriptions.Add(baseOptionalOnlyKind.Description);
				}
				
				return descriptions;
			}
		}
		
		/// <summary>
		/// Gives every item the same Description, then sends the buffer once.
		/// </summary>
		public void SetDescriptionAcrossList(string value)
		{
			using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var baseOptionalOnlyKind in this)
				{
					baseOptionalOnlyKind.Description = value;
				}
				
				buffer.Send();
			}
		}
		
		public BaseOptionalOnlyKinds SortByDescription()
		{
			return (BaseOptionalOnlyKinds) Sort(new Comparison<BaseOptionalOnlyKind>((baseOptionalOnlyKind1, baseOptionalOnlyKind2) => 	 String.Compare(baseOptionalOnlyKind1.Description, baseOptionalOnlyKind2.Description)));
		}

		/// <summary>
		/// Returns one NodeLabelFormula per item, in list order.
		/// </summary>
		public List<string> NodeLabelFormulas
		{
			get
			{
				var nodeLabelFormulas = new List<string>();
				
				foreach (var baseOptionalOnlyKind in this)
				{
					nodeLabelFormulas.Add(baseOptionalOnlyKind.NodeLabelFormula);
				}
				
				return nodeLabelFormulas;
			}
		}
		
		/// <summary>
		/// Writes the same NodeLabelFormula to every item, then sends the buffer once.
		/// </summary>
		public void SetNodeLabelFormulaAcrossList(string value)
		{
			using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var baseOptionalOnlyKind in this)
				{
					baseOptionalOnlyKind.NodeLabelFormula = value;
				}
				
				buffer.Send();
			}
		}
		
		public BaseOptionalOnlyKinds SortByNodeLabelFormula()
		{
			return (BaseOptionalOnlyKinds) Sort(new Comparison<BaseOptionalOnlyKind>((baseOptionalOnlyKind1, baseOptionalOnlyKind2) => 	 String.Compare(baseOptionalOnlyKind1.NodeLabelFormula, baseOptionalOnlyKind2.NodeLabelFormula)));
		}

		/// <summary>
		/// Returns one NodeTooltip per item, in list order.
		/// </summary>
		public List<string> NodeTooltips
		{
			get
			{
				var nodeTooltips = new List<string>();
				
				foreach (var baseOptionalOnlyKind in this)
				{
					nodeTooltips.Add(baseOptionalOnlyKind.NodeTooltip);
				}
				
				return nodeTooltips;
			}
		}
		
		public void SetNodeTooltipAcrossList(string value)
		{
			using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var baseOptionalOnlyKind in this)
				{
					baseOptionalOnlyKind.NodeTooltip = value;
				}
				
				buffer.Send();
			}
		}
		
		public BaseOptionalOnlyKinds SortByNodeTooltip()
		{
			return (BaseOptionalOnlyKinds) Sort(new Comparison<BaseOptionalOnlyKind>((baseOptionalOnlyKind1, baseOptionalOnlyKind2) => 	 String.Compare(baseOptionalOnlyKind1.NodeTooltip, baseOptionalOnlyKind2.NodeTooltip)));
		}

		/// <summary>
		/// Returns one GroupingNodeCode per item, kept as strings rather than resolved to nodes.
		/// </summary>
		public List<string> GroupingNodeCodes
		{
			get
			{
				var groupingNodeCodes = new List<string>();
				
				foreach (var baseOptionalOnlyKind in this)
				{
					groupingNodeCodes.Add(baseOptionalOnlyKind.GroupingNodeCode);
				}
				
				return groupingNodeCodes;
			}
		}
		
		public void SetGroupingNodeCodeAcrossList(string value)
		{
			using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var baseOptionalOnlyKind in this)
				{
					baseOptionalOnlyKind.GroupingNodeCode = value;
				}
				
				buffer.Send();
			}
		}
		
		/// <summary>
		/// Sorts by GroupingNodeCode, with null codes placed first.
		/// </summary>
		public BaseOptionalOnlyKinds SortByGroupingNodeCode()
		{
			return (BaseOptionalOnlyKinds) Sort(new Comparison<BaseOptionalOnlyKind>((baseOptionalOnlyKind1, baseOptionalOnlyKind2) => 	 String.Compare(baseOptionalOnlyKind1.GroupingNodeCode, baseOptionalOnlyKind2.GroupingNodeCode)));
		}

		/// <summary>
		/// Returns one GroupingNodeLabel per item, in list order.
		/// </summary>
		public List<string> GroupingNodeLabels
		{
			get
			{
				var groupingNodeLabels = new List<string>();
				
				foreach (var baseOptionalOnlyKind in this)
				{
					groupingNodeLabels.Add(baseOptionalOnlyKind.GroupingNodeLabel);
				}
				
				return groupingNodeLabels;
			}
		}
		
		public void SetGroupingNodeLabelAcrossList(string value)
		{
			using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var baseOptionalOnlyKind in this)
				{
					baseOptionalOnlyKind.GroupingNodeLabel = value;
				}
				
				buffer.Send();
			}
		}
		
		public BaseOptionalOnlyKinds SortByGroupingNodeLabel()
		{
			return (BaseOptionalOnlyKinds) Sort(new Comparison<BaseOptionalOnlyKind>((baseOptionalOnlyKind1, baseOptionalOnlyKind2) => 	 String.Compare(baseOptionalOnlyKind1.GroupingNodeLabel, baseOptionalOnlyKind2.GroupingNodeLabel)));
		}

		/// <summary>
		/// Returns one IsReferenceData flag per item.
		/// </summary>
		public List<bool> IsReferenceDatas
		{
			get
			{
				var isReferenceDatas = new List<bool>();
				
				foreach (var baseOptionalOnlyKind in this)
				{
					isReferenceDatas.Add(baseOptionalOnlyKind.IsReferenceData);
				}
				
				return isReferenceDatas;
			}
		}

		/// <summary>
		/// Sets IsReferenceData on every item, then sends the buffer once.
		/// </summary>
		public void SetIsReferenceDataAcrossList(bool value)
		{
			using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var baseOptionalOnlyKind in this)
				{
					baseOptionalOnlyKind.IsReferenceData = value;
				}
				
				buffer.Send();
			}
		}

		/// <summary>
		/// Returns one NodeInsertingDescription per item, in list order.
		/// </summary>
		public List<string> NodeInsertingDescriptions
		{
			get
			{
				var nodeInsertingDescriptions = new List<string>();
				
				foreach (var baseOptionalOnlyKind in this)
				{
					nodeInsertingDescriptions.Add(baseOptionalOnlyKind.NodeInsertingDescription);
				}
				
				return nodeInsertingDescriptions;
			}
		}
		
		public void SetNodeInsertingDescriptionAcrossList(string value)
		{
			using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var baseOptionalOnlyKind in this)
				{
					baseOptionalOnlyKind.NodeInsertingDescription = value;
				}
				
				buffer.Send();
			}
		}
		
		public BaseOptionalOnlyKinds SortByNodeInsertingDescription()
		{
			return (BaseOptionalOnlyKinds) Sort(new Comparison<BaseOptionalOnlyKind>((baseOptionalOnlyKind1, baseOptionalOnlyKind2) => 	 String.Compare(baseOptionalOnlyKind1.NodeInsertingDescription, baseOptionalOnlyKind2.NodeInsertingDescription)));
		}

		/// <summary>
		/// Returns one NodeDeletingDescription per item, in list order.
		/// </summary>
		public List<string> NodeDeletingDescriptions
		{
			get
			{
				var nodeDeletingDescriptions = new List<string>();
				
				foreach (var baseOptionalOnlyKind in this)
				{
					nodeDeletingDescriptions.Add(baseOptionalOnlyKind.NodeDeletingDescription);
				}
				
				return nodeDeletingDescriptions;
			}
		}
		
		public void SetNodeDeletingDescriptionAcrossList(string value)
		{
			using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var baseOptionalOnlyKind in this)
				{
					baseOptionalOnlyKind.NodeDeletingDescription = value;
				}
				
				buffer.Send();
			}
		}
		
		public BaseOptionalOnlyKinds SortByNodeDeletingDescription()
		{
			return (BaseOptionalOnlyKinds) Sort(new Comparison<BaseOptionalOnlyKind>((baseOptionalOnlyKind1, baseOptionalOnlyKind2) => 	 String.Compare(baseOptionalOnlyKind1.NodeDeletingDescription, baseOptionalOnlyKind2.NodeDeletingDescription)));
		}

		/// <summary>
		/// Passes each item's LazyLoading to Add with no null check, unlike the child-node
		/// properties further down, which skip missing nodes.
		/// </summary>
		public LazyLoadings LazyLoadings
		{
			get
			{
				var lazyLoadings = new UniqueLinkedList<LazyLoading>();
				foreach (var baseOptionalOnlyKind in this)
				{
					var lazyLoading = baseOptionalOnlyKind.LazyLoading;
					lazyLoadings.Add(lazyLoading);
				}
				return new LazyLoadings(typedRuleSet, lazyLoadings);
			}
		}

		public MigrationBehaviours MigrationBehaviours
		{
			get
			{
				var migrationBehaviours = new UniqueLinkedList<MigrationBehaviour>();
				foreach (var baseOptionalOnlyKind in this)
				{
					var migrationBehaviour = baseOptionalOnlyKind.MigrationBehaviour;
					migrationBehaviours.Add(migrationBehaviour);
				}
				return new MigrationBehaviours(typedRuleSet, migrationBehaviours);
			}
		}

		/// <summary>
		/// When two items share one icon, the icon is passed to Add twice. UniqueLinkedList decides
		/// whether it is kept once.
		/// </summary>
		public Icons NodeIcons
		{
			get
			{
				var nodeIcons = new UniqueLinkedList<Icon>();
				foreach (var baseOptionalOnlyKind in this)
				{
					var icon = baseOptionalOnlyKind.NodeIcon;
					nodeIcons.Add(icon);
				}
				return new Icons(typedRuleSet, nodeIcons);
			}
		}

		public TextStyles NodeLabelTextStyles
		{
			get
			{
				var nodeLabelTextStyles = new UniqueLinkedList<TextStyle>();
				foreach (var baseOptionalOnlyKind in this)
				{
					var textStyle = baseOptionalOnlyKind.NodeLabelTextStyle;
					nodeLabelTextStyles.Add(textStyle);
				}
				return new TextStyles(typedRuleSet, nodeLabelTextStyles);
			}
		}

		/// <summary>
		/// Uses the same gathering pattern as NodeIcons, but reads GroupingNodeIcon.
		/// </summary>
		public Icons GroupingNodeIcons
		{
			get
			{
				var groupingNodeIcons = new UniqueLinkedList<Icon>();
				foreach (var baseOptionalOnlyKind in this)
				{
					var icon = baseOptionalOnlyKind.GroupingNodeIcon;
					groupingNodeIcons.Add(icon);
				}
				return new Icons(typedRuleSet, groupingNodeIcons);
			}
		}

		public TextStyles GroupingNodeLabelTextStyles
		{
			get
			{
				var groupingNodeLabelTextStyles = new UniqueLinkedList<TextStyle>();
				foreach (var baseOptionalOnlyKind in this)
				{
					var textStyle = baseOptionalOnlyKind.GroupingNodeLabelTextStyle;
					groupingNodeLabelTextStyles.Add(textStyle);
				}
				return new TextStyles(typedRuleSet, groupingNodeLabelTextStyles);
			}
		}

		/// <summary>
		/// Collects each item's StorageMode into a StorageModes collection for the same rule set.
		/// </summary>
		public StorageModes StorageModes
		{
			get
			{
				var storageModes = new UniqueLinkedList<StorageMode>();
				foreach (var baseOptionalOnlyKind in this)
				{
					var storageMode = baseOptionalOnlyKind.StorageMode;
					storageModes.Add(storageMode);
				}
				return new StorageModes(typedRuleSet, storageModes);
			}
		}

		/// <summary>
		/// Collects each item's ParentKind, which is typed as the general Kind, into a Kinds
		/// collection.
		/// </summary>
		public Kinds ParentKinds
		{
			get
			{
				var parentKinds = new UniqueLinkedList<Kind>();
				foreach (var baseOptionalOnlyKind in this)
				{
					var kind = baseOptionalOnlyKind.ParentKind;
					parentKinds.Add(kind);
				}
				return new Kinds(typedRuleSet, parentKinds);
			}
		}

		/// <summary>
		/// Flattens the children of every item. If two items have 2 and 3 OnlyWayVertex child
		/// nodes, five wrapped objects are passed to Add: the first item's children first, each
		/// item's children in the order Children yields them.
		/// </summary>
		public OnlyWayVertices OnlyWayVertices
		{
			get
			{
				var onlyWayVertices = new UniqueLinkedList<OnlyWayVertex>();
				foreach (var baseOptionalOnlyKind in this)
				{
					foreach (var treeNode in baseOptionalOnlyKind.Node.Children(typedRuleSet.Structure.OnlyWayVertex))
					{
						// The cast throws if Children yields a node that is not a TreeNode.
						onlyWayVertices.Add(OnlyWayVertex.New(typedRuleSet, (TreeNode) treeNode));
					}
				}
				return new OnlyWayVertices(typedRuleSet, onlyWayVertices);
			}
		}

		public OnlyGuiVertices OnlyGuiVertices
		{
			get
			{
				var onlyGuiVertices = new UniqueLinkedList<OnlyGuiVertex>();
				foreach (var baseOptionalOnlyKind in this)
				{
					foreach (var treeNode in baseOptionalOnlyKind.Node.Children(typedRuleSet.Structure.OnlyGuiVertex))
					{
						onlyGuiVertices.Add(OnlyGuiVertex.New(typedRuleSet, (TreeNode) treeNode));
					}
				}
				return new OnlyGuiVertices(typedRuleSet, onlyGuiVertices);
			}
		}

		/// <summary>
		/// Builds vertices through the shared _InterfaceManager.VertexNew factory instead of a
		/// type-specific New. The cast then throws InvalidCastException if the factory returns an
		/// object that is not an OnlyVertex.
		/// </summary>
		public OnlyVertices OnlyVertices
		{
			get
			{
				var onlyVertices = new UniqueLinkedList<OnlyVertex>();
				foreach (var baseOptionalOnlyKind in this)
				{
					foreach (var treeNode in baseOptionalOnlyKind.Node.Children(typedRuleSet.Structure.OnlyVertex))
					{
						onlyVertices.Add((OnlyVertex) _InterfaceManager.VertexNew(typedRuleSet, (TreeNode) treeNode));
					}
				}
				return new OnlyVertices(typedRuleSet, onlyVertices);
			}
		}

		/// <summary>
		/// Uses the same factory-and-cast pattern as OnlyVertices, selecting children of the
		/// MonoParentWayVertex structure kind.
		/// </summary>
		public MonoParentWayVertices MonoParentWayVertices
		{
			get
			{
				var monoParentWayVertices = new UniqueLinkedList<MonoParentWayVertex>();
				foreach (var baseOptionalOnlyKind in this)
				{
					foreach (var treeNode in baseOptionalOnlyKind.Node.Children(typedRuleSet.Structure.MonoParentWayVertex))
					{
						monoParentWayVertices.Add((MonoParentWayVertex) _InterfaceManager.VertexNew(typedRuleSet, (TreeNode) treeNode));
					}
				}
				return new MonoParentWayVertices(typedRuleSet, monoParentWayVertices);
			}
		}

		public MonoParentGuiVertices MonoParentGuiVertices
		{
			get
			{
				var monoParentGuiVertices = new UniqueLinkedList<MonoParentGuiVertex>();
				foreach (var baseOptionalOnlyKind in this)
				{
					foreach (var treeNode in baseOptionalOnlyKind.Node.Children(typedRuleSet.Structure.MonoParentGuiVertex))
					{
						monoParentGuiVertices.Add((MonoParentGuiVertex) _InterfaceManager.VertexNew(typedRuleSet, (TreeNode) treeNode));
					}
				}
				return new MonoParentGuiVertices(typedRuleSet, monoParentGuiVertices);
			}
		}

		/// <summary>
		/// Gathers MonoParentVertex children through VertexNew, with each result cast to
		/// MonoParentVertex.
		/// </summary>
		public MonoParentVertices MonoParentVertices
		{
			get
			{
				var monoParentVertices = new UniqueLinkedList<MonoParentVertex>();
				foreach (var baseOptionalOnlyKind in this)
				{
					foreach (var treeNode in baseOptionalOnlyKind.Node.Children(typedRuleSet.Structure.MonoParentVertex))
					{
						monoParentVertices.Add((MonoParentVertex) _InterfaceManager.VertexNew(typedRuleSet, (TreeNode) treeNode));
					}
				}
				return new MonoParentVertices(typedRuleSet, monoParentVertices);
			}
		}

		/// <summary>
		/// Child returns at most one node per item. Items without that node are skipped by the null
		/// check, so the result can be shorter than this list, and is empty if no item has one.
		/// </summary>
		public DsetaClasses DsetaClasses
		{
			get
			{
				var dsetaClasses = new UniqueLinkedList<DsetaClass>();
				foreach (var baseOptionalOnlyKind in this)
				{
					var heapNode = baseOptionalOnlyKind.Node.Child(typedRuleSet.Structure.DsetaClass);
					// The node is cast to HeapNode, not TreeNode, before being wrapped. A node of
					// another type makes the cast throw.
					if (heapNode != null) dsetaClasses.Add(DsetaClass.New(typedRuleSet, (HeapNode) heapNode));
				}
				return new DsetaClasses(typedRuleSet, dsetaClasses);
			}
		}

		/// <summary>
		/// Collects every ConditionalNodeIcon child of every item, wrapping each through
		/// ConditionalNodeIcon.New.
		/// </summary>
		public ConditionalNodeIcons ConditionalNodeIcons
		{
			get
			{
				var conditionalNodeIcons = new UniqueLinkedList<ConditionalNodeIcon>();
				foreach (var baseOptionalOnlyKind in this)
				{
					foreach (var treeNode in baseOptionalOnlyKind.Node.Children(typedRuleSet.Structure.ConditionalNodeIcon))
					{
						conditionalNodeIcons.Add(ConditionalNodeIcon.New(typedRuleSet, (TreeNode) treeNode));
					}
				}
				return new ConditionalNodeIcons(typedRuleSet, conditionalNodeIcons);
			}
		}

		public ConditionalNodeLabelStyles ConditionalNodeLabelStyles
		{
			get
			{
				var conditionalNodeLabelStyles = new UniqueLinkedList<ConditionalNodeLabelStyle>();
				foreach (var baseOptionalOnlyKind in this)
				{
					foreach (var treeNode in baseOptionalOnlyKind.Node.Children(typedRuleSet.Structure.ConditionalNodeLabelStyle))
					{
						conditionalNodeLabelStyles.Add(ConditionalNodeLabelStyle.New(typedRuleSet, (TreeNode) treeNode));
					}
				}
				return new ConditionalNodeLabelStyles(typedRuleSet, conditionalNodeLabelStyles);
			}
		}

		/// <summary>
		/// Uses the general Vertex structure kind. This reads only children of that kind and does
		/// not combine the more specific vertex properties above.
		/// </summary>
		public Vertices Vertices
		{
			get
			{
				var vertices = new UniqueLinkedList<Vertex>();
				foreach (var baseOptionalOnlyKind in this)
				{
					foreach (var treeNode in baseOptionalOnlyKind.Node.Children(typedRuleSet.Structure.Vertex))
					{
						vertices.Add((Vertex) _InterfaceManager.VertexNew(typedRuleSet, (TreeNode) treeNode));
					}
				}
				return new Vertices(typedRuleSet, vertices);
			}
		}

		public WayVertices WayVertices
		{
			get
			{
				var wayVertices = new UniqueLinkedList<WayVertex>();
				foreach (var baseOptionalOnlyKind in this)
				{
					foreach (var treeNode in baseOptionalOnlyKind.Node.Children(typedRuleSet.Structure.WayVertex))
					{
						wayVertices.Add((WayVertex) _InterfaceManager.VertexNew(typedRuleSet, (TreeNode) treeNode));
					}
				}
				return new WayVertices(typedRuleSet, wayVertices);
			}
		}

		public GuiVertices GuiVertices
		{
			get
			{
				var guiVertices = new UniqueLinkedList<GuiVertex>();
				foreach (var baseOptionalOnlyKind in this)
				{
					foreach (var treeNode in baseOptionalOnlyKind.Node.Children(typedRuleSet.Structure.GuiVertex))
					{
						guiVertices.Add((GuiVertex) _InterfaceManager.VertexNew(typedRuleSet, (TreeNode) treeNode));
					}
				}
				return new GuiVertices(typedRuleSet, guiVertices);
			}
		}

		/// <summary>
		/// Reads at most one InsertingIncomingEvent child per item, casts it to OnlyNode and skips
		/// items that have none.
		/// </summary>
		public InsertingIncomingEvents InsertingIncomingEvents
		{
			get
			{
				var insertingIncomingEvents = new UniqueLinkedList<InsertingIncomingEvent>();
				foreach (var baseOptionalOnlyKind in this)
				{
					var onlyNode = baseOptionalOnlyKind.Node.Child(typedRuleSet.Structure.InsertingIncomingEvent);
					if (onlyNode != null) insertingIncomingEvents.Add(InsertingIncomingEvent.New(typedRuleSet, (OnlyNode) onlyNode));
				}
				return new InsertingIncomingEvents(typedRuleSet, insertingIncomingEvents);
			}
		}

		/// <summary>
		/// Follows the InsertingIncomingEvents pattern for the single DeletingIncomingEvent child.
		/// </summary>
		public DeletingIncomingEvents DeletingIncomingEvents
		{
			get
			{
				var deletingIncomingEvents = new UniqueLinkedList<DeletingIncomingEvent>();
				foreach (var baseOptionalOnlyKind in this)
				{
					var onlyNode = baseOptionalOnlyKind.Node.Child(typedRuleSet.Structure.DeletingIncomingEvent);
					if (onlyNode != null) deletingIncomingEvents.Add(DeletingIncomingEvent.New(typedRuleSet, (OnlyNode) onlyNode));
				}
				return new DeletingIncomingEvents(typedRuleSet, deletingIncomingEvents);
			}
		}

		/// <summary>
		/// Follows the same pattern for the single UpdatingIncomingEvent child.
		/// </summary>
		public UpdatingIncomingEvents UpdatingIncomingEvents
		{
			get
			{
				var updatingIncomingEvents = new UniqueLinkedList<UpdatingIncomingEvent>();
				foreach (var baseOptionalOnlyKind in this)
				{
					var onlyNode = baseOptionalOnlyKind.Node.Child(typedRuleSet.Structure.UpdatingIncomingEvent);
					if (onlyNode != null) updatingIncomingEvents.Add(UpdatingIncomingEvent.New(typedRuleSet, (OnlyNode) onlyNode));
				}
				return new UpdatingIncomingEvents(typedRuleSet, updatingIncomingEvents);
			}
		}

		/// <summary>
		/// Collects every Printing child across all items, each wrapped through Printing.New.
		/// </summary>
		public Printings Printings
		{
			get
			{
				var printings = new UniqueLinkedList<Printing>();
				foreach (var baseOptionalOnlyKind in this)
				{
					foreach (var treeNode in baseOptionalOnlyKind.Node.Children(typedRuleSet.Structure.Printing))
					{
						printings.Add(Printing.New(typedRuleSet, (TreeNode) treeNode));
					}
				}
				return new Printings(typedRuleSet, printings);
			}
		}
	}
}
