/*
 * Gives a typed list of BaseMonoParentKind items bulk access to their data. Read properties turn
 * one value per item into a plain list, set methods write one value to every item, and sort
 * methods reorder the list by one string field. Reference properties such as Configs or
 * ParentKinds collect each item's linked object into a new typed collection. Node-based properties
 * walk each item's Node for children of one Structure kind and wrap them through New factories or
 * _InterfaceManager.VertexNew. Every write method opens a TypedRuleSetBuffer and calls Send after
 * its loop, and every result collection is built over the typedRuleSet this list holds.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;
using Norrizo.Tools.Common;
using System.Collections.Generic;
using System;

#pragma warning disable 0219 /* Unused variables */
#pragma warning disable 0162 /* Unreachable code detected */
#pragma warning disable 1591 /* Missing Xml comment for publicly visible type or member */
#pragma warning disable 0108 /* Member hides inherited member; missing new keyword */

namespace Norrizo.Ralvivia.TypedRuleSet
{

	/// <summary>
	/// Typed collection whose projections all read the shared typedRuleSet field, both to reach
	/// Structure kinds and to build each result collection.
	/// </summary>
	public class BaseMonoParentKinds : __TypedRuleSetObjectList<BaseMonoParentKind>
	{
		#region Constructor

		/// <summary>
		/// Wraps an existing UniqueLinkedList; the rule set and list go straight to the base
		/// constructor with no checks made here.
		/// </summary>
		internal BaseMonoParentKinds(TypedRuleSet typedRuleSet, UniqueLinkedList<BaseMonoParentKind> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}

		/// <summary>
		/// Same as the other constructor but takes a List, so a caller holding either list type can
		/// wrap it without converting first.
		/// </summary>
		internal BaseMonoParentKinds(TypedRuleSet typedRuleSet, List<BaseMonoParentKind> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}

		#endregion

		#region LinkedList rules

		/// <summary>
		/// Maps each item to its Config in enumeration order, one Add per item. The value goes to
		/// Add without a null test, unlike the node lookups further down. An empty list yields an
		/// empty Configs, not null.
		/// </summary>
		public Configs Configs
		{
			get
			{
				UniqueLinkedList<Config> v_SelectedNodes = new UniqueLinkedList<Config>();
				Config Config;
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					Config = BaseMonoParentKind.Config;
					v_SelectedNodes.Add(Config);
				}
				return new Configs(typedRuleSet, v_SelectedNodes);
			}
		}



