/*
 * Builds bulk views over a collection of LinkKind items that belong to a typed rule set. Getters
 * walk the items in enumeration order. Some gather one scalar per item into a fresh List. Others
 * gather related objects into a new typed collection bound to the same typedRuleSet. The
 * child-based getters look up children of each item's Node by a key from typedRuleSet.Structure
 * and wrap every node they find. Set...AcrossList methods assign one value to every item inside a
 * TypedRuleSetBuffer and call Send once the loop is done. SortBy methods order the items by one
 * string property through the inherited Sort.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Every getter builds a new result on each call, so editing a returned List does not change
	/// the items, and two calls return two distinct objects.
	/// </summary>
	public class
		LinkKinds
		:
			__TypedRuleSetObjectList<LinkKind>
	{
		/// <summary>
		/// Both constructors only forward the rule set and the starting items to the base list.
		/// Because they are internal, instances can only be created from inside this assembly.
		/// </summary>
		internal	LinkKinds(TypedRuleSet typedRuleSet, Tools.Common.UniqueLinkedList<LinkKind		> enumerator) : base(typedRuleSet, enumerator)
		{
		}
		internal	LinkKinds(TypedRuleSet typedRuleSet, System.Collections.Generic.List           <LinkKind>        enumerator) : base(typedRuleSet, enumerator)
		{
		}
		/// <summary>
		/// Wraps each item's Config, in item order, in a new Configs tied to the same rule set. The
		/// new modifier hides any inherited member of this name, so a caller typed as the base list
		/// does not reach this getter.
		/// </summary>
		public new Configs Configs
		{
			get
			{
				Tools.Common.UniqueLinkedList<Config> enumerator=new Tools.Common.UniqueLinkedList<Config>();
				foreach(LinkKind linkKind in this)
				{
					enumerator.Add(linkKind.Config);
				}
				return (new Configs(typedRuleSet, enumerator));
			}
		}
		/// <summary>
		/// Returns one entry per item in enumeration order and keeps duplicate and null codes as
		/// they are. An empty collection yields an empty list, never null.
		/// </summary>
		public			System.Collections.Generic.List<System.String> Codes
		{
			get
			{
				System.Collections.Generic.List<System.String> properties=new System.Collections.Generic.List<System.String>();
				foreach(LinkKind linkKind in this)
				{
					properties.Add(linkKind.Code);
				}
				return (properties);
			}
		}
		public new LinkKinds
		SortByCode()
		{
			// string.Compare here is culture-sensitive and puts a null Code before any non-null
			// one. The object returned by the inherited Sort is cast to LinkKinds, and that cast
			// throws InvalidCastException if Sort returns another type.
			return ((LinkKinds)(Sort((linkKind1, linkKind2) => string.Compare(linkKind1.Code, linkKind2.Code))));
		}
		/// <summary>
		/// For three items whose flags are true, false, true, the result is [true, false, true];
		/// the position matches the item's place in the enumeration.
		/// </summary>
		public			System.Collections.Generic.List<System.Boolean> BreaksOnSuccessfulCombinationCheckings
		{
			get
			{
				System.Collections.Generic.List<System.Boolean> properties=new System.Collections.Generic.List<System.Boolean>();
				foreach(LinkKind linkKind in this)
				{
					properties.Add(linkKind.BreaksOnSuccessfulCombinationChecking);
				}
				return (properties);
			}
		}
		/// <summary>
		/// Assigns value to every item while one TypedRuleSetBuffer is open and calls Send only
		/// after the loop. If a setter throws, the using block still disposes the buffer, but Send
		/// is never reached. On an empty collection the buffer is still created and Send still
		/// runs.
		/// </summary>
		public			void SetBreaksOnSuccessfulCombinationCheckingAcrossList(System.Boolean value)
		{
			// The buffer is created before the first assignment, so every item's change happens
			// while it is open.
			using(TypedRuleSetBuffer typedRuleSetBuffer=new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(LinkKind linkKind in this)
				{
					linkKind.BreaksOnSuccessfulCombinationChecking=value;
				}
				// Send comes last so that it runs after all items have the new value, not after
				// each one.
				typedRuleSetBuffer.Send();
			}
		}
		public			System.Collections.Generic.List<System.Boolean> AreTypedConstantsGenerateds
		{
			get
			{
				System.Collections.Generic.List<System.Boolean> properties=new System.Collections.Generic.List<System.Boolean>();
				foreach(LinkKind linkKind in this)
				{
					properties.Add(linkKind.AreTypedConstantsGenerated);
				}
				return (properties);
			}
		}
		/// <summary>
		/// Same buffered pattern as SetBreaksOnSuccessfulCombinationCheckingAcrossList, writing
		/// AreTypedConstantsGenerated instead.
		/// </summary>
		public			void SetAreTypedConstantsGeneratedAcrossList(System.Boolean value)
		{
			using(TypedRuleSetBuffer typedRuleSetBuffer=new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(LinkKind linkKind in this)
				{
					linkKind.AreTypedConstantsGenerated=value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		public			System.Collections.Generic.List<System.String> Names
		{
			get
			{
				System.Collections.Generic.List<System.String> properties=new System.Collections.Generic.List<System.String>();
				foreach(LinkKind linkKind in this)
				{
					properties.Add(linkKind.Name);
				}
				return (properties);
			}
		}
		/// <summary>
		/// Gives every item the same Name; afterwards SortByName sees only equal keys. A null value
		/// is passed straight to each item's setter, so any check is left to LinkKind.Name.
		/// </summary>
		public			void SetNameAcrossList(System.String value)
		{
			using(TypedRuleSetBuffer typedRuleSetBuffer=new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(LinkKind linkKind in this)
				{
					linkKind.Name=value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		public new LinkKinds
		SortByName()
		{
			// Orders by Name with the same culture-sensitive comparison and null-first rule as
			// SortByCode.
			return ((LinkKinds)(Sort((linkKind1, linkKind2) => string.Compare(linkKind1.Name, linkKind2.Name))));
		}
		public			System.Collections.Generic.List<System.String> NodeNameFormulas
		{
			get
			{
				System.Collections.Generic.List<System.String> properties=new System.Collections.Generic.List<System.String>();
				foreach(LinkKind linkKind in this)
				{
					properties.Add(linkKind.NodeNameFormula);
				}
				return (properties);
			}
		}
		/// <summary>
		/// Same buffered pattern, writing one NodeNameFormula string to every item.
		/// </summary>
		public			void SetNodeNameFormulaAcrossList(System.String value)
		{
			using(TypedRuleSetBuffer typedRuleSetBuffer=new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(LinkKind linkKind in this)
				{
					linkKind.NodeNameFormula=value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		public new LinkKinds
		SortByNodeNameFormula()
		{
			// Items whose NodeNameFormula is null sort ahead of all others.
			return ((LinkKinds)(Sort((linkKind1, linkKind2) => string.Compare(linkKind1.NodeNameFormula, linkKind2.NodeNameFormula))));
		}
		public			System.Collections.Generic.List<System.String> Headers
		{
			get
			{
				System.Collections.Generic.List<System.String> properties=new System.Collections.Generic.List<System.String>();
				foreach(LinkKind linkKind in this)
				{
					properties.Add(linkKind.Header);
				}
				return (properties);
			}
		}
		/// <summary>
		/// Same buffered pattern, writing one Header to every item.
		/// </summary>
		public			void SetHeaderAcrossList(System.String value)
		{
			using(TypedRuleSetBuffer typedRuleSetBuffer=new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(LinkKind linkKind in this)
				{
					linkKind.Header=value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		public new LinkKinds
		SortByHeader()
		{
			return ((LinkKinds)(Sort((linkKind1, linkKind2) => string.Compare(linkKind1.Header, linkKind2.Header))));
		}
		public			System.Collections.Generic.List<System.String> Descriptions
		{
			get
			{
				System.Collections.Generic.List<System.String> properties=new System.Collections.Generic.List<System.String>();
				foreach(LinkKind linkKind in this)
				{
					properties.Add(linkKind.Description);
				}
				return (properties);
			}
		}
		/// <summary>
		/// Same buffered pattern, writing one Description to every item.
		/// </summary>
		public			void SetDescriptionAcrossList(System.String value)
		{
			using(TypedRuleSetBuffer typedRuleSetBuffer=new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(LinkKind linkKind in this)
				{
					linkKind.Description=value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		public new LinkKinds
		SortByDescription()
		{
			return ((LinkKinds)(Sort((linkKind1, linkKind2) => string.Compare(linkKind1.Description, linkKind2.Description))));
		}
		public			System.Collections.Generic.List<System.String> NodeLabelFormulas
		{
			get
			{
				System.Collections.Generic.List<System.String> properties=new System.Collections.Generic.List<System.String>();
				foreach(LinkKind linkKind in this)
				{
					properties.Add(linkKind.NodeLabelFormula);
				}
				return (properties);
			}
		}
		/// <summary>
		/// Same buffered pattern, writing one NodeLabelFormula to every item.
		/// </summary>
		public			void SetNodeLabelFormulaAcrossList(System.String value)
		{
			using(TypedRuleSetBuffer typedRuleSetBuffer=new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(LinkKind linkKind in this)
				{
					linkKind.NodeLabelFormula=value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		public new LinkKinds
		SortByNodeLabelFormula()
		{
			return ((LinkKinds)(Sort((linkKind1, linkKind2) => string.Compare(linkKind1.NodeLabelFormula, linkKind2.NodeLabelFormula))));
		}
		public			System.Collections.Generic.List<System.String> NodeTooltips
		{
			get
			{
				System.Collections.Generic.List<System.String> properties=new System.Collections.Generic.List<System.String>();
				foreach(LinkKind linkKind in this)
				{
					properties.Add(linkKind.NodeTooltip);
				}
				return (properties);
			}
		}
		/// <summary>
		/// Same buffered pattern, writing one NodeTooltip to every item.
		/// </summary>
		public			void SetNodeTooltipAcrossList(System.String value)
		{
			using(TypedRuleSetBuffer typedRuleSetBuffer=new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(LinkKind linkKind in this)
				{
					linkKind.NodeTooltip=value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		public new LinkKinds
		SortByNodeTooltip()
		{
			return ((LinkKinds)(Sort((linkKind1, linkKind2) => string.Compare(linkKind1.NodeTooltip, linkKind2.NodeTooltip))));
		}
		public			System.Collections.Generic.List<System.String> GroupingNodeCodes
		{
			get
			{
				System.Collections.Generic.List<System.String> properties=new System.Collections.Generic.List<System.String>();
				foreach(LinkKind linkKind in this)
				{
					properties.Add(linkKind.GroupingNodeCode);
				}
				return (properties);
			}
		}
		/// <summary>
		/// Same buffered pattern, writing one GroupingNodeCode to every item.
		/// </summary>
		public			void SetGroupingNodeCodeAcrossList(System.String value)
		{
			using(TypedRuleSetBuffer typedRuleSetBuffer=new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(LinkKind linkKind in this)
				{
					linkKind.GroupingNodeCode=value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		public new LinkKinds
		SortByGroupingNodeCode()
		{
			return ((LinkKinds)(Sort((linkKind1, linkKind2) => string.Compare(linkKind1.GroupingNodeCode, linkKind2.GroupingNodeCode))));
		}
		public			System.Collections.Generic.List<System.String> GroupingNodeLabels
		{
			get
			{
				System.Collections.Generic.List<System.String> properties=new System.Collections.Generic.List<System.String>();
				foreach(LinkKind linkKind in this)
				{
					properties.Add(linkKind.GroupingNodeLabel);
				}
				return (properties);
			}
		}
		/// <summary>
		/// Same buffered pattern, writing one GroupingNodeLabel to every item.
		/// </summary>
		public			void SetGroupingNodeLabelAcrossList(System.String value)
		{
			using(TypedRuleSetBuffer typedRuleSetBuffer=new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(LinkKind linkKind in this)
				{
					linkKind.GroupingNodeLabel=value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		public new LinkKinds
		SortByGroupingNodeLabel()
		{
			return ((LinkKinds)(Sort((linkKind1, linkKind2) => string.Compare(linkKind1.GroupingNodeLabel, linkKind2.GroupingNodeLabel))));
		}
		/// <summary>
		/// This flag and Codes have no SortBy counterpart in this class beyond SortByCode; boolean
		/// lists are only read or set in bulk.
		/// </summary>
		public			System.Collections.Generic.List<System.Boolean> IsReferenceDatas
		{
			get
			{
				System.Collections.Generic.List<System.Boolean> properties=new System.Collections.Generic.List<System.Boolean>();
				foreach(LinkKind linkKind in this)
				{
					properties.Add(linkKind.IsReferenceData);
				}
				return (properties);
			}
		}
		/// <summary>
		/// Same buffered pattern, writing one IsReferenceData flag to every item.
		/// </summary>
		public			void SetIsReferenceDataAcrossList(System.Boolean value)
		{
			using(TypedRuleSetBuffer typedRuleSetBuffer=new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(LinkKind linkKind in this)
				{
					linkKind.IsReferenceData=value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		/// <summary>
		/// Adds each item's NodeIcon with no null check, unlike the child-based getters further
		/// down. Whatever LinkKind.NodeIcon returns, null included, is handed to the list's Add.
		/// </summary>
		public new Icons NodeIcons
		{
			get
			{
				Tools.Common.UniqueLinkedList<Icon> enumerator=new Tools.Common.UniqueLinkedList<Icon>();
				Icon nodeIcon;
				foreach(LinkKind linkKind in this)
				{
					nodeIcon=linkKind.NodeIcon;
					enumerator.Add(nodeIcon);
				}
				return (new Icons(typedRuleSet, enumerator));
			}
		}
		/// <summary>
		/// Collects each item's NodeLabelTextStyle in item order, with no null check, into a
		/// TextStyles bound to the same rule set.
		/// </summary>
		public new TextStyles NodeLabelTextStyles
		{
			get
			{
				Tools.Common.UniqueLinkedList<TextStyle> enumerator=new Tools.Common.UniqueLinkedList<TextStyle>();
				TextStyle nodeLabelTextStyle;
				foreach(LinkKind linkKind in this)
				{
					nodeLabelTextStyle=linkKind.NodeLabelTextStyle;
					enumerator.Add(nodeLabelTextStyle);
				}
				return (new TextStyles(typedRuleSet, enumerator));
			}
		}
		/// <summary>
		/// Same as NodeIcons, but reads GroupingNodeIcon.
		/// </summary>
		public new Icons GroupingNodeIcons
		{
			get
			{
				Tools.Common.UniqueLinkedList<Icon> enumerator=new Tools.Common.UniqueLinkedList<Icon>();
				Icon groupingNodeIcon;
				foreach(LinkKind linkKind in this)
				{
					groupingNodeIcon=linkKind.GroupingNodeIcon;
					enumerator.Add(groupingNodeIcon);
				}
				return (new Icons(typedRuleSet, enumerator));
			}
		}
		/// <summary>
		/// Same as NodeLabelTextStyles, but reads GroupingNodeLabelTextStyle.
		/// </summary>
		public new TextStyles GroupingNodeLabelTextStyles
		{
			get
			{
				Tools.Common.UniqueLinkedList<TextStyle> enumerator=new Tools.Common.UniqueLinkedList<TextStyle>();
				TextStyle groupingNodeLabelTextStyle;
				foreach(LinkKind linkKind in this)
				{
					groupingNodeLabelTextStyle=linkKind.GroupingNodeLabelTextStyle;
					enumerator.Add(groupingNodeLabelTextStyle);
				}
				return (new TextStyles(typedRuleSet, enumerator));
			}
		}
		/// <summary>
		/// Collects one StorageMode per item, in item order, without a null check.
		/// </summary>
		public new StorageModes StorageModes
		{
			get
			{
				Tools.Common.UniqueLinkedList<StorageMode> enumerator=new Tools.Common.UniqueLinkedList<StorageMode>();
				StorageMode storageMode;
				foreach(LinkKind linkKind in this)
				{
					storageMode=linkKind.StorageMode;
					enumerator.Add(storageMode);
				}
				return (new StorageModes(typedRuleSet, enumerator));
			}
		}
		/// <summary>
		/// Flattens children. For each item, every child of its Node under the
		/// Structure.LinkWayVertex key is wrapped with LinkWayVertex.New. Two items with 3 and 2
		/// such children give 5 entries, grouped by item.
		/// </summary>
		public new LinkWayVertices LinkWayVertices
		{
			get
			{
				Tools.Common.UniqueLinkedList<LinkWayVertex> enumerator=new Tools.Common.UniqueLinkedList<LinkWayVertex>();
				WritableNodeSet.TreeNode node;
				foreach(LinkKind linkKind in this)
				{
					// Children is enumerated afresh for each item, so an item with no matching
					// children simply adds nothing.
					foreach(WritableNodeSet.TreeNode node2 in linkKind.Node.Children(typedRuleSet.Structure.LinkWayVertex))
					{
						node=node2;
						enumerator.Add(LinkWayVertex.New(typedRuleSet, node));
					}
				}
				return (new LinkWayVertices(typedRuleSet, enumerator));
			}
		}
		/// <summary>
		/// Same flattening as LinkWayVertices, using the LinkGuiVertex key and LinkGuiVertex.New.
		/// </summary>
		public new LinkGuiVertices LinkGuiVertices
		{
			get
			{
				Tools.Common.UniqueLinkedList<LinkGuiVertex> enumerator=new Tools.Common.UniqueLinkedList<LinkGuiVertex>();
				WritableNodeSet.TreeNode node;
				foreach(LinkKind linkKind in this)
				{
					foreach(WritableNodeSet.TreeNode node2 in linkKind.Node.Children(typedRuleSet.Structure.LinkGuiVertex))
					{
						node=node2;
						enumerator.Add(LinkGuiVertex.New(typedRuleSet, node));
					}
				}
				return (new LinkGuiVertices(typedRuleSet, enumerator));
			}
		}
		/// <summary>
		/// Unlike the two getters above, this one builds each entry through the shared
		/// _InterfaceManager.VertexNew factory rather than a type-specific New.
		/// </summary>
		public new LinkVertices LinkVertices
		{
			get
			{
				Tools.Common.UniqueLinkedList<LinkVertex> enumerator=new Tools.Common.UniqueLinkedList<LinkVertex>();
				WritableNodeSet.TreeNode node;
				foreach(LinkKind linkKind in this)
				{
					foreach(WritableNodeSet.TreeNode node2 in linkKind.Node.Children(typedRuleSet.Structure.LinkVertex))
					{
						node=node2;
						// The factory returns a general vertex, so the explicit cast throws
						// InvalidCastException if a node under this key yields something that is
						// not a LinkVertex.
						enumerator.Add((LinkVertex)(_InterfaceManager.VertexNew(typedRuleSet, node)));
					}
				}
				return (new LinkVertices(typedRuleSet, enumerator));
			}
		}
		/// <summary>
		/// Uses Child, so each item supplies at most one node. Items where Child returns null are
		/// skipped, so three items of which one has the child give a one-entry collection.
		/// </summary>
		public new DsetaClasses DsetaClasses
		{
			get
			{
				Tools.Common.UniqueLinkedList<DsetaClass> enumerator=new Tools.Common.UniqueLinkedList<DsetaClass>();
				WritableNodeSet.HeapNode node;
				foreach(LinkKind linkKind in this)
				{
					// The node is a HeapNode here, while the multi-child getters use TreeNode.
					node=linkKind.Node.Child(typedRuleSet.Structure.DsetaClass);
					if(node!=null)
					{
						enumerator.Add(DsetaClass.New(typedRuleSet, node));
					}
				}
				return (new DsetaClasses(typedRuleSet, enumerator));
			}
		}
		/// <summary>
		/// Flattens every ConditionalNodeIcon child of each item, wrapped with
		/// ConditionalNodeIcon.New.
		/// </summary>
		public new ConditionalNodeIcons ConditionalNodeIcons
		{
			get
			{
				Tools.Common.UniqueLinkedList<ConditionalNodeIcon> enumerator=new Tools.Common.UniqueLinkedList<ConditionalNodeIcon>();
				WritableNodeSet.TreeNode node;
				foreach(LinkKind linkKind in this)
				{
					foreach(WritableNodeSet.TreeNode node2 in linkKind.Node.Children(typedRuleSet.Structure.ConditionalNodeIcon))
					{
						node=node2;
						enumerator.Add(ConditionalNodeIcon.New(typedRuleSet, node));
					}
				}
				return (new ConditionalNodeIcons(typedRuleSet, enumerator));
			}
		}
		/// <summary>
		/// Flattens every ConditionalNodeLabelStyle child of each item, wrapped with
		/// ConditionalNodeLabelStyle.New.
		/// </summary>
		public new ConditionalNodeLabelStyles ConditionalNodeLabelStyles
		{
			get
			{
				Tools.Common.UniqueLinkedList<ConditionalNodeLabelStyle> enumerator=new Tools.Common.UniqueLinkedList<ConditionalNodeLabelStyle>();
				WritableNodeSet.TreeNode node;
				foreach(LinkKind linkKind in this)
				{
					foreach(WritableNodeSet.TreeNode node2 in linkKind.Node.Children(typedRuleSet.Structure.ConditionalNodeLabelStyle))
					{
						node=node2;
						enumerator.Add(ConditionalNodeLabelStyle.New(typedRuleSet, node));
					}
				}
				return (new ConditionalNodeLabelStyles(typedRuleSet, enumerator));
			}
		}
		/// <summary>
		/// No cast here, so any object the factory returns for Structure.Vertex children is
		/// accepted as a base Vertex.
		/// </summary>
		public new Vertices Vertices
		{
			get
			{
				Tools.Common.UniqueLinkedList<Vertex> enumerator=new Tools.Common.UniqueLinkedList<Vertex>();
				WritableNodeSet.TreeNode node;
				foreach(LinkKind linkKind in this)
				{
					foreach(WritableNodeSet.TreeNode node2 in linkKind.Node.Children(typedRuleSet.Structure.Vertex))
					{
						node=node2;
						enumerator.Add(_InterfaceManager.VertexNew(typedRuleSet, node));
					}
				}
				return (new Vertices(typedRuleSet, enumerator));
			}
		}
		public new WayVertices WayVertices
		{
			get
			{
				Tools.Common.UniqueLinkedList<WayVertex> enumerator=new Tools.Common.UniqueLinkedList<WayVertex>();
				WritableNodeSet.TreeNode node;
				foreach(LinkKind linkKind in this)
				{
					foreach(WritableNodeSet.TreeNode node2 in linkKind.Node.Children(typedRuleSet.Structure.WayVertex))
					{
						node=node2;
						// The cast throws InvalidCastException if the factory's result for a
						// WayVertex child is not a WayVertex.
						enumerator.Add((WayVertex)(_InterfaceManager.VertexNew(typedRuleSet, node)));
					}
				}
				return (new WayVertices(typedRuleSet, enumerator));
			}
		}
		public new GuiVertices GuiVertices
		{
			get
			{
				Tools.Common.UniqueLinkedList<GuiVertex> enumerator=new Tools.Common.UniqueLinkedList<GuiVertex>();
				WritableNodeSet.TreeNode node;
				foreach(LinkKind linkKind in this)
				{
					foreach(WritableNodeSet.TreeNode node2 in linkKind.Node.Children(typedRuleSet.Structure.GuiVertex))
					{
						node=node2;
						// The same cast rule applies, for GuiVertex.
						enumerator.Add((GuiVertex)(_InterfaceManager.VertexNew(typedRuleSet, node)));
					}
				}
				return (new GuiVertices(typedRuleSet, enumerator));
			}
		}
		/// <summary>
		/// Single optional child per item, as in DsetaClasses, but read as an OnlyNode. Items
		/// without the event are skipped.
		/// </summary>
		public new InsertingIncomingEvents InsertingIncomingEvents
		{
			get
			{
				Tools.Common.UniqueLinkedList<InsertingIncomingEvent> enumerator=new Tools.Common.UniqueLinkedList<InsertingIncomingEvent>();
				WritableNodeSet.OnlyNode node;
				foreach(LinkKind linkKind in this)
				{
					node=linkKind.Node.Child(typedRuleSet.Structure.InsertingIncomingEvent);
					if(node!=null)
					{
						enumerator.Add(InsertingIncomingEvent.New(typedRuleSet, node));
					}
				}
				return (new InsertingIncomingEvents(typedRuleSet, enumerator));
			}
		}
		/// <summary>
		/// Same single-child lookup, using the DeletingIncomingEvent key.
		/// </summary>
		public new DeletingIncomingEvents DeletingIncomingEvents
		{
			get
			{
				Tools.Common.UniqueLinkedList<DeletingIncomingEvent> enumerator=new Tools.Common.UniqueLinkedList<DeletingIncomingEvent>();
				WritableNodeSet.OnlyNode node;
				foreach(LinkKind linkKind in this)
				{
					node=linkKind.Node.Child(typedRuleSet.Structure.DeletingIncomingEvent);
					if(node!=null)
					{
						enumerator.Add(DeletingIncomingEvent.New(typedRuleSet, node));
					}
				}
				return (new DeletingIncomingEvents(typedRuleSet, enumerator));
			}
		}
		/// <summary>
		/// Same single-child lookup, using the UpdatingIncomingEvent key.
		/// </summary>
		public new UpdatingIncomingEvents UpdatingIncomingEvents
		{
			get
			{
				Tools.Common.UniqueLinkedList<UpdatingIncomingEvent> enumerator=new Tools.Common.UniqueLinkedList<UpdatingIncomingEvent>();
				WritableNodeSet.OnlyNode node;
				foreach(LinkKind linkKind in this)
				{
					node=linkKind.Node.Child(typedRuleSet.Structure.UpdatingIncomingEvent);
					if(node!=null)
					{
						enumerator.Add(UpdatingIncomingEvent.New(typedRuleSet, node));
					}
				}
				return (new UpdatingIncomingEvents(typedRuleSet, enumerator));
			}
		}
		/// <summary>
		/// Flattens every Printing child of each item, in item order, wrapped with Printing.New.
		/// </summary>
		public new Printings Printings
		{
			get
			{
				Tools.Common.UniqueLinkedList<Printing> enumerator=new Tools.Common.UniqueLinkedList<Printing>();
				WritableNodeSet.TreeNode node;
				foreach(LinkKind linkKind in this)
				{
					foreach(WritableNodeSet.TreeNode node2 in linkKind.Node.Children(typedRuleSet.Structure.Printing))
					{
						node=node2;
						enumerator.Add(Printing.New(typedRuleSet, node));
					}
				}
				return (new Printings(typedRuleSet, enumerator));
			}
		}
	}
}
