/*
 * Wraps a list of LinkGuiVertex items from a typed rule set and offers list-wide reads and bulk
 * writes over them. Each getter walks the list in order and collects one property per vertex,
 * either into a plain List or into a UniqueLinkedList that it wraps in a typed collection bound to
 * the same rule set. Each setter assigns one value to every vertex inside a single
 * TypedRuleSetBuffer and calls Send after the loop, before the using block disposes the buffer.
 */
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class LinkGuiVertices : __TypedRuleSetObjectList< LinkGuiVertex >
  {
		internal LinkGuiVertices( TypedRuleSet typedRuleSet, UniqueLinkedList< LinkGuiVertex > enumerator ) : base( typedRuleSet, enumerator )
		{
		}

		internal LinkGuiVertices( TypedRuleSet typedRuleSet, List< LinkGuiVertex > enumerator ) : base( typedRuleSet, enumerator )
		{
		}

		public Kinds Kinds
		{
			get
			{
				// Unlike Paths, the result is a typed Kinds collection tied to this rule set, not
				// a plain list.
				UniqueLinkedList<Kind> kinds = new UniqueLinkedList<Kind>();
				foreach( LinkGuiVertex linkGuiVertex in this )
				{
					kinds.Add( linkGuiVertex.Kind );
				}
				return new Kinds( typedRuleSet, kinds );
			}
		}

		public List< string > Paths
		{
			get
			{
				// One entry per vertex in list order, so index i matches the i-th vertex; repeated
				// paths stay in.
				List< string > paths = new List< string >();
				foreach( LinkGuiVertex linkGuiVertex in this )
				{
					paths.Add( linkGuiVertex.Path );
				}

				return paths;
			}
		}

		public LinkGuiVertices SortByPath()
		{
			// string.Compare is culture-aware and puts null before any string, so "a/y" sorts
			// ahead of "b/x". The cast expects the base Sort to return a LinkGuiVertices.
			return (LinkGuiVertices) Sort( delegate( LinkGuiVertex linkGuiVertex1, LinkGuiVertex linkGuiVertex2 ) { return string.Compare( linkGuiVertex1.Path, linkGuiVertex2.Path ); } );
		}

		public List< bool > FollowNextReferenceEdgeses
		{
			get
			{
				// Holds each vertex's FollowNextReferenceEdges value, in list order.
				List< bool > stopAtOwnDomainBorders = new List<bool>();
				foreach( LinkGuiVertex linkGuiVertex in this )
				{
					stopAtOwnDomainBorders.Add( linkGuiVertex.FollowNextReferenceEdges );
				}

				return stopAtOwnDomainBorders;
			}
		}

		public void SetFollowNextReferenceEdgesAcrossList( bool value )
		{
			// If a property setter throws, the loop stops and Send is skipped, though the buffer
			// is still disposed.
			using( TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer( typedRuleSet ) )
			{
				foreach( LinkGuiVertex linkGuiVertex in this )
				{
					linkGuiVertex.FollowNextReferenceEdges = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		public List< bool? > VertexIsReadonlies
		{
			get
			{
				// Nullable entries keep a vertex's null apart from false; the matching setter can
				// push null to every vertex.
				List< bool? > useInheritance = new List< bool? >();
				foreach( LinkGuiVertex linkGuiVertex in this )
				{
					useInheritance.Add( linkGuiVertex.VertexIsReadonly );
				}

				return useInheritance;
			}
		}

		public void SetVertexIsReadonlyAcrossList( bool? value )
		{
			using( TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer( typedRuleSet ) )
			{
				foreach( LinkGuiVertex linkGuiVertex in this )
				{
					linkGuiVertex.VertexIsReadonly = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		public List< bool > UseLabelInTreeViews
		{
			get
			{
				List< bool > stepThroughAtAttributes = new List<bool>();
				foreach( LinkGuiVertex linkGuiVertex in this )
				{
					stepThroughAtAttributes.Add( linkGuiVertex.UseLabelInTreeView );
				}

				return stepThroughAtAttributes;
			}
		}

		public void SetUseLabelInTreeViewAcrossList( bool value )
		{
			using( TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer( typedRuleSet ) )
			{
				foreach( LinkGuiVertex linkGuiVertex in this )
				{
					linkGuiVertex.UseLabelInTreeView = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		public List< bool > UseIconInTreeViews
		{
			get
			{
				List< bool > stepIntoSubtrees = new List<bool>();
				foreach( LinkGuiVertex linkGuiVertex in this )
				{
					stepIntoSubtrees.Add( linkGuiVertex.UseIconInTreeView );
				}

				return stepIntoSubtrees;
			}
		}

		public void SetUseIconInTreeViewAcrossList( bool value )
		{
			using( TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer( typedRuleSet ) )
			{
				foreach( LinkGuiVertex linkGuiVertex in this )
				{
					linkGuiVertex.UseIconInTreeView = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		public WayVertices ReferencedWayVertices
		{
			get
			{
				// Each referenced way vertex is added without a null check, unlike the child
				// lookup in GuiWayBuilders below.
				UniqueLinkedList< WayVertex > wayVertexs = new UniqueLinkedList< WayVertex >();
				foreach( LinkGuiVertex linkGuiVertex in this )
				{
					WayVertex referencedWayVertex = linkGuiVertex.ReferencedWayVertex;
					wayVertexs.Add( referencedWayVertex );
				}

				return new WayVertices( typedRuleSet, wayVertexs );
			}
		}

		public GuiWayBuilders GuiWayBuilders
		{
			get
			{
				UniqueLinkedList< GuiWayBuilder > guiWayBuilders = new UniqueLinkedList<GuiWayBuilder>();
				foreach( LinkGuiVertex linkGuiVertex in this )
				{
					// Vertices with no GuiWayBuilder child are skipped, so the result can hold
					// fewer items than this list.
					OnlyNode child = linkGuiVertex.Node.Child( typedRuleSet.Structure.GuiWayBuilder );
					// Both sides are cast to Node so the comparison uses Node's equality, not
					// OnlyNode's.
					if ( (Node) child != (Node) null )
					guiWayBuilders.Add( GuiWayBuilder.New( typedRuleSet, child ) );
				}
				return new GuiWayBuilders( typedRuleSet, guiWayBuilders );
			}
    }
  }
}
