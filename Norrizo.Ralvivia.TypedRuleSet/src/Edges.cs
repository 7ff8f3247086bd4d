/*
 * Typed list of Edge objects in a TypedRuleSet. Read properties walk the list in order and collect
 * one value per edge: its end vertices, a scalar such as Version, Rank or a hidden flag, or its
 * SortByDataTypeGetter. The SetXAcrossList methods give every edge the same value inside one
 * TypedRuleSetBuffer and call Send once. The list-access properties narrow the list to edges whose
 * node has a child under a given Structure key, and wrap each found child as the matching edge
 * subtype. Every result is a new list bound to the same typedRuleSet.
 */
using System;
using System.Collections.Generic;
using Norrizo.Tools.Common;

using WritableNodeSet = Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class Edges : __TypedRuleSetObjectList<Edge>
	{
		internal Edges(TypedRuleSet typedRuleSet, UniqueLinkedList<Edge> enumerator) :
			base(typedRuleSet, enumerator) { }

		/// <summary>
		/// Both constructors pass straight to the base and accept either a UniqueLinkedList or a
		/// List of edges.
		/// </summary>
		internal Edges(TypedRuleSet typedRuleSet, List<Edge> enumerator) :
			base(typedRuleSet, enumerator) { }

		#region Fields, functions and filterings.

		/// <summary>
		/// Get every previous vertex of the list.
		/// </summary>
		/// <returns>A list of vertices.</returns>
		public Vertices PreviousVertices
		{
			get
			{
				// Each edge adds its PreviousVertex in list order, and an empty list gives an
				// empty Vertices.
				var preFields = new UniqueLinkedList<Vertex>();
				foreach (var field in this) { preFields.Add(field.PreviousVertex); }
				return new Vertices(typedRuleSet, preFields);
			}
		}

		/// <summary>
		/// Get every next vertex of the list.
		/// </summary>
		/// <returns>A list of next vertices.</returns>
		public Vertices NextVertices
		{
			get
			{
				// Same walk as PreviousVertices, but reads NextVertex from each edge.
				var nextFields = new UniqueLinkedList<Vertex>();
				foreach (var field in this) { nextFields.Add(field.NextVertex); }
				return new Vertices(typedRuleSet, nextFields);
			}
		}

		#region Versions

		/// <summary>
		/// Gets the list of versions of every edge of the list.
		/// </summary>
		public System.Collections.Generic.List<string> Versions
		{
			get
			{
				// This is a plain List<string>, not a typed wrapper, so element i belongs to the
				// i-th edge. Whatever Version returns, null included, is added as is.
				var versions = new System.Collections.Generic.List<string>();
				foreach (var field in this) { versions.Add(field.Version); }
				return versions;
			}
		}

		/// <summary>
		/// Set version property to all edges of the list.
		/// </summary>
		/// <param name="value">The value to apply to the edges.</param>
		public void SetVersionAcrossList(string value)
		{
			// Every edge is assigned before the single Send call. If a setter throws partway
			// through, Send is skipped, but the using block still disposes the buffer.
			using (var fieldBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var field in this)
				{
					field.Version = value;
				}
				fieldBuffer.Send();
			}
		}

		/// <summary>
		/// Sorts ascending with string.Compare, which is culture-sensitive and puts a null Version
		/// before any text. The base Sort result is cast back to Edges.
		/// </summary>
		public Edges SortByVersion()
		{
			return (Edges)Sort((edge1, edge2) =>
			{
				return string.Compare(edge1.Version, edge2.Version);
			});
		}

		#endregion

		#region Ranks

		/// <summary>
		/// Gets the list of ranks of every edge of the list.
		/// </summary>
		public System.Collections.Generic.List<int> Ranks
		{
			get
			{
				// Rank is an int, so the list holds exactly one non-null value per edge.
				var ranks = new System.Collections.Generic.List<int>();
				foreach (var field in this) { ranks.Add(field.Rank); }
				return ranks;
			}
		}

		/// <summary>
		/// Set rank property to all edges of the list.
		/// </summary>
		/// <param name="value">The value to apply to the edges.</param>
		public void SetRankAcrossList(int value)
		{
			// Follows the same buffered pattern as SetVersionAcrossList: one assignment per edge,
			// then one Send.
			using (var fieldBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var field in this)
				{
					field.Rank = value;
				}
				fieldBuffer.Send();
			}
		}

		#endregion

		#region IsNextVertexHiddens

		/// <summary>
		/// Gets the list of isNextVertexHidden values of every edge of the list.
		/// </summary>
		public System.Collections.Generic.List<bool> IsNextVertexHiddens
		{
			get
			{
				// Holds one bool per edge in list order.
				var isNextVertexHiddens = new System.Collections.Generic.List<bool>();
				foreach (var field in this) { isNextVertexHiddens.Add(field.IsNextVertexHidden); }
				return isNextVertexHiddens;
			}
		}

		/// <summary>
		/// Set isNextVertexHidden property to all edges of the list.
		/// </summary>
		/// <param name="value">The value to apply to the edges.</param>
		public void SetIsNextVertexHiddenAcrossList(bool value)
		{
			// Send runs only after the loop has set the flag on every edge.
			using (var fieldBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var field in this)
				{
					field.IsNextVertexHidden = value;
				}
				fieldBuffer.Send();
			}
		}

		#endregion

		#region IsAllTheNextVerticesHiddens

		/// <summary>
		/// Gets the list of areAllTheNextVerticesHidden values of every edge of the list.
		/// </summary>
		public System.Collections.Generic.List<bool> AreAllTheNextVerticesHiddens
		{
			get
			{
				// Reads AreAllTheNextVerticesHidden from every edge, in list order.
				var isAllTheNextVerticesHiddens = new System.Collections.Generic.List<bool>();
				foreach (var field in this) { isAllTheNextVerticesHiddens.Add(field.AreAllTheNextVerticesHidden); }
				return isAllTheNextVerticesHiddens;
			}
		}

		/// <summary>
		/// Set areAllTheNextVerticesHidden property to all edges of the list.
		/// </summary>
		/// <param name="value">The value to apply to the edges.</param>
		public void SetAreAllTheNextVerticesHiddenAcrossList(bool value)
		{
			// Mirrors SetIsNextVertexHiddenAcrossList, but for the AreAllTheNextVerticesHidden
			// flag.
			using (var fieldBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var field in this)
				{
					field.AreAllTheNextVerticesHidden = value;
				}
				fieldBuffer.Send();
			}
		}

		#endregion

		/// <summary>
		/// Despite the Sort prefix, this is a read-only view. It reorders nothing and collects each
		/// edge's SortByDataTypeGetter into a DataTypeGetters list.
		/// </summary>
		public DataTypeGetters SortByDataTypeGetters
		{
			get
			{
				var ret = new UniqueLinkedList<DataTypeGetter>();
				DataTypeGetter newDataTypeGetter;
				foreach (var field in this)
				{
					newDataTypeGetter = field.SortByDataTypeGetter;
					ret.Add(newDataTypeGetter);
				}
				return new DataTypeGetters(typedRuleSet, ret);
			}
		}

		#region List access

		public HugeEdges HugeEdges
		{
			get
			{
				var typedEdges = new UniqueLinkedList<HugeEdge>();
				// tmpEdge is set again before each null check, so a child found for one edge never
				// carries over to the next.
				WritableNodeSet.OnlyNode tmpEdge;
				foreach (Edge edge in this)
				{
					// Child is probed for the HugeEdge key. Edges without that child are skipped,
					// so the result can be shorter than this list, and is empty when none match.
					tmpEdge = edge.Node.Child(typedRuleSet.Structure.HugeEdge);
					if (tmpEdge!=null)
					{
						// HugeEdge.New receives the found child node, not edge.Node.
						typedEdges.Add(HugeEdge.New(typedRuleSet, tmpEdge));
					}
				}
				return new HugeEdges(typedRuleSet, typedEdges);
			}
		}

		public TypedEdges TypedEdges
		{
			get
			{
				var typedEdges = new UniqueLinkedList<TypedEdge>();
				WritableNodeSet.OnlyNode tmpEdge;
				foreach (Edge edge in this)
				{
					tmpEdge = edge.Node.Child(typedRuleSet.Structure.TypedEdge);
					if (tmpEdge!=null)
					{
						// TypedEdge is built through _InterfaceManager.TypedEdgeNew rather than a
						// type's own New, and the result is added without a cast.
						typedEdges.Add(_InterfaceManager.TypedEdgeNew(typedRuleSet, tmpEdge));
					}
				}
				return new TypedEdges(typedRuleSet, typedEdges);
			}
		}

		public TreeEdges TreeEdges
		{
			get
			{
				var treeEdges = new UniqueLinkedList<TreeEdge>();
				WritableNodeSet.OnlyNode tmpEdge;
				foreach (Edge edge in this)
				{
					tmpEdge = edge.Node.Child(typedRuleSet.Structure.TreeEdge);
					if (tmpEdge!=null)
					{
						// The cast throws InvalidCastException if TypedEdgeNew returns something
						// that is not a TreeEdge for this node.
						treeEdges.Add((TreeEdge)_InterfaceManager.TypedEdgeNew(typedRuleSet, tmpEdge));
					}
				}
				return new TreeEdges(typedRuleSet, treeEdges);
			}
		}

		public ForwardTreeEdges ForwardTreeEdges
		{
			get
			{
				var forwardTreeEdges = new UniqueLinkedList<ForwardTreeEdge>();
				WritableNodeSet.OnlyNode tmpEdge;
				foreach (Edge edge in this)
				{
					tmpEdge = edge.Node.Child(typedRuleSet.Structure.ForwardTreeEdge);
					if (tmpEdge!=null)
					{
						// The forward and backward variants use the subtype's own New factory, so
						// no cast is involved.
						forwardTreeEdges.Add(ForwardTreeEdge.New(typedRuleSet, tmpEdge));
					}
				}
				return new ForwardTreeEdges(typedRuleSet, forwardTreeEdges);
			}
		}

		public BackwardTreeEdges BackwardTreeEdges
		{
			get
			{
				var backwardTreeEdges = new UniqueLinkedList<BackwardTreeEdge>();
				WritableNodeSet.OnlyNode tmpEdge;
				foreach (Edge edge in this)
				{
					tmpEdge = edge.Node.Child(typedRuleSet.Structure.BackwardTreeEdge);
					if (tmpEdge!=null)
					{
						backwardTreeEdges.Add(BackwardTreeEdge.New(typedRuleSet, tmpEdge));
					}
				}
				return new BackwardTreeEdges(typedRuleSet, backwardTreeEdges);
			}
		}

		public OnlyEdges OnlyEdges
		{
			get
			{
				var onlyEdges = new UniqueLinkedList<OnlyEdge>();
				WritableNodeSet.OnlyNode tmpEdge;
				foreach (Edge edge in this)
				{
					tmpEdge = edge.Node.Child(typedRuleSet.Structure.OnlyEdge);
					if (tmpEdge!=null)
					{
						// Like TreeEdges, this uses the shared factory plus a cast, here to
						// OnlyEdge.
						onlyEdges.Add((OnlyEdge)_InterfaceManager.TypedEdgeNew(typedRuleSet, tmpEdge));
					}
				}
				return new OnlyEdges(typedRuleSet, onlyEdges);
			}
		}

		public ForwardOnlyEdges ForwardOnlyEdges
		{
			get
			{
				var forwardOnlyEdges = new UniqueLinkedList<ForwardOnlyEdge>();
				WritableNodeSet.OnlyNode tmpEdge;
				foreach (Edge edge in this)
				{
					tmpEdge = edge.Node.Child(typedRuleSet.Structure.ForwardOnlyEdge);
					if (tmpEdge!=null)
					{
						forwardOnlyEdges.Add(ForwardOnlyEdge.New(typedRuleSet, tmpEdge));
					}
				}
				return new ForwardOnlyEdges(typedRuleSet, forwardOnlyEdges);
			}
		}

		public BackwardOnlyEdges BackwardOnlyEdges
		{
			get
			{
				var backwardOnlyEdges = new UniqueLinkedList<BackwardOnlyEdge>();
				WritableNodeSet.OnlyNode tmpEdge;
				foreach (Edge edge in this)
				{
					tmpEdge = edge.Node.Child(typedRuleSet.Structure.BackwardOnlyEdge);
					if (tmpEdge!=null)
					{
						// Only edges whose node has a BackwardOnlyEdge child are kept.
						backwardOnlyEdges.Add(BackwardOnlyEdge.New(typedRuleSet, tmpEdge));
					}
				}
				return new BackwardOnlyEdges(typedRuleSet, backwardOnlyEdges);
			}
		}

		public LinkEdges LinkEdges
		{
			get
			{
				var linkEdges = new UniqueLinkedList<LinkEdge>();
				WritableNodeSet.OnlyNode tmpEdge;
				foreach (Edge edge in this)
				{
					tmpEdge = edge.Node.Child(typedRuleSet.Structure.LinkEdge);
					if (tmpEdge!=null)
					{
						// LinkEdge follows the same factory-plus-cast path as TreeEdge and
						// OnlyEdge.
						linkEdges.Add((LinkEdge)_InterfaceManager.TypedEdgeNew(typedRuleSet, tmpEdge));
					}
				}
				return new LinkEdges(typedRuleSet, linkEdges);
			}
		}

		public ForwardLinkEdges ForwardLinkEdges
		{
			get
			{
				var forwardLinkEdges = new UniqueLinkedList<ForwardLinkEdge>();
				WritableNodeSet.OnlyNode tmpEdge;
				foreach (Edge edge in this)
				{
					tmpEdge = edge.Node.Child(typedRuleSet.Structure.ForwardLinkEdge);
					if (tmpEdge!=null)
					{
						forwardLinkEdges.Add(ForwardLinkEdge.New(typedRuleSet, tmpEdge));
					}
				}
				return new ForwardLinkEdges(typedRuleSet, forwardLinkEdges);
			}
		}

		public BackwardLinkEdges BackwardLinkEdges
		{
			get
			{
				var backwardLinkEdges = new UniqueLinkedList<BackwardLinkEdge>();
				WritableNodeSet.OnlyNode tmpEdge;
				foreach (Edge edge in this)
				{
					tmpEdge = edge.Node.Child(typedRuleSet.Structure.BackwardLinkEdge);
					if (tmpEdge!=null)
					{
						// Only edges whose node has a BackwardLinkEdge child are kept.
						backwardLinkEdges.Add(BackwardLinkEdge.New(typedRuleSet, tmpEdge));
					}
				}
				return new BackwardLinkEdges(typedRuleSet, backwardLinkEdges);
			}
		}

		public HeapEdges HeapEdges
		{
			get
			{
				var heapEdges = new UniqueLinkedList<HeapEdge>();
				WritableNodeSet.OnlyNode tmpEdge;
				foreach (Edge edge in this)
				{
					tmpEdge = edge.Node.Child(typedRuleSet.Structure.HeapEdge);
					if (tmpEdge!=null)
					{
						// HeapEdge, like the other kinds without a direction, goes through
						// TypedEdgeNew and a cast.
						heapEdges.Add((HeapEdge)_InterfaceManager.TypedEdgeNew(typedRuleSet, tmpEdge));
					}
				}
				return new HeapEdges(typedRuleSet, heapEdges);
			}
		}

		public ForwardHeapEdges ForwardHeapEdges
		{
			get
			{
				var forwardHeapEdges = new UniqueLinkedList<ForwardHeapEdge>();
				WritableNodeSet.OnlyNode tmpEdge;
				foreach (Edge edge in this)
				{
					tmpEdge = edge.Node.Child(typedRuleSet.Structure.ForwardHeapEdge);
					if (tmpEdge!=null)
					{
						forwardHeapEdges.Add(ForwardHeapEdge.New(typedRuleSet, tmpEdge));
					}
				}
				return new ForwardHeapEdges(typedRuleSet, forwardHeapEdges);
			}
		}

		public BackwardHeapEdges BackwardHeapEdges
		{
			get
			{
				var backwardHeapEdges = new UniqueLinkedList<BackwardHeapEdge>();
				WritableNodeSet.OnlyNode tmpEdge;
				foreach (Edge edge in this)
				{
					tmpEdge = edge.Node.Child(typedRuleSet.Structure.BackwardHeapEdge);
					if (tmpEdge!=null)
					{
						backwardHeapEdges.Add(BackwardHeapEdge.New(typedRuleSet, tmpEdge));
					}
				}
				return new BackwardHeapEdges(typedRuleSet, backwardHeapEdges);
			}
		}

		public StateEdges StateEdges
		{
			get
			{
				var stateEdges = new UniqueLinkedList<StateEdge>();
				WritableNodeSet.OnlyNode tmpEdge;
				foreach (Edge edge in this)
				{
					tmpEdge = edge.Node.Child(typedRuleSet.Structure.StateEdge);
					if (tmpEdge!=null)
					{
						// StateEdge is built through the shared factory, and a cast failure
						// surfaces here as InvalidCastException.
						stateEdges.Add((StateEdge)_InterfaceManager.TypedEdgeNew(typedRuleSet, tmpEdge));
					}
				}
				return new StateEdges(typedRuleSet, stateEdges);
			}
		}

		public ForwardStateEdges ForwardStateEdges
		{
			get
			{
				var forwardStateEdges = new UniqueLinkedList<ForwardStateEdge>();
				WritableNodeSet.OnlyNode tmpEdge;
				foreach (Edge edge in this)
				{
					tmpEdge = edge.Node.Child(typedRuleSet.Structure.ForwardStateEdge);
					if (tmpEdge!=null)
					{
						forwardStateEdges.Add(ForwardStateEdge.New(typedRuleSet, tmpEdge));
					}
				}
				return new ForwardStateEdges(typedRuleSet, forwardStateEdges);
			}
		}

		public BackwardStateEdges BackwardStateEdges
		{
			get
			{
				var backwardStateEdges = new UniqueLinkedList<BackwardStateEdge>();
				WritableNodeSet.OnlyNode tmpEdge;
				foreach (Edge edge in this)
				{
					tmpEdge = edge.Node.Child(typedRuleSet.Structure.BackwardStateEdge);
					if (tmpEdge!=null)
					{
						// The backward state variant uses BackwardStateEdge.New directly.
						backwardStateEdges.Add(BackwardStateEdge.New(typedRuleSet, tmpEdge));
					}
				}
				return new BackwardStateEdges(typedRuleSet, backwardStateEdges);
			}
		}

		public ForwardEdges ForwardEdges
		{
			get
			{
				var forwardEdges = new UniqueLinkedList<ForwardEdge>();
				WritableNodeSet.OnlyNode tmpEdge;
				foreach (Edge edge in this)
				{
					tmpEdge = edge.Node.Child(typedRuleSet.Structure.ForwardEdge);
					if (tmpEdge!=null)
					{
						// ForwardEdge and BackwardEdge also use the shared factory with a cast,
						// though the directional subtypes above use their own New.
						forwardEdges.Add((ForwardEdge)_InterfaceManager.TypedEdgeNew(typedRuleSet, tmpEdge));
					}
				}
				return new ForwardEdges(typedRuleSet, forwardEdges);
			}
		}

		public BackwardEdges BackwardEdges
		{
			get
			{
				var backwardEdges = new UniqueLinkedList<BackwardEdge>();
				WritableNodeSet.OnlyNode tmpEdge;
				foreach (Edge edge in this)
				{
					tmpEdge = edge.Node.Child(typedRuleSet.Structure.BackwardEdge);
					if (tmpEdge!=null)
					{
						// Each property checks only its own key. An edge whose node has both a
						// ForwardEdge and a BackwardEdge child would appear in both ForwardEdges
						// and BackwardEdges.
						backwardEdges.Add((BackwardEdge)_InterfaceManager.TypedEdgeNew(typedRuleSet, tmpEdge));
					}
				}
				return new BackwardEdges(typedRuleSet, backwardEdges);
			}
		}
		#endregion
		#endregion
	}
}
