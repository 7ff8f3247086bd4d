/*
 * Wraps a list of HeapKind objects tied to one TypedRuleSet and exposes their properties as
 * per-element lists, bulk setters and sorts. Scalar getters return one value per kind in
 * enumeration order, so their indices line up with the kind list. Child-collection getters instead
 * walk each kind's Node: multi-child ones gather every matching child under each kind in turn,
 * while single-child ones add an entry only when the child exists. Those child lists therefore
 * have no index relation to the kinds. Every bulk setter assigns inside a TypedRuleSetBuffer and
 * calls Send once after all assignments. Every result is wrapped with the same rule set so it can
 * be queried further.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class HeapKinds : __TypedRuleSetObjectList<HeapKind>
	{
		/// <summary>
		/// Both constructors just forward the rule set and elements to the base list, accepting
		/// either a UniqueLinkedList or a plain List.
		/// </summary>
		internal HeapKinds(
			TypedRuleSet typedRuleSet,
			UniqueLinkedList<HeapKind> enumerator) : base(typedRuleSet, enumerator) { }
		internal HeapKinds(
			TypedRuleSet typedRuleSet,
			List<HeapKind> enumerator) : base(typedRuleSet, enumerator) { }

		public Configs Configs
		{
			get
			{
				// One Config per kind, in kind order, wrapped in a Configs collection for the same
				// rule set.
				UniqueLinkedList<Config> list = new UniqueLinkedList<Config>();
				foreach( HeapKind heapKind in this )
				{
					list.Add( heapKind.Config );
				}
				return new Configs( this.typedRuleSet, list );
			}
		}
		
		// Codes
		public List<string> Codes
		{
			get
			{
				// Built fresh on each read; editing this list does not change any kind's Code.
				List<string> list = new List<string>();
				foreach( HeapKind heapKind in this )
				{
					list.Add( heapKind.Code );
				}
				return list;
			}
		}
		public HeapKinds SortByCode()
		{
			// string.Compare here is culture-sensitive and ranks null below any string, so kinds
			// without a Code come first. The same comparison is used by every SortBy method in
			// this class.
			return (HeapKinds) this.Sort(
				delegate( HeapKind heapKind1, HeapKind heapKind2 )
				{
					return string.Compare( heapKind1.Code, heapKind2.Code );
				});
		}
		
		// AreTypedConstantsGenerateds
		public List<bool> AreTypedConstantsGenerateds
		{
			get
			{
				List<bool> list = new List<bool>();
				foreach( HeapKind heapKind in this )
				{
					list.Add( heapKind.AreTypedConstantsGenerated );
				}
				return list;
			}
		}
		public void SetAreTypedConstantsGeneratedAcrossList( bool value )
		{
			// All kinds are assigned while the buffer is open, and Send runs once, after the loop.
			// An exception from a setter skips Send, while the using block still disposes the
			// buffer. An empty list still opens the buffer and calls Send.
			using( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer( this.typedRuleSet ) )
			{
				foreach( HeapKind heapKind in this )
				{
					heapKind.AreTypedConstantsGenerated = value;
				}
				buffer.Send();
			}
		}
		
		// Names
		public List<string> Names
		{
			get
			{
				List<string> list = new List<string>();
				foreach( HeapKind heapKind in this )
				{
					list.Add( heapKind.Name );
				}
				return list;
			}
		}
		public void SetNameAcrossList( string value )
		{
			// Gives every kind in the list the same Name; the per-kind Names read afterwards are
			// all equal to value.
			using( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer( this.typedRuleSet ) )
			{
				foreach( HeapKind heapKind in this )
				{
					heapKind.Name = value;
				}
				buffer.Send();
			}
		}
		public HeapKinds SortByName()
		{
			return (HeapKinds) this.Sort(
				delegate( HeapKind heapKind1, HeapKind heapKind2 )
				{
					return string.Compare( heapKind1.Name, heapKind2.Name );
				});
		}
		
		// NodeNameFormulas
		public List<string> NodeNameFormulas
		{
			get
			{
				List<string> list = new List<string>();
				foreach( HeapKind heapKind in this )
				{
					list.Add( heapKind.NodeNameFormula );
				}
				return list;
			}
		}
		public void SetNodeNameFormulaAcrossList( string value )
		{
			// Follows the same buffer-then-Send pattern as
			// SetAreTypedConstantsGeneratedAcrossList.
			using( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer( this.typedRuleSet ) )
			{
				foreach( HeapKind heapKind in this )
				{
					heapKind.NodeNameFormula = value;
				}
				buffer.Send();
			}
		}
		public HeapKinds SortByNodeNameFormula()
		{
			return (HeapKinds) this.Sort(
				delegate( HeapKind heapKind1, HeapKind heapKind2 )
				{
					return string.Compare( heapKind1.NodeNameFormula, heapKind2.NodeNameFormula );
				});
		}
		
		// Headers
		public List<string> Headers
		{
			get
			{
				List<string> list = new List<string>();
				foreach( HeapKind heapKind in this )
				{
					list.Add( heapKind.Header );
				}
				return list;
			}
		}
		public void SetHeaderAcrossList( string value )
		{
			using( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer( this.typedRuleSet ) )
			{
				foreach( HeapKind heapKind in this )
				{
					heapKind.Header = value;
				}
				buffer.Send();
			}
		}
		public HeapKinds SortByHeader()
		{
			return (HeapKinds) this.Sort(
				delegate( HeapKind heapKind1, HeapKind heapKind2 )
				{
					return string.Compare( heapKind1.Header, heapKind2.Header );
				});
		}
		
		// Descriptions
		public List<string> Descriptions
		{
			get
			{
				List<string> list = new List<string>();
				foreach( HeapKind heapKind in this )
				{
					list.Add( heapKind.Description );
				}
				return list;
			}
		}
		public void SetDescriptionAcrossList( string value )
		{
			using( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer( this.typedRuleSet ) )
			{
				foreach( HeapKind heapKind in this )
				{
					heapKind.Description = value;
				}
				buffer.Send();
			}
		}
		public HeapKinds SortByDescription()
		{
			// As with the other sorts, a kind with a null Description is placed before any kind
			// with text.
			return (HeapKinds) this.Sort(
				delegate( HeapKind heapKind1, HeapKind heapKind2 )
				{
					return string.Compare( heapKind1.Description, heapKind2.Description );
				});
		}
		
		// NodeLabelFormulas
		public List<string> NodeLabelFormulas
		{
			get
			{
				List<string> list = new List<string>();
				foreach( HeapKind heapKind in this )
				{
					list.Add( heapKind.NodeLabelFormula );
				}
				return list;
			}
		}
		public void SetNodeLabelFormulaAcrossList( string value )
		{
			using( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer( this.typedRuleSet ) )
			{
				foreach( HeapKind heapKind in this )
				{
					heapKind.NodeLabelFormula = value;
				}
				buffer.Send();
			}
		}
		public HeapKinds SortByNodeLabelFormula()
		{
			return (HeapKinds) this.Sort(
				delegate( HeapKind heapKind1, HeapKind heapKind2 )
				{
					return string.Compare( heapKind1.NodeLabelFormula, heapKind2.NodeLabelFormula );
				});
		}
		
		// NodeTooltips
		public List<string> NodeTooltips
		{
			get
			{
				List<string> list = new List<string>();
				foreach( HeapKind heapKind in this )
				{
					list.Add( heapKind.NodeTooltip );
				}
				return list;
			}
		}
		public void SetNodeTooltipAcrossList( string value )
		{
			using( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer( this.typedRuleSet ) )
			{
				foreach( HeapKind heapKind in this )
				{
					heapKind.NodeTooltip = value;
				}
				buffer.Send();
			}
		}
		public HeapKinds SortByNodeTooltip()
		{
			return (HeapKinds) this.Sort(
				delegate( HeapKind heapKind1, HeapKind heapKind2 )
				{
					return string.Compare( heapKind1.NodeTooltip, heapKind2.NodeTooltip );
				});
		}
		
		// GroupingNodeCodes
		public List<string> GroupingNodeCodes
		{
			get
			{
				List<string> list = new List<string>();
				foreach( HeapKind heapKind in this )
				{
					list.Add( heapKind.GroupingNodeCode );
				}
				return list;
			}
		}
		public void SetGroupingNodeCodeAcrossList( string value )
		{
			using( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer( this.typedRuleSet ) )
			{
				foreach( HeapKind heapKind in this )
				{
					heapKind.GroupingNodeCode = value;
				}
				buffer.Send();
			}
		}
		public HeapKinds SortByGroupingNodeCode()
		{
			return (HeapKinds) this.Sort(
				delegate( HeapKind heapKind1, HeapKind heapKind2 )
				{
					return string.Compare( heapKind1.GroupingNodeCode, heapKind2.GroupingNodeCode );
				});
		}
		
		// GroupingNodeLabels
		public List<string> GroupingNodeLabels
		{
			get
			{
				List<string> list = new List<string>();
				foreach( HeapKind heapKind in this )
				{
					list.Add( heapKind.GroupingNodeLabel );
				}
				return list;
			}
		}
		public void SetGroupingNodeLabelAcrossList( string value )
		{
			using( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer( this.typedRuleSet ) )
			{
				foreach( HeapKind heapKind in this )
				{
					heapKind.GroupingNodeLabel = value;
				}
				buffer.Send();
			}
		}
		public HeapKinds SortByGroupingNodeLabel()
		{
			return (HeapKinds) this.Sort(
				delegate( HeapKind heapKind1, HeapKind heapKind2 )
				{
					return string.Compare( heapKind1.GroupingNodeLabel, heapKind2.GroupingNodeLabel );
				});
		}
		
		// IsReferenceDatas
		public List<bool> IsReferenceDatas
		{
			get
			{
				// One bool per kind, so index i reports IsReferenceData of the i-th kind in
				// enumeration order.
				List<bool> list = new List<bool>();
				foreach( HeapKind heapKind in this )
				{
					list.Add( heapKind.IsReferenceData );
				}
				return list;
			}
		}
		public void SetIsReferenceDataAcrossList( bool value )
		{
			using( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer( this.typedRuleSet ) )
			{
				foreach( HeapKind heapKind in this )
				{
					heapKind.IsReferenceData = value;
				}
				buffer.Send();
			}
		}
		
		// NodeIcons
		public Icons NodeIcons
		{
			get
			{
				// Adds each kind's NodeIcon with no null check, keeping one icon per kind in kind
				// order.
				UniqueLinkedList<Icon> list = new UniqueLinkedList<Icon>();
				Icon icon;
				foreach( HeapKind heapKind in this )
				{
					icon = heapKind.NodeIcon;
					list.Add( icon );
				}
				return new Icons( this.typedRuleSet, list );
			}
		}
		
		// NodeLabelTextStyles
		public TextStyles NodeLabelTextStyles
		{
			get
			{
				// Collects each kind's NodeLabelTextStyle in kind order and wraps them as
				// TextStyles for the same rule set.
				UniqueLinkedList<TextStyle> list = new UniqueLinkedList<TextStyle>();
				TextStyle textStyle;
				foreach( HeapKind heapKind in this )
				{
					textStyle = heapKind.NodeLabelTextStyle;
					list.Add( textStyle );
				}
				return new TextStyles( this.typedRuleSet, list );
			}
		}
		
		// GroupingNodeIcons
		public Icons GroupingNodeIcons
		{
			get
			{
				// Reads GroupingNodeIcon rather than NodeIcon; otherwise it matches NodeIcons, one
				// icon per kind.
				UniqueLinkedList<Icon> list = new UniqueLinkedList<Icon>();
				Icon icon;
				foreach( HeapKind heapKind in this )
				{
					icon = heapKind.GroupingNodeIcon;
					list.Add( icon );
				}
				return new Icons( this.typedRuleSet, list );
			}
		}
		
		// GroupingNodeLabelTextStyles
		public TextStyles GroupingNodeLabelTextStyles
		{
			get
			{
				UniqueLinkedList<TextStyle> list = new UniqueLinkedList<TextStyle>();
				TextStyle textStyle;
				foreach( HeapKind heapKind in this )
				{
					textStyle = heapKind.GroupingNodeLabelTextStyle;
					list.Add( textStyle );
				}
				return new TextStyles( this.typedRuleSet, list );
			}
		}
		
		// StorageModes
		public StorageModes StorageModes
		{
			get
			{
				// One StorageMode per kind, taken in kind order.
				UniqueLinkedList<StorageMode> list = new UniqueLinkedList<StorageMode>();
				StorageMode storageMode;
				foreach( HeapKind heapKind in this )
				{
					storageMode = heapKind.StorageMode;
					list.Add( storageMode );
				}
				return new StorageModes( this.typedRuleSet, list );
			}
		}
		
		// HeapWayVertices
		public HeapWayVertices HeapWayVertices
		{
			get
			{
				// Walks every HeapWayVertex child under each kind's Node in turn. A kind with
				// three such children adds three entries and a kind with none adds nothing, so the
				// count is the total number of children, not the number of kinds.
				UniqueLinkedList<HeapWayVertex> list = new UniqueLinkedList<HeapWayVertex>();
				TreeNode treeNode;
				foreach( HeapKind heapKind in this )
				{
					foreach( TreeNode child in (NodeList) heapKind.Node.Children( this.typedRuleSet.Structure.HeapWayVertex ) )
					{
						treeNode = (TreeNode) child;
						list.Add( HeapWayVertex.New( this.typedRuleSet, treeNode ) );
					}
				}
				return new HeapWayVertices( this.typedRuleSet, list );
			}
		}
		
		// HeapGuiVertices
		public HeapGuiVertices HeapGuiVertices
		{
			get
			{
				// Same per-kind child walk as HeapWayVertices, using the HeapGuiVertex structure
				// entry and HeapGuiVertex.New.
				UniqueLinkedList<HeapGuiVertex> list = new UniqueLinkedList<HeapGuiVertex>();
				TreeNode treeNode;
				foreach( HeapKind heapKind in this )
				{
					foreach( TreeNode child in (NodeList) heapKind.Node.Children( this.typedRuleSet.Structure.HeapGuiVertex ) )
					{
						treeNode = (TreeNode) child;
						list.Add( HeapGuiVertex.New( this.typedRuleSet, treeNode ) );
					}
				}
				return new HeapGuiVertices( this.typedRuleSet, list );
			}
		}
		
		// HeapVertices
		public HeapVertices HeapVertices
		{
			get
			{
				// Builds each entry through _InterfaceManager.VertexNew and casts it to
				// HeapVertex; the cast throws InvalidCastException if the factory returns a
				// different Vertex type for a child.
				UniqueLinkedList<HeapVertex> list = new UniqueLinkedList<HeapVertex>();
				TreeNode treeNode;
				foreach( HeapKind heapKind in this )
				{
					foreach( TreeNode child in (NodeList) heapKind.Node.Children( this.typedRuleSet.Structure.HeapVertex ) )
					{
						treeNode = (TreeNode) child;
						list.Add( (HeapVertex) _InterfaceManager.VertexNew( this.typedRuleSet, treeNode ) );
					}
				}
				return new HeapVertices( this.typedRuleSet, list );
			}
		}
		
		// DsetaClasses
		public DsetaClasses DsetaClasses
		{
			get
			{
				// Each kind contributes at most one DsetaClass. Child returns null when the child
				// is absent, and such kinds are skipped, so two kinds with only one DsetaClass
				// child give a one-element list.
				UniqueLinkedList<DsetaClass> list = new UniqueLinkedList<DsetaClass>();
				HeapNode heapNode;
				foreach( HeapKind heapKind in this )
				{
					heapNode = heapKind.Node.Child( this.typedRuleSet.Structure.DsetaClass );
					if( heapNode != null )
					{
						list.Add( DsetaClass.New( this.typedRuleSet, heapNode ) );
					}
				}
				return new DsetaClasses( this.typedRuleSet, list );
			}
		}
		
		// ConditionalNodeIcons
		public ConditionalNodeIcons ConditionalNodeIcons
		{
			get
			{
				// Collects every ConditionalNodeIcon child of every kind, kind by kind, in the
				// order Children returns them.
				UniqueLinkedList<ConditionalNodeIcon> list = new UniqueLinkedList<ConditionalNodeIcon>();
				TreeNode treeNode;
				foreach( HeapKind heapKind in this )
				{
					foreach( TreeNode child in (NodeList) heapKind.Node.Children( this.typedRuleSet.Structure.ConditionalNodeIcon ) )
					{
						treeNode = (TreeNode) child;
						list.Add( ConditionalNodeIcon.New( this.typedRuleSet, treeNode ) );
					}
				}
				return new ConditionalNodeIcons( this.typedRuleSet, list );
			}
		}
		
		// ConditionalNodeLabelStyles
		public ConditionalNodeLabelStyles ConditionalNodeLabelStyles
		{
			get
			{
				// Same child walk as ConditionalNodeIcons, using the ConditionalNodeLabelStyle
				// structure entry.
				UniqueLinkedList<ConditionalNodeLabelStyle> list = new UniqueLinkedList<ConditionalNodeLabelStyle>();
				TreeNode treeNode;
				foreach( HeapKind heapKind in this )
				{
					foreach( TreeNode child in (NodeList) heapKind.Node.Children( this.typedRuleSet.Structure.ConditionalNodeLabelStyle ) )
					{
						treeNode = (TreeNode) child;
						list.Add( ConditionalNodeLabelStyle.New( this.typedRuleSet, treeNode ) );
					}
				}
				return new ConditionalNodeLabelStyles( this.typedRuleSet, list );
			}
		}
		
		// Vertices
		public Vertices Vertices
		{
			get
			{
				// Entries come from _InterfaceManager.VertexNew without a cast, so this list holds
				// whatever Vertex type the factory returns for each Vertex child.
				UniqueLinkedList<Vertex> list = new UniqueLinkedList<Vertex>();
				TreeNode treeNode;
				foreach( HeapKind heapKind in this )
				{
					foreach( TreeNode child in (NodeList) heapKind.Node.Children( this.typedRuleSet.Structure.Vertex ) )
					{
						treeNode = (TreeNode) child;
						list.Add( _InterfaceManager.VertexNew( this.typedRuleSet, treeNode ) );
					}
				}
				return new Vertices( this.typedRuleSet, list );
			}
		}
		
		// WayVertices
		public WayVertices WayVertices
		{
			get
			{
				// Like HeapVertices, each factory result is cast, here to WayVertex, and a
				// mismatched type throws at the cast.
				UniqueLinkedList<WayVertex> list = new UniqueLinkedList<WayVertex>();
				TreeNode treeNode;
				foreach( HeapKind heapKind in this )
				{
					foreach( TreeNode child in (NodeList) heapKind.Node.Children( this.typedRuleSet.Structure.WayVertex ) )
					{
						treeNode = (TreeNode) child;
						list.Add( (WayVertex) _InterfaceManager.VertexNew( this.typedRuleSet, treeNode ) );
					}
				}
				return new WayVertices( this.typedRuleSet, list );
			}
		}
		
		// GuiVertices
		public GuiVertices GuiVertices
		{
			get
			{
				// Each child under the GuiVertex structure entry is built by VertexNew and cast to
				// GuiVertex.
				UniqueLinkedList<GuiVertex> list = new UniqueLinkedList<GuiVertex>();
				TreeNode treeNode;
				foreach( HeapKind heapKind in this )
				{
					foreach( TreeNode child in (NodeList) heapKind.Node.Children( this.typedRuleSet.Structure.GuiVertex ) )
					{
						treeNode = (TreeNode) child;
						list.Add( (GuiVertex) _InterfaceManager.VertexNew( this.typedRuleSet, treeNode ) );
					}
				}
				return new GuiVertices( this.typedRuleSet, list );
			}
		}
		
		// InsertingIncomingEvents
		public InsertingIncomingEvents InsertingIncomingEvents
		{
			get
			{
				// Single-child lookup: kinds without an InsertingIncomingEvent child are skipped,
				// so the result can be shorter than the kind list.
				UniqueLinkedList<InsertingIncomingEvent> list = new UniqueLinkedList<InsertingIncomingEvent>();
				OnlyNode onlyNode;
				foreach( HeapKind heapKind in this )
				{
					onlyNode = heapKind.Node.Child( this.typedRuleSet.Structure.InsertingIncomingEvent );
					if( onlyNode != null )
					{
						list.Add( InsertingIncomingEvent.New( this.typedRuleSet, onlyNode ) );
					}
				}
				return new InsertingIncomingEvents( this.typedRuleSet, list );
			}
		}
		
		// DeletingIncomingEvents
		public DeletingIncomingEvents DeletingIncomingEvents
		{
			get
			{
				// Same optional-child lookup as InsertingIncomingEvents, for the
				// DeletingIncomingEvent structure entry.
				UniqueLinkedList<DeletingIncomingEvent> list = new UniqueLinkedList<DeletingIncomingEvent>();
				OnlyNode onlyNode;
				foreach( HeapKind heapKind in this )
				{
					onlyNode = heapKind.Node.Child( this.typedRuleSet.Structure.DeletingIncomingEvent );
					if( onlyNode != null )
					{
						list.Add( DeletingIncomingEvent.New( this.typedRuleSet, onlyNode ) );
					}
				}
				return new DeletingIncomingEvents( this.typedRuleSet, list );
			}
		}
		
		// UpdatingIncomingEvents
		public UpdatingIncomingEvents UpdatingIncomingEvents
		{
			get
			{
				// Same optional-child lookup, for UpdatingIncomingEvent; a null Child result adds
				// nothing.
				UniqueLinkedList<UpdatingIncomingEvent> list = new UniqueLinkedList<UpdatingIncomingEvent>();
				OnlyNode onlyNode;
				foreach( HeapKind heapKind in this )
				{
					onlyNode = heapKind.Node.Child( this.typedRuleSet.Structure.UpdatingIncomingEvent );
					if( onlyNode != null )
					{
						list.Add( UpdatingIncomingEvent.New( this.typedRuleSet, onlyNode ) );
					}
				}
				return new UpdatingIncomingEvents( this.typedRuleSet, list );
			}
		}
		
		// Printings
		public Printings Printings
		{
			get
			{
				// Gathers every Printing child of every kind into one flat list, kind by kind.
				UniqueLinkedList<Printing> list = new UniqueLinkedList<Printing>();
				TreeNode treeNode;
				foreach( HeapKind heapKind in this )
				{
					foreach( TreeNode child in (NodeList) heapKind.Node.Children( this.typedRuleSet.Structure.Printing ) )
					{
						treeNode = (TreeNode) child;
						list.Add( Printing.New( this.typedRuleSet, treeNode ) );
					}
				}
				return new Printings( this.typedRuleSet, list );
			}
		}
	}
}