		// ------ Code
		public List<string> Codes
		{
			// Holds one code per item at the same index as the enumeration, so it lines up with
			// the other per-item lists such as Names. An empty collection gives an empty list,
			// never null.
			get
			{
				List<string> results = new List<string>();
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					results.Add(BaseMonoParentKind.Code);
				}
				return results;
			}
		}

		/// <summary>
		/// string.Compare is culture-sensitive and orders null before any string, so codes "b",
		/// null, "a" sort to null, "a", "b". The base Sort result is cast back to this type so
		/// chained calls keep the typed members.
		/// </summary>
		public BaseMonoParentKinds SortByCode()
		{
			return (BaseMonoParentKinds) Sort((baseMonoParentKind1, baseMonoParentKind2) => string.Compare(baseMonoParentKind1.Code, baseMonoParentKind2.Code));
		}

		// ------ CanBeFrozen
		public List<Boolean> CanBeFrozens
		{
			// Boolean counterpart of Codes: one flag per item in list order. With three items
			// where only the second can be frozen, the result is false, true, false.
			get
			{
				List<Boolean> results = new List<Boolean>();
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					results.Add(BaseMonoParentKind.CanBeFrozen);
				}
				return results;
			}
		}

		/// <summary>
		/// Gives every item the same flag inside one TypedRuleSetBuffer. If an assignment throws,
		/// control leaves the using block through Dispose and Send is never reached.
		/// </summary>
		public void SetCanBeFrozenAcrossList(Boolean value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					BaseMonoParentKind.CanBeFrozen = value;
				}
				// Send stays after the loop and inside the using block, so the batch goes out once
				// after all items are changed and before the buffer is disposed.
				buffer.Send();
			}
		}

		// ------ AreTypedConstantsGenerated
		public List<Boolean> AreTypedConstantsGenerateds
		{
			// Result index i matches item i of this list. Re-reading after a sort returns the
			// flags in the new order.
			get
			{
				List<Boolean> results = new List<Boolean>();
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					results.Add(BaseMonoParentKind.AreTypedConstantsGenerated);
				}
				return results;
			}
		}

		/// <summary>
		/// Uses the same batched pattern as SetCanBeFrozenAcrossList. With an empty list the buffer
		/// is still created and Send is still called, though no item changed.
		/// </summary>
		public void SetAreTypedConstantsGeneratedAcrossList(Boolean value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					BaseMonoParentKind.AreTypedConstantsGenerated = value;
				}
				buffer.Send();
			}
		}

		// ------ Name
		public List<String> Names
		{
			get
			{
				List<String> results = new List<String>();
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					results.Add(BaseMonoParentKind.Name);
				}
				return results;
			}
		}

		/// <summary>
		/// Gives each item the same name inside one buffered batch. The list's own order and
		/// membership are left as they are.
		/// </summary>
		public void SetNameAcrossList(String value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					BaseMonoParentKind.Name = value;
				}
				buffer.Send();
			}
		}

		/// <summary>
		/// Sorts by Name under the same null-first, culture-sensitive rule as SortByCode.
		/// </summary>
		public BaseMonoParentKinds SortByName()
		{
			return (BaseMonoParentKinds) Sort((baseMonoParentKind1, baseMonoParentKind2) => string.Compare(baseMonoParentKind1.Name, baseMonoParentKind2.Name));
		}

		// ------ NodeNameFormula
		public List<String> NodeNameFormulas
		{
			get
			{
				List<String> results = new List<String>();
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					results.Add(BaseMonoParentKind.NodeNameFormula);
				}
				return results;
			}
		}

		/// <summary>
		/// Every item gets the identical formula text. The loop passes it on as given, without
		/// parsing or checking it here.
		/// </summary>
		public void SetNodeNameFormulaAcrossList(String value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					BaseMonoParentKind.NodeNameFormula = value;
				}
				buffer.Send();
			}
		}

		/// <summary>
		/// Orders by the formula text as a plain string, not by anything the formula would produce.
		/// </summary>
		public BaseMonoParentKinds SortByNodeNameFormula()
		{
			return (BaseMonoParentKinds) Sort((baseMonoParentKind1, baseMonoParentKind2) => string.Compare(baseMonoParentKind1.NodeNameFormula, baseMonoParentKind2.NodeNameFormula));
		}

		// ------ Header
		public List<String> Headers
		{
			get
			{
				List<String> results = new List<String>();
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					results.Add(BaseMonoParentKind.Header);
				}
				return results;
			}
		}

		/// <summary>
		/// Writes one header to all items in a single buffered batch, like the other AcrossList
		/// setters.
		/// </summary>
		public void SetHeaderAcrossList(String value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					BaseMonoParentKind.Header = value;
				}
				buffer.Send();
			}
		}

		public BaseMonoParentKinds SortByHeader()
		{
			return (BaseMonoParentKinds) Sort((baseMonoParentKind1, baseMonoParentKind2) => string.Compare(baseMonoParentKind1.Header, baseMonoParentKind2.Header));
		}

		// ------ Description
		public List<String> Descriptions
		{
			get
			{
				List<String> results = new List<String>();
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					results.Add(BaseMonoParentKind.Description);
				}
				return results;
			}
		}

		/// <summary>
		/// Assigns the same description to every item, then sends the buffer once.
		/// </summary>
		public void SetDescriptionAcrossList(String value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					BaseMonoParentKind.Description = value;
				}
				buffer.Send();
			}
		}

		public BaseMonoParentKinds SortByDescription()
		{
			return (BaseMonoParentKinds) Sort((baseMonoParentKind1, baseMonoParentKind2) => string.Compare(baseMonoParentKind1.Description, baseMonoParentKind2.Description));
		}

		// ------ NodeLabelFormula
		public List<String> NodeLabelFormulas
		{
			get
			{
				List<String> results = new List<String>();
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					results.Add(BaseMonoParentKind.NodeLabelFormula);
				}
				return results;
			}
		}

		/// <summary>
		/// One label formula for all items. A single Send covers the whole loop, rather than one
		/// send per item.
		/// </summary>
		public void SetNodeLabelFormulaAcrossList(String value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					BaseMonoParentKind.NodeLabelFormula = value;
				}
				buffer.Send();
			}
		}

		public BaseMonoParentKinds SortByNodeLabelFormula()
		{
			return (BaseMonoParentKinds) Sort((baseMonoParentKind1, baseMonoParentKind2) => string.Compare(baseMonoParentKind1.NodeLabelFormula, baseMonoParentKind2.NodeLabelFormula));
		}

		// ------ NodeTooltip
		public List<String> NodeTooltips
		{
			get
			{
				List<String> results = new List<String>();
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					results.Add(BaseMonoParentKind.NodeTooltip);
				}
				return results;
			}
		}

		/// <summary>
		/// Sets the same tooltip on each item in one buffered batch.
		/// </summary>
		public void SetNodeTooltipAcrossList(String value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					BaseMonoParentKind.NodeTooltip = value;
				}
				buffer.Send();
			}
		}

		public BaseMonoParentKinds SortByNodeTooltip()
		{
			return (BaseMonoParentKinds) Sort((baseMonoParentKind1, baseMonoParentKind2) => string.Compare(baseMonoParentKind1.NodeTooltip, baseMonoParentKind2.NodeTooltip));
		}

		// ------ GroupingNodeCode
		public List<String> GroupingNodeCodes
		{
			get
			{
				List<String> results = new List<String>();
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					results.Add(BaseMonoParentKind.GroupingNodeCode);
				}
				return results;
			}
		}

		/// <summary>
		/// Gives every item the same grouping code. The buffer then sends once, after the loop
		/// ends.
		/// </summary>
		public void SetGroupingNodeCodeAcrossList(String value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					BaseMonoParentKind.GroupingNodeCode = value;
				}
				buffer.Send();
			}
		}

		public BaseMonoParentKinds SortByGroupingNodeCode()
		{
			return (BaseMonoParentKinds) Sort((baseMonoParentKind1, baseMonoParentKind2) => string.Compare(baseMonoParentKind1.GroupingNodeCode, baseMonoParentKind2.GroupingNodeCode));
		}

		// ------ GroupingNodeLabel
		public List<String> GroupingNodeLabels
		{
			get
			{
				List<String> results = new List<String>();
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					results.Add(BaseMonoParentKind.GroupingNodeLabel);
				}
				return results;
			}
		}

		/// <summary>
		/// Writes one grouping label to all items inside a single TypedRuleSetBuffer.
		/// </summary>
		public void SetGroupingNodeLabelAcrossList(String value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					BaseMonoParentKind.GroupingNodeLabel = value;
				}
				buffer.Send();
			}
		}

		public BaseMonoParentKinds SortByGroupingNodeLabel()
		{
			return (BaseMonoParentKinds) Sort((baseMonoParentKind1, baseMonoParentKind2) => string.Compare(baseMonoParentKind1.GroupingNodeLabel, baseMonoParentKind2.GroupingNodeLabel));
		}

		// ------ IsReferenceData
		public List<Boolean> IsReferenceDatas
		{
			// Has no SortBy partner, like the other Boolean fields. Only the string fields in this
			// list get sort methods.
			get
			{
				List<Boolean> results = new List<Boolean>();
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					results.Add(BaseMonoParentKind.IsReferenceData);
				}
				return results;
			}
		}

		/// <summary>
		/// Sets the same reference-data flag on each item, then sends the buffer once.
		/// </summary>
		public void SetIsReferenceDataAcrossList(Boolean value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					BaseMonoParentKind.IsReferenceData = value;
				}
				buffer.Send();
			}
		}

		/// <summary>
		/// Like Configs: one LazyLoading per item, in list order, with no null test before Add.
		/// </summary>
		public LazyLoadings LazyLoadings
		{
			get
			{
				UniqueLinkedList<LazyLoading> v_SelectedNodes = new UniqueLinkedList<LazyLoading>();
				LazyLoading LazyLoading;
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					LazyLoading = BaseMonoParentKind.LazyLoading;
					v_SelectedNodes.Add(LazyLoading);
				}
				return new LazyLoadings(typedRuleSet, v_SelectedNodes);
			}
		}



		/// <summary>
		/// Collects each item's MigrationBehaviour into a collection over the same rule set. No
		/// lookup by Structure kind is done here.
		/// </summary>
		public MigrationBehaviours MigrationBehaviours
		{
			get
			{
				UniqueLinkedList<MigrationBehaviour> v_SelectedNodes = new UniqueLinkedList<MigrationBehaviour>();
				MigrationBehaviour MigrationBehaviour;
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					MigrationBehaviour = BaseMonoParentKind.MigrationBehaviour;
					v_SelectedNodes.Add(MigrationBehaviour);
				}
				return new MigrationBehaviours(typedRuleSet, v_SelectedNodes);
			}
		}



		/// <summary>
		/// Reads each item's NodeIcon. GroupingNodeIcons below builds the same Icons type from
		/// GroupingNodeIcon, so the two are easy to swap by mistake.
		/// </summary>
		public Icons NodeIcons
		{
			get
			{
				UniqueLinkedList<Icon> v_SelectedNodes = new UniqueLinkedList<Icon>();
				Icon Icon;
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					Icon = BaseMonoParentKind.NodeIcon;
					v_SelectedNodes.Add(Icon);
				}
				return new Icons(typedRuleSet, v_SelectedNodes);
			}
		}



		/// <summary>
		/// Collects the text style of each item's node label. The grouping label style is read
		/// separately by GroupingNodeLabelTextStyles.
		/// </summary>
		public TextStyles NodeLabelTextStyles
		{
			get
			{
				UniqueLinkedList<TextStyle> v_SelectedNodes = new UniqueLinkedList<TextStyle>();
				TextStyle TextStyle;
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					TextStyle = BaseMonoParentKind.NodeLabelTextStyle;
					v_SelectedNodes.Add(TextStyle);
				}
				return new TextStyles(typedRuleSet, v_SelectedNodes);
			}
		}



		public Icons GroupingNodeIcons
		{
			get
			{
				UniqueLinkedList<Icon> v_SelectedNodes = new UniqueLinkedList<Icon>();
				Icon Icon;
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					Icon = BaseMonoParentKind.GroupingNodeIcon;
					v_SelectedNodes.Add(Icon);
				}
				return new Icons(typedRuleSet, v_SelectedNodes);
			}
		}



		public TextStyles GroupingNodeLabelTextStyles
		{
			get
			{
				UniqueLinkedList<TextStyle> v_SelectedNodes = new UniqueLinkedList<TextStyle>();
				TextStyle TextStyle;
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					TextStyle = BaseMonoParentKind.GroupingNodeLabelTextStyle;
					v_SelectedNodes.Add(TextStyle);
				}
				return new TextStyles(typedRuleSet, v_SelectedNodes);
			}
		}



		/// <summary>
		/// Collects one StorageMode per item. Each item's property value is taken as it is.
		/// </summary>
		public StorageModes StorageModes
		{
			get
			{
				UniqueLinkedList<StorageMode> v_SelectedNodes = new UniqueLinkedList<StorageMode>();
				StorageMode StorageMode;
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					StorageMode = BaseMonoParentKind.StorageMode;
					v_SelectedNodes.Add(StorageMode);
				}
				return new StorageModes(typedRuleSet, v_SelectedNodes);
			}
		}



		/// <summary>
		/// Collects each item's ParentKind into a Kinds collection.
		/// </summary>
		public Kinds ParentKinds
		{
			get
			{
				UniqueLinkedList<Kind> v_SelectedNodes = new UniqueLinkedList<Kind>();
				Kind Kind;
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					Kind = BaseMonoParentKind.ParentKind;
					v_SelectedNodes.Add(Kind);
				}
				return new Kinds(typedRuleSet, v_SelectedNodes);
			}
		}



		/// <summary>
		/// Flattens children: each item contributes every child node of the MonoParentWayVertex
		/// kind. Items with 2, 0 and 1 such children give three vertices, grouped by item in list
		/// order.
		/// </summary>
		public MonoParentWayVertices MonoParentWayVertices
		{
			get
			{
				UniqueLinkedList<MonoParentWayVertex> v_SelectedNodes = new UniqueLinkedList<MonoParentWayVertex>();
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					foreach ( TreeNode treeNode in BaseMonoParentKind.Node.Children(this.typedRuleSet.Structure.MonoParentWayVertex) )
					{
						// VertexNew returns a Vertex that is cast to MonoParentWayVertex. If it
						// builds another vertex type for this node, the cast throws
						// InvalidCastException.
						v_SelectedNodes.Add((MonoParentWayVertex) _InterfaceManager.VertexNew(this.typedRuleSet, treeNode));
					}
				}
				return new MonoParentWayVertices(typedRuleSet, v_SelectedNodes);
			}
		}


		/// <summary>
		/// Same flattening as MonoParentWayVertices, for children of the MonoParentGuiVertex kind,
		/// with the same cast on each VertexNew result.
		/// </summary>
		public MonoParentGuiVertices MonoParentGuiVertices
		{
			get
			{
				UniqueLinkedList<MonoParentGuiVertex> v_SelectedNodes = new UniqueLinkedList<MonoParentGuiVertex>();
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					foreach ( TreeNode treeNode in BaseMonoParentKind.Node.Children(this.typedRuleSet.Structure.MonoParentGuiVertex) )
					{
						v_SelectedNodes.Add((MonoParentGuiVertex) _InterfaceManager.VertexNew(this.typedRuleSet, treeNode));
					}
				}
				return new MonoParentGuiVertices(typedRuleSet, v_SelectedNodes);
			}
		}


		/// <summary>
		/// Same flattening, for the MonoParentVertex kind. The cast to MonoParentVertex applies
		/// here as well.
		/// </summary>
		public MonoParentVertices MonoParentVertices
		{
			get
			{
				UniqueLinkedList<MonoParentVertex> v_SelectedNodes = new UniqueLinkedList<MonoParentVertex>();
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					foreach ( TreeNode treeNode in BaseMonoParentKind.Node.Children(this.typedRuleSet.Structure.MonoParentVertex) )
					{
						v_SelectedNodes.Add((MonoParentVertex) _InterfaceManager.VertexNew(this.typedRuleSet, treeNode));
					}
				}
				return new MonoParentVertices(typedRuleSet, v_SelectedNodes);
			}
		}


		/// <summary>
		/// At most one DsetaClass per item, taken from Node.Child rather than Children. Items with
		/// no such child add nothing, so three items with one missing give two entries.
		/// </summary>
		public DsetaClasses DsetaClasses
		{
			get
			{
				UniqueLinkedList<DsetaClass> v_SelectedNodes = new UniqueLinkedList<DsetaClass>();
				HeapNode HeapNode;
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					HeapNode = BaseMonoParentKind.Node.Child(this.typedRuleSet.Structure.DsetaClass);
					if ( HeapNode != null )
					{
						v_SelectedNodes.Add(DsetaClass.New(this.typedRuleSet, HeapNode));
					}
				}
				return new DsetaClasses(typedRuleSet, v_SelectedNodes);
			}
		}


		/// <summary>
		/// ConditionalNodeIcon.New wraps each child directly rather than going through
		/// _InterfaceManager, so no cast is needed.
		/// </summary>
		public ConditionalNodeIcons ConditionalNodeIcons
		{
			get
			{
				UniqueLinkedList<ConditionalNodeIcon> v_SelectedNodes = new UniqueLinkedList<ConditionalNodeIcon>();
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					foreach ( TreeNode treeNode in BaseMonoParentKind.Node.Children(this.typedRuleSet.Structure.ConditionalNodeIcon) )
					{
						v_SelectedNodes.Add(ConditionalNodeIcon.New(this.typedRuleSet, treeNode));
					}
				}
				return new ConditionalNodeIcons(typedRuleSet, v_SelectedNodes);
			}
		}


		/// <summary>
		/// Flattens ConditionalNodeLabelStyle children across all items, grouped by item in list
		/// order.
		/// </summary>
		public ConditionalNodeLabelStyles ConditionalNodeLabelStyles
		{
			get
			{
				UniqueLinkedList<ConditionalNodeLabelStyle> v_SelectedNodes = new UniqueLinkedList<ConditionalNodeLabelStyle>();
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					foreach ( TreeNode treeNode in BaseMonoParentKind.Node.Children(this.typedRuleSet.Structure.ConditionalNodeLabelStyle) )
					{
						v_SelectedNodes.Add(ConditionalNodeLabelStyle.New(this.typedRuleSet, treeNode));
					}
				}
				return new ConditionalNodeLabelStyles(typedRuleSet, v_SelectedNodes);
			}
		}


		/// <summary>
		/// Keeps the VertexNew result uncast, so it takes every child of the Vertex kind whatever
		/// concrete vertex type is built.
		/// </summary>
		public Vertices Vertices
		{
			get
			{
				UniqueLinkedList<Vertex> v_SelectedNodes = new UniqueLinkedList<Vertex>();
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					foreach ( TreeNode treeNode in BaseMonoParentKind.Node.Children(this.typedRuleSet.Structure.Vertex) )
					{
						v_SelectedNodes.Add(_InterfaceManager.VertexNew(this.typedRuleSet, treeNode));
					}
				}
				return new Vertices(typedRuleSet, v_SelectedNodes);
			}
		}


		/// <summary>
		/// Flattens WayVertex children. Each VertexNew result is cast, as in MonoParentWayVertices.
		/// </summary>
		public WayVertices WayVertices
		{
			get
			{
				UniqueLinkedList<WayVertex> v_SelectedNodes = new UniqueLinkedList<WayVertex>();
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					foreach ( TreeNode treeNode in BaseMonoParentKind.Node.Children(this.typedRuleSet.Structure.WayVertex) )
					{
						v_SelectedNodes.Add((WayVertex) _InterfaceManager.VertexNew(this.typedRuleSet, treeNode));
					}
				}
				return new WayVertices(typedRuleSet, v_SelectedNodes);
			}
		}


		/// <summary>
		/// Flattens GuiVertex children with the same cast on each VertexNew result.
		/// </summary>
		public GuiVertices GuiVertices
		{
			get
			{
				UniqueLinkedList<GuiVertex> v_SelectedNodes = new UniqueLinkedList<GuiVertex>();
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					foreach ( TreeNode treeNode in BaseMonoParentKind.Node.Children(this.typedRuleSet.Structure.GuiVertex) )
					{
						v_SelectedNodes.Add((GuiVertex) _InterfaceManager.VertexNew(this.typedRuleSet, treeNode));
					}
				}
				return new GuiVertices(typedRuleSet, v_SelectedNodes);
			}
		}


		public InsertingIncomingEvents InsertingIncomingEvents
		{
			get
			{
				UniqueLinkedList<InsertingIncomingEvent> v_SelectedNodes = new UniqueLinkedList<InsertingIncomingEvent>();
				OnlyNode OnlyNode;
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					// A missing event node gives null and is skipped, so the count can be lower
					// than the item count, as in DsetaClasses.
					OnlyNode = BaseMonoParentKind.Node.Child(this.typedRuleSet.Structure.InsertingIncomingEvent);
					if ( OnlyNode != null )
					{
						v_SelectedNodes.Add(InsertingIncomingEvent.New(this.typedRuleSet, OnlyNode));
					}
				}
				return new InsertingIncomingEvents(typedRuleSet, v_SelectedNodes);
			}
		}


		/// <summary>
		/// Uses the same single-child lookup as InsertingIncomingEvents, reading the
		/// DeletingIncomingEvent kind. Items without that child add nothing.
		/// </summary>
		public DeletingIncomingEvents DeletingIncomingEvents
		{
			get
			{
				UniqueLinkedList<DeletingIncomingEvent> v_SelectedNodes = new UniqueLinkedList<DeletingIncomingEvent>();
				OnlyNode OnlyNode;
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					OnlyNode = BaseMonoParentKind.Node.Child(this.typedRuleSet.Structure.DeletingIncomingEvent);
					if ( OnlyNode != null )
					{
						v_SelectedNodes.Add(DeletingIncomingEvent.New(this.typedRuleSet, OnlyNode));
					}
				}
				return new DeletingIncomingEvents(typedRuleSet, v_SelectedNodes);
			}
		}


		/// <summary>
		/// Uses the same single-child lookup for the UpdatingIncomingEvent kind, so the result
		/// holds at most one event per item.
		/// </summary>
		public UpdatingIncomingEvents UpdatingIncomingEvents
		{
			get
			{
				UniqueLinkedList<UpdatingIncomingEvent> v_SelectedNodes = new UniqueLinkedList<UpdatingIncomingEvent>();
				OnlyNode OnlyNode;
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					OnlyNode = BaseMonoParentKind.Node.Child(this.typedRuleSet.Structure.UpdatingIncomingEvent);
					if ( OnlyNode != null )
					{
						v_SelectedNodes.Add(UpdatingIncomingEvent.New(this.typedRuleSet, OnlyNode));
					}
				}
				return new UpdatingIncomingEvents(typedRuleSet, v_SelectedNodes);
			}
		}


		/// <summary>
		/// Wraps every Printing child of every item through Printing.New. An item may contribute
		/// zero or many entries.
		/// </summary>
		public Printings Printings
		{
			get
			{
				UniqueLinkedList<Printing> v_SelectedNodes = new UniqueLinkedList<Printing>();
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					foreach ( TreeNode treeNode in BaseMonoParentKind.Node.Children(this.typedRuleSet.Structure.Printing) )
					{
						v_SelectedNodes.Add(Printing.New(this.typedRuleSet, treeNode));
					}
				}
				return new Printings(typedRuleSet, v_SelectedNodes);
			}
		}


		public ApplyingOfInheritances ApplyingOfInheritances
		{
			get
			{
				UniqueLinkedList<ApplyingOfInheritance> v_SelectedNodes = new UniqueLinkedList<ApplyingOfInheritance>();
				foreach ( BaseMonoParentKind BaseMonoParentKind in this )
				{
					// Walks the ApplyingOfInheritance__BaseMonoParentKind kind with a LinkNode
					// loop variable. Since foreach casts each child explicitly, a child that is
					// not a LinkNode throws InvalidCastException.
					foreach ( LinkNode linkNode in BaseMonoParentKind.Node.Children(this.typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind) )
					{
						v_SelectedNodes.Add(ApplyingOfInheritance.New(this.typedRuleSet, linkNode));
					}
				}
				return new ApplyingOfInheritances(typedRuleSet, v_SelectedNodes);
			}
		}

		#endregion
	}
}
