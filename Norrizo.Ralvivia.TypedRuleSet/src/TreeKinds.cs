/*
 * Wraps a list of TreeKind objects that belong to one TypedRuleSet and offers operations over the
 * whole list. Getters project one property of every element into a plain List, or gather related
 * objects into the matching typed list. Setters assign one value to every element inside a single
 * TypedRuleSetBuffer. Sort methods order the list by a string property. The child-node gatherers
 * read each element's Node through the rule set's Structure and wrap what they find. Every result
 * is built fresh on each call, so callers that reuse a result should keep it rather than reading
 * the property again.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet {
	public class TreeKinds : __TypedRuleSetObjectList<TreeKind> {
		/// <summary>
		/// Both constructors hand the rule set and the source sequence straight to the base list.
		/// They are internal, so only this assembly creates these lists. One overload takes a
		/// UniqueLinkedList and the other a plain List.
		/// </summary>
		internal TreeKinds( TypedRuleSet typedRuleSet, UniqueLinkedList<TreeKind> enumerator ) : base( typedRuleSet, enumerator ) {}
		internal TreeKinds( TypedRuleSet typedRuleSet, List<TreeKind> enumerator            ) : base( typedRuleSet, enumerator ) {}

		/// <summary>
		/// Builds one Config entry per element, in list order, into a UniqueLinkedList. The result
		/// is wrapped in Configs bound to the same rule set, so it can be used with the same kind
		/// of list operations.
		/// </summary>
		public Configs             Configs { get {
			UniqueLinkedList<Config> returns = new UniqueLinkedList<Config>();
			foreach( TreeKind toTreeKind in this ) { returns.Add( toTreeKind.Config ); }
			return new Configs( typedRuleSet, returns );
		}}
		/// <summary>
		/// Returns a parallel list: entry i is the Code of the i-th element, and duplicates are
		/// kept. For elements [k1 with code "b", k2 with code "a"] the result is ["b", "a"]. An
		/// empty list gives an empty result.
		/// </summary>
		public List<string>        Codes   { get {
			List<string> returns = new List<string>();
			foreach( TreeKind toTreeKind in this ) { returns.Add( toTreeKind.Code ); }
			return returns;
		}}
		/// <summary>
		/// Passes Sort a comparison on Code and casts the result back to TreeKinds, so it depends
		/// on Sort returning that type. string.Compare is culture-sensitive and ranks a null Code
		/// before any non-null string.
		/// </summary>
		public TreeKinds SortByCode() { return (TreeKinds)Sort( delegate( TreeKind treeKind1, TreeKind treeKind2 ) { return string.Compare( treeKind1.Code, treeKind2.Code ); } );}

		/// <summary>
		/// Parallel bool list in element order, one entry per TreeKind, so its length always equals
		/// the list's count.
		/// </summary>
		public List<bool>          AreTypedConstantsGenerateds   { get {
			List<bool> returns = new List<bool>();
			foreach( TreeKind toTreeKind in this ) { returns.Add( toTreeKind.AreTypedConstantsGenerated ); }
			return returns;
		}}
		/// <summary>
		/// Every assignment runs while the buffer is open, and Send is called once, after the loop.
		/// If an assignment throws, Send is skipped and the using block still disposes the buffer.
		/// On an empty list the buffer is opened and sent with no changes made.
		/// </summary>
		public void                SetAreTypedConstantsGeneratedAcrossList( bool   value ) {
			using( TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer( typedRuleSet ) ) {
				foreach( TreeKind toTreeKind in this ) { toTreeKind.AreTypedConstantsGenerated = value; }
				typedRuleSetBuffer.Send();
			}
		}

		/// <summary>
		/// Names stays in step with the list. For a list of three kinds it always has three
		/// entries, even when some names are equal or null.
		/// </summary>
		public List<string>        Names { get {
			List<string> returns = new List<string>();
			foreach( TreeKind toTreeKind in this ) { returns.Add( toTreeKind.Name ); }
			return returns;
		}}
		/// <summary>
		/// Gives every element the same Name. For kinds named "A", "B" and "C",
		/// SetNameAcrossList("X") leaves all three named "X", followed by a single Send of the
		/// buffer.
		/// </summary>
		public void                SetNameAcrossList( string value ) {
			using( TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer( typedRuleSet ) ) {
				foreach( TreeKind toTreeKind in this ) { toTreeKind.Name = value; }
				typedRuleSetBuffer.Send();
			}
		}
		public TreeKinds SortByName() { return (TreeKinds)Sort( delegate( TreeKind treeKind1, TreeKind treeKind2 ) { return string.Compare( treeKind1.Name, treeKind2.Name ); } );}

		/// <summary>
		/// Projection in list order, one formula string per element, with no filtering of empty or
		/// null values.
		/// </summary>
		public List<string>        NodeNameFormulas { get {
			List<string> returns = new List<string>();
			foreach( TreeKind toTreeKind in this ) { returns.Add( toTreeKind.NodeNameFormula ); }
			return returns;
		}}
		/// <summary>
		/// Same buffered pattern as the other bulk setters: write to all elements first, then send
		/// once.
		/// </summary>
		public void                SetNodeNameFormulaAcrossList( string value ) {
			using( TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer( typedRuleSet ) ) {
				foreach( TreeKind toTreeKind in this ) { toTreeKind.NodeNameFormula = value; }
				typedRuleSetBuffer.Send();
			}
		}
		/// <summary>
		/// Orders by NodeNameFormula using the same string.Compare rule as the other sorts, so null
		/// formulas come first.
		/// </summary>
		public TreeKinds SortByNodeNameFormula() { return (TreeKinds)Sort( delegate( TreeKind treeKind1, TreeKind treeKind2 ) { return string.Compare( treeKind1.NodeNameFormula, treeKind2.NodeNameFormula ); } );}

		/// <summary>
		/// Headers follow list order and can be zipped with Names or Codes by index.
		/// </summary>
		public List<string>        Headers { get {
			List<string> returns = new List<string>();
			foreach( TreeKind toTreeKind in this ) { returns.Add( toTreeKind.Header ); }
			return returns;
		}}
		/// <summary>
		/// Applies one Header to every element under one buffer send.
		/// </summary>
		public void                SetHeaderAcrossList( string value ) {
			using( TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer( typedRuleSet ) ) {
				foreach( TreeKind toTreeKind in this ) { toTreeKind.Header = value; }
				typedRuleSetBuffer.Send();
			}
		}
		public TreeKinds SortByHeader() { return (TreeKinds)Sort( delegate( TreeKind treeKind1, TreeKind treeKind2 ) { return string.Compare( treeKind1.Header, treeKind2.Header ); } );}

		/// <summary>
		/// Parallel projection of Description, one entry per element.
		/// </summary>
		public List<string>        Descriptions { get {
			List<string> returns = new List<string>();
			foreach( TreeKind toTreeKind in this ) { returns.Add( toTreeKind.Description ); }
			return returns;
		}}
		/// <summary>
		/// Bulk Description assignment, sent once after all elements have been written.
		/// </summary>
		public void                SetDescriptionAcrossList( string value ) {
			using( TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer( typedRuleSet ) ) {
				foreach( TreeKind toTreeKind in this ) { toTreeKind.Description = value; }
				typedRuleSetBuffer.Send();
			}
		}
		public TreeKinds SortByDescription() { return (TreeKinds)Sort( delegate( TreeKind treeKind1, TreeKind treeKind2 ) { return string.Compare( treeKind1.Description, treeKind2.Description ); } );}

		/// <summary>
		/// Parallel projection of NodeLabelFormula in element order.
		/// </summary>
		public List<string>        NodeLabelFormulas { get {
			List<string> returns = new List<string>();
			foreach( TreeKind toTreeKind in this ) { returns.Add( toTreeKind.NodeLabelFormula ); }
			return returns;
		}}
		/// <summary>
		/// Bulk NodeLabelFormula assignment, sent once after all elements have been written.
		/// </summary>
		public void                SetNodeLabelFormulaAcrossList( string value ) {
			using( TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer( typedRuleSet ) ) {
				foreach( TreeKind toTreeKind in this ) { toTreeKind.NodeLabelFormula = value; }
				typedRuleSetBuffer.Send();
			}
		}
		public TreeKinds SortByNodeLabelFormula() { return (TreeKinds)Sort( delegate( TreeKind treeKind1, TreeKind treeKind2 ) { return string.Compare( treeKind1.NodeLabelFormula, treeKind2.NodeLabelFormula ); } );}

		/// <summary>
		/// Parallel projection of NodeTooltip, including nulls.
		/// </summary>
		public List<string>        NodeTooltips { get {
			List<string> returns = new List<string>();
			foreach( TreeKind toTreeKind in this ) { returns.Add( toTreeKind.NodeTooltip ); }
			return returns;
		}}
		/// <summary>
		/// Bulk NodeTooltip assignment, sent once after all elements have been written.
		/// </summary>
		public void                SetNodeTooltipAcrossList( string value ) {
			using( TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer( typedRuleSet ) ) {
				foreach( TreeKind toTreeKind in this ) { toTreeKind.NodeTooltip = value; }
				typedRuleSetBuffer.Send();
			}
		}
		public TreeKinds SortByNodeTooltip() { return (TreeKinds)Sort( delegate( TreeKind treeKind1, TreeKind treeKind2 ) { return string.Compare( treeKind1.NodeTooltip, treeKind2.NodeTooltip ); } );}

		/// <summary>
		/// Parallel projection of GroupingNodeCode in list order.
		/// </summary>
		public List<string>        GroupingNodeCodes { get {
			List<string> returns = new List<string>();
			foreach( TreeKind toTreeKind in this ) { returns.Add( toTreeKind.GroupingNodeCode ); }
			return returns;
		}}
		/// <summary>
		/// Bulk GroupingNodeCode assignment, sent once after all elements have been written.
		/// </summary>
		public void                SetGroupingNodeCodeAcrossList( string value ) {
			using( TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer( typedRuleSet ) ) {
				foreach( TreeKind toTreeKind in this ) { toTreeKind.GroupingNodeCode = value; }
				typedRuleSetBuffer.Send();
			}
		}
		public TreeKinds SortByGroupingNodeCode() { return (TreeKinds)Sort( delegate( TreeKind treeKind1, TreeKind treeKind2 ) { return string.Compare( treeKind1.GroupingNodeCode, treeKind2.GroupingNodeCode ); } );}

		/// <summary>
		/// Parallel projection of GroupingNodeLabel in list order.
		/// </summary>
		public List<string>        GroupingNodeLabels { get {
			List<string> returns = new List<string>();
			foreach( TreeKind toTreeKind in this ) { returns.Add( toTreeKind.GroupingNodeLabel ); }
			return returns;
		}}
		/// <summary>
		/// Bulk GroupingNodeLabel assignment, sent once after all elements have been written.
		/// </summary>
		public void                SetGroupingNodeLabelAcrossList( string value ) {
			using( TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer( typedRuleSet ) ) {
				foreach( TreeKind toTreeKind in this ) { toTreeKind.GroupingNodeLabel = value; }
				typedRuleSetBuffer.Send();
			}
		}
		public TreeKinds SortByGroupingNodeLabel() { return (TreeKinds)Sort( delegate( TreeKind treeKind1, TreeKind treeKind2 ) { return string.Compare( treeKind1.GroupingNodeLabel, treeKind2.GroupingNodeLabel ); } );}

		/// <summary>
		/// Parallel bool list of IsReferenceData, indexed like the list itself.
		/// </summary>
		public List<bool>          IsReferenceDatas { get {
			List<bool> returns = new List<bool>();
			foreach( TreeKind toTreeKind in this ) { returns.Add( toTreeKind.IsReferenceData ); }
			return returns;
		}}
		/// <summary>
		/// Sets IsReferenceData on every element, then sends the buffer once.
		/// </summary>
		public void                SetIsReferenceDataAcrossList( bool value ) {
			using( TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer( typedRuleSet ) ) {
				foreach( TreeKind toTreeKind in this ) { toTreeKind.IsReferenceData = value; }
				typedRuleSetBuffer.Send();
			}
		}

		/// <summary>
		/// Gathers each element's ParentKind into a UniqueLinkedList, in list order. Unlike the
		/// child-node gatherers further down, these reference gatherers apply no null check before
		/// Add.
		/// </summary>
		public Kinds               ParentKinds                      { get {
			UniqueLinkedList<Kind> returns = new UniqueLinkedList<Kind>();
			foreach( TreeKind toTreeKind in this ) { Kind toKind = toTreeKind.ParentKind; returns.Add( toKind ); }
			return new Kinds( typedRuleSet, returns );
		}}
		/// <summary>
		/// Collects the NodeIcon of each element, in list order, into an Icons list on the same
		/// rule set.
		/// </summary>
		public Icons               NodeIcons                        { get {
			UniqueLinkedList<Icon> returns = new UniqueLinkedList<Icon>();
			foreach( TreeKind toTreeKind in this ) { Icon toIcon = toTreeKind.NodeIcon; returns.Add( toIcon ); }
			return new Icons( typedRuleSet, returns );
		}}
		/// <summary>
		/// Collects each element's NodeLabelTextStyle, in list order, into a TextStyles list.
		/// </summary>
		public TextStyles          NodeLabelTextStyles              { get {
			UniqueLinkedList<TextStyle> returns = new UniqueLinkedList<TextStyle>();
			foreach( TreeKind toTreeKind in this ) { TextStyle toTextStyle = toTreeKind.NodeLabelTextStyle; returns.Add( toTextStyle ); }
			return new TextStyles( typedRuleSet, returns );
		}}
		/// <summary>
		/// Same gathering as NodeIcons, but reads GroupingNodeIcon.
		/// </summary>
		public Icons               GroupingNodeIcons                { get {
			UniqueLinkedList<Icon> returns = new UniqueLinkedList<Icon>();
			foreach( TreeKind toTreeKind in this ) { Icon toIcon = toTreeKind.GroupingNodeIcon; returns.Add( toIcon ); }
			return new Icons( typedRuleSet, returns );
		}}
		/// <summary>
		/// Same gathering as NodeLabelTextStyles, but reads GroupingNodeLabelTextStyle.
		/// </summary>
		public TextStyles          GroupingNodeLabelTextStyles      { get {
			UniqueLinkedList<TextStyle> returns = new UniqueLinkedList<TextStyle>();
			foreach( TreeKind toTreeKind in this ) { TextStyle toTextStyle = toTreeKind.GroupingNodeLabelTextStyle; returns.Add( toTextStyle ); }
			return new TextStyles( typedRuleSet, returns );
		}}
		/// <summary>
		/// Collects each element's StorageMode into a StorageModes list on the same rule set.
		/// </summary>
		public StorageModes        StorageModes                     { get {
			UniqueLinkedList<StorageMode> returns = new UniqueLinkedList<StorageMode>();
			foreach( TreeKind toTreeKind in this ) { StorageMode toStorageMode = toTreeKind.StorageMode; returns.Add( toStorageMode ); }
			return new StorageModes( typedRuleSet, returns );
		}}
		/// <summary>
		/// Looks up at most one child node per element with Child. When an element has no such
		/// child, Child returns null and the element adds nothing. For three kinds where only the
		/// second has the child, the result holds one event.
		/// </summary>
		public KeyUpdatingIncomingEvents KeyUpdatingIncomingEvents { get {
			UniqueLinkedList<KeyUpdatingIncomingEvent> returns = new UniqueLinkedList<KeyUpdatingIncomingEvent>();
			foreach( TreeKind toTreeKind in this ) {
				OnlyNode toNode = toTreeKind.Node.Child( typedRuleSet.Structure.KeyUpdatingIncomingEvent ); 
				if( toNode != null ) { returns.Add( KeyUpdatingIncomingEvent.New( typedRuleSet, toNode ) ); }
			}
			return new KeyUpdatingIncomingEvents( typedRuleSet, returns );
		}}

		/// <summary>
		/// Walks every element, then every matching child of its Node, so results are grouped by
		/// element in list order. If kind A has two children and kind B has one, the order is A1,
		/// A2, B1.
		/// </summary>
		public TreeWayVertices     TreeWayVertices     { get {
			UniqueLinkedList<TreeWayVertex> returns = new UniqueLinkedList<TreeWayVertex>();
			foreach( TreeKind toTreeKind in this ) {
				foreach( TreeNode toNode in toTreeKind.Node.Children( typedRuleSet.Structure.TreeWayVertex ) ) {
					returns.Add( TreeWayVertex.New( typedRuleSet, toNode ) );
				}
			}
			return new TreeWayVertices( typedRuleSet, returns );
		}}
		/// <summary>
		/// Same nested walk over children, wrapping each node with TreeGuiVertex.New.
		/// </summary>
		public TreeGuiVertices     TreeGuiVertices     { get {
			UniqueLinkedList<TreeGuiVertex> returns = new UniqueLinkedList<TreeGuiVertex>();
			foreach( TreeKind toTreeKind in this ) {
				foreach( TreeNode toNode in toTreeKind.Node.Children( typedRuleSet.Structure.TreeGuiVertex ) ) {
					returns.Add( TreeGuiVertex.New( typedRuleSet, toNode ) );
				}
			}
			return new TreeGuiVertices( typedRuleSet, returns );
		}}
		/// <summary>
		/// Builds each vertex with the _InterfaceManager.VertexNew factory instead of a
		/// type-specific New, then casts the result to TreeVertex. The cast throws
		/// InvalidCastException if the created object is not a TreeVertex.
		/// </summary>
		public TreeVertices        TreeVertices        { get {
			UniqueLinkedList<TreeVertex> returns = new UniqueLinkedList<TreeVertex>();
			foreach( TreeKind toTreeKind in this ) {
				foreach( TreeNode toNode in toTreeKind.Node.Children( typedRuleSet.Structure.TreeVertex ) ) {
					returns.Add( (TreeVertex)_InterfaceManager.VertexNew( typedRuleSet, toNode ) );
				}
			}
			return new TreeVertices( typedRuleSet, returns );
		}}

		/// <summary>
		/// Same factory-and-cast pattern for MonoParentWayVertex children, in element-then-child
		/// order.
		/// </summary>
		public MonoParentWayVertices  MonoParentWayVertices  { get {
			UniqueLinkedList<MonoParentWayVertex> returns = new UniqueLinkedList<MonoParentWayVertex>();
			foreach( TreeKind toTreeKind in this ) {
				foreach( TreeNode toNode in toTreeKind.Node.Children( typedRuleSet.Structure.MonoParentWayVertex ) ) {
					returns.Add( (MonoParentWayVertex)_InterfaceManager.VertexNew( typedRuleSet, toNode ) );
				}
			}
			return new MonoParentWayVertices( typedRuleSet, returns );
		}}
		/// <summary>
		/// Same factory-and-cast pattern for MonoParentGuiVertex children.
		/// </summary>
		public MonoParentGuiVertices  MonoParentGuiVertices  { get {
			UniqueLinkedList<MonoParentGuiVertex> returns = new UniqueLinkedList<MonoParentGuiVertex>();
			foreach( TreeKind toTreeKind in this ) {
				foreach( TreeNode toNode in toTreeKind.Node.Children( typedRuleSet.Structure.MonoParentGuiVertex ) ) {
					returns.Add( (MonoParentGuiVertex)_InterfaceManager.VertexNew( typedRuleSet, toNode ) );
				}
			}
			return new MonoParentGuiVertices( typedRuleSet, returns );
		}}
		/// <summary>
		/// Same factory-and-cast pattern for MonoParentVertex children.
		/// </summary>
		public MonoParentVertices     MonoParentVertices     { get {
			UniqueLinkedList<MonoParentVertex> returns = new UniqueLinkedList<MonoParentVertex>();
			foreach( TreeKind toTreeKind in this ) {
				foreach( TreeNode toNode in toTreeKind.Node.Children( typedRuleSet.Structure.MonoParentVertex ) ) {
					returns.Add( (MonoParentVertex)_InterfaceManager.VertexNew( typedRuleSet, toNode ) );
				}
			}
			return new MonoParentVertices( typedRuleSet, returns );
		}}

		/// <summary>
		/// Single optional child per element, found with Child and skipped when null. The lookup is
		/// typed HeapNode here, while the event lookups use OnlyNode.
		/// </summary>
		public DsetaClasses  DsetaClasses  { get {
			UniqueLinkedList<DsetaClass> returns = new UniqueLinkedList<DsetaClass>();
			foreach( TreeKind toTreeKind in this ) {
				HeapNode toNode = toTreeKind.Node.Child( typedRuleSet.Structure.DsetaClass );
				if( toNode != null ) { returns.Add( DsetaClass.New( typedRuleSet, toNode ) ); }
			}
			return new DsetaClasses( typedRuleSet, returns );
		}}

		/// <summary>
		/// Gathers every ConditionalNodeIcon child of every element, wrapped with
		/// ConditionalNodeIcon.New.
		/// </summary>
		public ConditionalNodeIcons       ConditionalNodeIcons       { get {
			UniqueLinkedList<ConditionalNodeIcon> returns = new UniqueLinkedList<ConditionalNodeIcon>();
			foreach( TreeKind toTreeKind in this ) {
				foreach( TreeNode toNode in toTreeKind.Node.Children( typedRuleSet.Structure.ConditionalNodeIcon ) ) {
					returns.Add( ConditionalNodeIcon.New( typedRuleSet, toNode ) );
				}
			}
			return new ConditionalNodeIcons( typedRuleSet, returns );
		}}
		/// <summary>
		/// Gathers every ConditionalNodeLabelStyle child of every element, in element-then-child
		/// order.
		/// </summary>
		public ConditionalNodeLabelStyles ConditionalNodeLabelStyles { get {
			UniqueLinkedList<ConditionalNodeLabelStyle> returns = new UniqueLinkedList<ConditionalNodeLabelStyle>();
			foreach( TreeKind toTreeKind in this ) {
				foreach( TreeNode toNode in toTreeKind.Node.Children( typedRuleSet.Structure.ConditionalNodeLabelStyle ) ) {
					returns.Add( ConditionalNodeLabelStyle.New( typedRuleSet, toNode ) );
				}
			}
			return new ConditionalNodeLabelStyles( typedRuleSet, returns );
		}}

		/// <summary>
		/// Adds the result of VertexNew without a cast, so this list takes whatever vertex the
		/// factory builds for each Vertex child.
		/// </summary>
		public Vertices     Vertices     { get {
			UniqueLinkedList<Vertex> returns = new UniqueLinkedList<Vertex>();
			foreach( TreeKind toTreeKind in this ) {
				foreach( TreeNode toNode in toTreeKind.Node.Children( typedRuleSet.Structure.Vertex ) ) {
					returns.Add( _InterfaceManager.VertexNew( typedRuleSet, toNode ) );
				}
			}
			return new Vertices( typedRuleSet, returns );
		}}
		/// <summary>
		/// Factory-and-cast over WayVertex children; a node whose created object is not a WayVertex
		/// makes the cast throw.
		/// </summary>
		public WayVertices  WayVertices  { get {
			UniqueLinkedList<WayVertex> returns = new UniqueLinkedList<WayVertex>();
			foreach( TreeKind toTreeKind in this ) {
				foreach( TreeNode toNode in toTreeKind.Node.Children( typedRuleSet.Structure.WayVertex ) ) {
					returns.Add( (WayVertex)_InterfaceManager.VertexNew( typedRuleSet, toNode ) );
				}
			}
			return new WayVertices( typedRuleSet, returns );
		}}
		/// <summary>
		/// Factory-and-cast over GuiVertex children, with the same ordering and cast rule.
		/// </summary>
		public GuiVertices  GuiVertices  { get {
			UniqueLinkedList<GuiVertex> returns = new UniqueLinkedList<GuiVertex>();
			foreach( TreeKind toTreeKind in this ) {
				foreach( TreeNode toNode in toTreeKind.Node.Children( typedRuleSet.Structure.GuiVertex ) ) {
					returns.Add( (GuiVertex)_InterfaceManager.VertexNew( typedRuleSet, toNode ) );
				}
			}
			return new GuiVertices( typedRuleSet, returns );
		}}

		/// <summary>
		/// At most one InsertingIncomingEvent per element; elements without that child add nothing.
		/// </summary>
		public InsertingIncomingEvents  InsertingIncomingEvents  { get {
			UniqueLinkedList<InsertingIncomingEvent> returns = new UniqueLinkedList<InsertingIncomingEvent>();
			foreach( TreeKind toTreeKind in this ) {
				OnlyNode toNode = toTreeKind.Node.Child( typedRuleSet.Structure.InsertingIncomingEvent );
				if( toNode != null ) { returns.Add( InsertingIncomingEvent.New( typedRuleSet, toNode ) ); }
			}
			return new InsertingIncomingEvents( typedRuleSet, returns );
		}}
		/// <summary>
		/// At most one DeletingIncomingEvent per element, using the same null-checked Child lookup.
		/// </summary>
		public DeletingIncomingEvents   DeletingIncomingEvents   { get {
			UniqueLinkedList<DeletingIncomingEvent> returns = new UniqueLinkedList<DeletingIncomingEvent>();
			foreach( TreeKind toTreeKind in this ) {
				OnlyNode toNode = toTreeKind.Node.Child( typedRuleSet.Structure.DeletingIncomingEvent );
				if( toNode != null ) { returns.Add( DeletingIncomingEvent.New( typedRuleSet, toNode ) ); }
			}
			return new DeletingIncomingEvents( typedRuleSet, returns );
		}}
		/// <summary>
		/// At most one UpdatingIncomingEvent per element, using the same null-checked Child lookup.
		/// </summary>
		public UpdatingIncomingEvents   UpdatingIncomingEvents   { get {
			UniqueLinkedList<UpdatingIncomingEvent> returns = new UniqueLinkedList<UpdatingIncomingEvent>();
			foreach( TreeKind toTreeKind in this ) {
				OnlyNode toNode = toTreeKind.Node.Child( typedRuleSet.Structure.UpdatingIncomingEvent );
				if( toNode != null ) { returns.Add( UpdatingIncomingEvent.New( typedRuleSet, toNode ) ); }
			}
			return new UpdatingIncomingEvents( typedRuleSet, returns );
		}}

		/// <summary>
		/// Collects every Printing child of every element, wrapped with Printing.New. An empty
		/// list, or elements with no such children, gives an empty Printings list on the same rule
		/// set.
		/// </summary>
		public Printings     Printings     { get {
			UniqueLinkedList<Printing> returns = new UniqueLinkedList<Printing>();
			foreach( TreeKind toTreeKind in this ) {
				foreach( TreeNode toNode in toTreeKind.Node.Children( typedRuleSet.Structure.Printing ) ) {
					returns.Add( Printing.New( typedRuleSet, toNode ) );
				}
			}
			return new Printings( typedRuleSet, returns );
		}}
	}
}
