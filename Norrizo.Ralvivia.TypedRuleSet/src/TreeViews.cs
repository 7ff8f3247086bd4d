/*
 * Holds a list of TreeView objects and projects it into per-view lists or flattened typed
 * collections, and writes one value to every view. Getters of plain values return a List with one
 * entry per view in enumeration order, so indexes line up with the views. Getters of typed objects
 * collect into a UniqueLinkedList and wrap it in the matching collection type. Each SetXAcrossList
 * method opens a TypedRuleSetBuffer, assigns the value on every view, and calls Send before the
 * buffer is disposed. The SortBy methods pass a string.Compare comparer to the base Sort.
 */
using System.Collections.Generic;

using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{	
	public class TreeViews : __TypedRuleSetObjectList<TreeView>
	{
		/// <summary>
		/// Both constructors hand the source collection straight to the base list; only the
		/// collection type differs.
		/// </summary>
		internal TreeViews( TypedRuleSet typedRuleSet, UniqueLinkedList<TreeView> enumerator ) : base( typedRuleSet, enumerator ) { }

	    internal TreeViews( TypedRuleSet typedRuleSet, List<TreeView> enumerator ) : base( typedRuleSet, enumerator ) { }

		/// <summary>
		/// Gathers one WayVertex per view, so the result follows the list's order.
		/// </summary>
		public WayVertices WayVertices
		{
			get
			{
				UniqueLinkedList<WayVertex> wayVertexUniqueLinkedList = new UniqueLinkedList<WayVertex>();
				foreach( TreeView treeView in this )
				{
					wayVertexUniqueLinkedList.Add( treeView.WayVertex );
				}
				return new WayVertices( typedRuleSet, wayVertexUniqueLinkedList );
			}
		}
		public Kinds Kinds
		{
			get
			{
				UniqueLinkedList<Kind> kindUniqueLinkedList = new UniqueLinkedList<Kind>();
				foreach( TreeView treeView in this )
				{
					kindUniqueLinkedList.Add( treeView.Kind );
				}
				return new Kinds( typedRuleSet, kindUniqueLinkedList );
			}
		}
		/// <summary>
		/// Null entries are kept, so an unset ReadOnly still takes a slot and the list length
		/// equals the number of views.
		/// </summary>
		public List<bool?> ReadOnlies
		{
			get
			{
				List<bool?> readOnlyList = new List<bool?>();
				foreach( TreeView treeView in this )
				{
					readOnlyList.Add( treeView.ReadOnly );
				}
				return readOnlyList;
			}
		}
		/// <summary>
		/// Send is the last step inside the using block; if any setter throws, Send is skipped and
		/// the buffer is only disposed.
		/// </summary>
		public void SetReadOnlyAcrossList( bool? value )
		{
			using( TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer( typedRuleSet ) )
			{
				foreach( TreeView treeView in this )
				{
					treeView.ReadOnly = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		public List<string> AlternativeNames
		{
			get
			{
				List<string> alternativeNameList = new List<string>();
				foreach( TreeView treeView in this )
				{
					alternativeNameList.Add( treeView.AlternativeName );
				}
				return alternativeNameList;
			}
		}
		public void SetAlternativeNameAcrossList( string value )
		{
			using( TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer( typedRuleSet ) )
			{
				foreach( TreeView treeView in this )
				{
					treeView.AlternativeName = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		/// <summary>
		/// string.Compare uses the current culture and orders a null name before any non-null one,
		/// so views with no alternative name come first.
		/// </summary>
		public TreeViews SortByAlternativeName()
		{
			return (TreeViews)Sort(   ( TreeView treeView1, TreeView treeView2 ) =>
			               string.Compare( treeView1.AlternativeName, treeView2.AlternativeName )	);
		}
		public List<string> AlternativeHeaders
		{
			get
			{
				List<string> alternativeHeaderList = new List<string>();
				foreach( TreeView treeView in this )
				{
					alternativeHeaderList.Add( treeView.AlternativeHeader );
				}
				return alternativeHeaderList;
			}
		}
		/// <summary>
		/// Same buffered pattern as SetReadOnlyAcrossList: all assignments first, then a single
		/// Send.
		/// </summary>
		public void SetAlternativeHeaderAcrossList( string value )
		{
			using( TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer( typedRuleSet ) )
			{
				foreach( TreeView treeView in this )
				{
					treeView.AlternativeHeader = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		/// <summary>
		/// Same comparer shape as SortByAlternativeName, applied to AlternativeHeader.
		/// </summary>
		public TreeViews SortByAlternativeHeader()
		{
			return (TreeViews)Sort(  ( TreeView treeView1, TreeView treeView2 ) =>
			              string.Compare( treeView1.AlternativeHeader, treeView2.AlternativeHeader) );
		}
		/// <summary>
		/// Null labels are kept as null entries, so positions still match the views.
		/// </summary>
		public List<string> AlternativeNodeLabels
		{
			get
			{
				List<string> alternativeNodeLabelList = new List<string>();
				foreach( TreeView treeView in this )
				{
					alternativeNodeLabelList.Add( treeView.AlternativeNodeLabel );
				}
				return alternativeNodeLabelList;
			}
		}
		/// <summary>
		/// Applies the one value to every view inside a single buffer before Send.
		/// </summary>
		public void SetAlternativeNodeLabelAcrossList( string value )
		{
			using( TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer( typedRuleSet ) )
			{
				foreach( TreeView treeView in this )
				{
					treeView.AlternativeNodeLabel = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		/// <summary>
		/// Same comparer shape as SortByAlternativeName, applied to AlternativeNodeLabel; nulls
		/// sort first.
		/// </summary>
		public TreeViews SortByAlternativeNodeLabel()
		{
			return (TreeViews)Sort(   ( TreeView treeView1, TreeView treeView2 ) =>
			               string.Compare( treeView1.AlternativeNodeLabel, treeView2.AlternativeNodeLabel )	);
		}
		public List<string> AlternativeNodeTooltips
		{
			get
			{
				List<string> alternativeNodeTooltipList = new List<string>();
				foreach( TreeView treeView in this )
				{
					alternativeNodeTooltipList.Add( treeView.AlternativeNodeTooltip );
				}
				return alternativeNodeTooltipList;
			}
		}
		/// <summary>
		/// Applies the one value to every view inside a single buffer before Send.
		/// </summary>
		public void SetAlternativeNodeTooltipAcrossList( string value )
		{
			using( TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer( typedRuleSet ) )
			{
				foreach( TreeView treeView in this )
				{
					treeView.AlternativeNodeTooltip = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		/// <summary>
		/// Same comparer shape as SortByAlternativeName, applied to AlternativeNodeTooltip.
		/// </summary>
		public TreeViews SortByAlternativeNodeTooltip()
		{
			return (TreeViews)Sort(  ( TreeView treeView1, TreeView treeView2 ) =>
			              string.Compare( treeView1.AlternativeNodeTooltip, treeView2.AlternativeNodeTooltip)	);
		}
		public List<string> AlternativeDescriptions
		{
			get
			{
				List<string> alternativeDescriptionList = new List<string>();
				foreach( TreeView treeView in this )
				{
					alternativeDescriptionList.Add( treeView.AlternativeDescription );
				}
				return alternativeDescriptionList;
			}
		}
		/// <summary>
		/// Applies the one value to every view inside a single buffer before Send.
		/// </summary>
		public void SetAlternativeDescriptionAcrossList( string value )
		{
			using( TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer( typedRuleSet ) )
			{
				foreach( TreeView treeView in this )
				{
					treeView.AlternativeDescription = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		/// <summary>
		/// Same comparer shape as SortByAlternativeName, applied to AlternativeDescription.
		/// </summary>
		public TreeViews SortByAlternativeDescription()
		{
			return (TreeViews)Sort(  ( TreeView treeView1, TreeView treeView2 ) =>
			              string.Compare( treeView1.AlternativeDescription, treeView2.AlternativeDescription)	);
		}
		/// <summary>
		/// Unlike ReadOnlies, this is a non-nullable bool per view.
		/// </summary>
		public List<bool> CollapsedByDefaults
		{
			get
			{
				List<bool> collapsedByDefaultList = new List<bool>();
				foreach( TreeView treeView in this )
				{
					collapsedByDefaultList.Add( treeView.CollapsedByDefault );
				}
				return collapsedByDefaultList;
			}
		}
		public void SetCollapsedByDefaultAcrossList( bool value )
		{
			using( TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer( typedRuleSet ) )
			{
				foreach( TreeView treeView in this )
				{
					treeView.CollapsedByDefault = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		/// <summary>
		/// Each view's icon is added as read, without a null check.
		/// </summary>
		public Icons AlternativeNodeIcons
		{
			get
			{
				UniqueLinkedList<Icon> iconUniqueLinkedList = new UniqueLinkedList<Icon>();
				Icon icon;
				foreach( TreeView treeView in this )
				{
					icon = treeView.AlternativeNodeIcon;
					iconUniqueLinkedList.Add( icon );
				}
				return new Icons( typedRuleSet, iconUniqueLinkedList );
			}
		}
		public TextStyles AlternativeNodeLabelTextStyles
		{
			get
			{
				UniqueLinkedList<TextStyle> textStyleUniqueLinkedList = new UniqueLinkedList<TextStyle>();
				TextStyle textStyle;
				foreach( TreeView treeView in this )
				{
					textStyle = treeView.AlternativeNodeLabelTextStyle;
					textStyleUniqueLinkedList.Add( textStyle );
				}
				return new TextStyles( typedRuleSet, textStyleUniqueLinkedList );
			}
		}
		/// <summary>
		/// A view has at most one TreeParentNodeColumn child; views without one are skipped, so
		/// three views of which one lacks the column give two entries.
		/// </summary>
		public TreeParentNodeColumns TreeParentNodeColumns
		{
			get
			{
				UniqueLinkedList<TreeParentNodeColumn> treeParentNodeColumnUniqueLinkedList = new UniqueLinkedList<TreeParentNodeColumn>();
				OnlyNode treeParentNodeColumnOnlyNode;
				foreach( TreeView treeView in this )
				{
					treeParentNodeColumnOnlyNode = treeView.Node.Child( typedRuleSet.Structure.TreeParentNodeColumn );
					if( treeParentNodeColumnOnlyNode != null )
					{
						treeParentNodeColumnUniqueLinkedList.Add( TreeParentNodeColumn.New( typedRuleSet, treeParentNodeColumnOnlyNode ) );
					}
				}
				return new TreeParentNodeColumns( typedRuleSet, treeParentNodeColumnUniqueLinkedList );
			}
		}
		/// <summary>
		/// Same pattern as TreeParentNodeColumns: views without a TreeKeyColumn child contribute
		/// nothing.
		/// </summary>
		public TreeKeyColumns TreeKeyColumns
		{
			get
			{
				UniqueLinkedList<TreeKeyColumn> treeKeyColumnUniqueLinkedList = new UniqueLinkedList<TreeKeyColumn>();
				OnlyNode treeKeyColumn;
				foreach( TreeView treeView in this )
				{
					treeKeyColumn = treeView.Node.Child( typedRuleSet.Structure.TreeKeyColumn );
					if( treeKeyColumn != null )
					{
						treeKeyColumnUniqueLinkedList.Add( TreeKeyColumn.New( typedRuleSet, treeKeyColumn ) );
					}
				}
				return new TreeKeyColumns( typedRuleSet, treeKeyColumnUniqueLinkedList );
			}
		}
		/// <summary>
		/// Flattens every ViewConditionalNodeIcon child of every view into one collection; for
		/// example, two views with two and three such children give five entries, in view order.
		/// </summary>
		public ViewConditionalNodeIcons ViewConditionalNodeIcons
		{
			get
			{
				UniqueLinkedList<ViewConditionalNodeIcon> viewConditionalNodeIconUniqueLinkedList = new UniqueLinkedList<ViewConditionalNodeIcon>();
				TreeNode viewConditionalNodeIconTreeNode;
				foreach( TreeView treeView in this )
				{
					foreach( Node node in treeView.Node.Children( typedRuleSet.Structure.ViewConditionalNodeIcon ) )
					{
						// Each child is assumed to be a TreeNode; any other node type throws
						// InvalidCastException.
						viewConditionalNodeIconTreeNode = (TreeNode)node;
						viewConditionalNodeIconUniqueLinkedList.Add( ViewConditionalNodeIcon.New( typedRuleSet, viewConditionalNodeIconTreeNode ) );
					}
				}
				return new ViewConditionalNodeIcons( typedRuleSet, viewConditionalNodeIconUniqueLinkedList );
			}
		}
		/// <summary>
		/// Same flattening as ViewConditionalNodeIcons, over ViewConditionalNodeLabelStyle
		/// children.
		/// </summary>
		public ViewConditionalNodeLabelStyles ViewConditionalNodeLabelStyles
		{
			get
			{
				UniqueLinkedList<ViewConditionalNodeLabelStyle> viewConditionalNodeLabelStyleUniqueLinkedList = new UniqueLinkedList<ViewConditionalNodeLabelStyle>();
				TreeNode viewConditionalNodeLabelStyleTreeNode;
				foreach( TreeView treeView in this )
				{
					foreach( Node node in treeView.Node.Children( typedRuleSet.Structure.ViewConditionalNodeLabelStyle ) )
					{
						viewConditionalNodeLabelStyleTreeNode = (TreeNode)node;
						viewConditionalNodeLabelStyleUniqueLinkedList.Add( ViewConditionalNodeLabelStyle.New( typedRuleSet, viewConditionalNodeLabelStyleTreeNode ) );
					}
				}
				return new ViewConditionalNodeLabelStyles( typedRuleSet, viewConditionalNodeLabelStyleUniqueLinkedList );
			}
		}
	}
}
