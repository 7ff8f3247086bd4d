using System.Collections.Generic;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
   /// <summary>
   /// Typed list of Vertex items tied to one TypedRuleSet. Every getter below walks the items in
   /// list order and builds a fresh result on each read. Repeated reads therefore cost a full pass
   /// each, and changing a returned list never reaches the vertices.
   /// </summary>
   public class Vertices : __TypedRuleSetObjectList<Vertex>
   {
      /// <summary>
      /// Both overloads hand the same rule set to the base, which keeps it for the buffers and
      /// wrapped results below. Being internal, these lists are only created inside this assembly.
      /// </summary>
      internal Vertices(TypedRuleSet typedRuleSet, UniqueLinkedList<Vertex> enumerator)
      : base(typedRuleSet, enumerator)
      {
      }
      internal Vertices(TypedRuleSet typedRuleSet, List<Vertex> enumerator)
      : base(typedRuleSet, enumerator)
      {
      }
      #region Kind
      /// <summary>
      /// Gets all <see cref="Kind"/> associated 
      /// to all <see cref="Vertex"/>es in this list.
      /// Since the same <see cref="Kind"/> can be found in the list
      /// more than once, no duplicated are contained in the returned
      /// <see cref="Kinds"/>.
      /// </summary>
      public Kinds Kinds
      {
         get
         {
            // The kinds are wrapped in a Kinds bound to the same rule set, so its own getters and
            // setters work on the result. An empty list gives an empty Kinds.
            UniqueLinkedList<Kind> kindList = new UniqueLinkedList<Kind>();
            foreach (Vertex vertex in this)
               kindList.Add(vertex.Kind);
            return new Kinds(typedRuleSet, kindList); 
         }
      }
      #endregion

      #region Path
      /// <summary>
      /// Gets all <see cref="Vertex.Path"/>es associated 
      /// to all <see cref="Vertex"/>es in this list.
      /// </summary>
      public List<string> Paths
      {
         get
         {
            // One entry per vertex in list order, with repeats kept and a null Path added as null,
            // so index i matches the i-th vertex.
            List<string> list = new List<string>();
            foreach (Vertex vertex  in this)
               list.Add(vertex.Path);
            return list;
         }
      }
      #region SortByPath
            /// <summary>
      /// A delegate that represents the method that compares two <see cref="Vertex">Vertices</see>'
      /// <see cref="Vertex.Path">Path</see>es, used by <see cref="SortByPath"/>.
      /// </summary>
      /// <param name="vertex1">The first <see cref="Vertex"/>.</param>
      /// <param name="vertex2">The second <see cref="Vertex"/>.</param>
      /// <returns>
      /// Less than zero (actually -1) if 
      /// <paramref name="vertex1"/>' 
      /// <see cref="Vertex.Path"/> is less than
      /// <paramref name="vertex2"/>' 
      /// <see cref="Vertex.Path"/>,
      /// zero if they are equal 
      /// and greater than zero (actually 1) 
      /// if <paramref name="vertex1"/>' 
      /// <see cref="Vertex.Path"/> is greater than
      /// <paramref name="vertex2"/>' 
      /// <see cref="Vertex.Path"/>.
      /// </returns>
      /// <seealso cref="SortByPath"/>
      private static System.Comparison<Vertex> SortByPathComparerMethod = delegate(Vertex vertex1, Vertex vertex2)
         {
            // Two-argument string.Compare uses the current culture, so the order can change with
            // the thread culture. A null Path sorts before any string, and two nulls compare
            // equal.
            return string.Compare(
               vertex1.Path, vertex2.Path
               );
         };

      /// <summary>
      /// Sorts the <see cref="Vertex"/>es in this list
      /// by the value that is yielded by its 
      /// <see cref="Vertex.Path">Path</see> property.
      /// </summary>
      /// <returns>
      /// The sorted <see cref="Vertices"/>.
      /// </returns>
      public Vertices SortByPath()
      {
         // The cast holds only if the base Sort returns an instance of this class; otherwise it
         // throws InvalidCastException.
         return (Vertices)Sort(SortByPathComparerMethod);   
      }
      #endregion
      #endregion

      #region VertexIsReadonly
      /// <summary>
      /// Gets all <see cref="Vertex.VertexIsReadonly"/>s associated 
      /// to all <see cref="Vertex"/>es in this list.
      /// </summary>
      public List<bool?> VertexIsReadonlies
      {
         get
         {
            // Nullable entries keep a null flag as null rather than turning it into false.
            List<bool?> list = new List<bool?>();
            foreach (Vertex vertex  in this)
               list.Add(vertex.VertexIsReadonly);
            return list;
         }
      }
      #region SetVertexIsReadonlyAcrossList
      /// <summary>
      /// Sets the <see cref="Vertex.VertexIsReadonly"/> of 
      /// all <see cref="Vertex">Vertices</see> in this list.
      /// </summary>
      /// <param name="value">
      /// The <see cref="Vertex.VertexIsReadonly"/> to be set.</param>
      public void SetVertexIsReadonlyAcrossList(bool? value)
      {
         // All writes happen inside one buffer and go out with a single Send. If a setter throws,
         // Send is skipped and the using block still disposes the buffer. On an empty list, Send
         // still runs with nothing written.
         using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
         {
            foreach (Vertex vertex in this)
               vertex.VertexIsReadonly = value;
            buffer.Send();
         }
      }
      #endregion
      #endregion

      #region UseLabelInTreeView
      /// <summary>
      /// Gets all <see cref="Vertex.UseLabelInTreeView"/>s associated 
      /// to all <see cref="Vertex"/>es in this list.
      /// </summary>
      public List<bool> UseLabelInTreeViews
      {
         get
         {
            List<bool> list = new List<bool>();
            foreach (Vertex vertex  in this)
               list.Add(vertex.UseLabelInTreeView);
            return list;
         }
      }
      #region SetUseLabelInTreeViewAcrossList
      /// <summary>
      /// Sets the <see cref="Vertex.UseLabelInTreeView"/> of 
      /// all <see cref="Vertex">Vertices</see> in this list.
      /// </summary>
      /// <param name="value">
      /// The <see cref="Vertex.UseLabelInTreeView"/> to be set.</param>
      public void SetUseLabelInTreeViewAcrossList(bool value)
      {
         // As with the other setters, Send comes after the loop, so a partial failure is never
         // sent.
         using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
         {
            foreach (Vertex vertex in this)
               vertex.UseLabelInTreeView = value;
            buffer.Send();
         }
      }
      #endregion
      #endregion

      #region UseIconInTreeView
      /// <summary>
      /// Gets all <see cref="Vertex.UseIconInTreeView"/>s associated 
      /// to all <see cref="Vertex"/>es in this list.
      /// </summary>
      public List<bool> UseIconInTreeViews
      {
         get
         {
            List<bool> list = new List<bool>();
            foreach (Vertex vertex  in this)
               list.Add(vertex.UseIconInTreeView);
            return list;
         }
      }
      #region SetUseIconInTreeViewAcrossList
      /// <summary>
      /// Sets the <see cref="Vertex.UseIconInTreeView"/> of 
      /// all <see cref="Vertex">Vertices</see> in this list.
      /// </summary>
      /// <param name="value">
      /// The <see cref="Vertex.UseIconInTreeView"/> to be set.</param>
      public void SetUseIconInTreeViewAcrossList(bool value)
      {
         using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
         {
            foreach (Vertex vertex in this)
               vertex.UseIconInTreeView = value;
            buffer.Send();
         }
      }
      #endregion
      #endregion

      #region GuiWayBuilder
      /// <summary>
      /// Gets all <see cref="GuiWayBuilder"/> associated 
      /// to all <see cref="Vertex"/>es in this list.
      /// Since the same <see cref="GuiWayBuilder"/> can be found in the list
      /// more than once, no duplicated are contained in the returned
      /// <see cref="GuiWayBuilders"/>.
      /// </summary>
      public GuiWayBuilders GuiWayBuilders
      {
         get
         {
            UniqueLinkedList<GuiWayBuilder> guiWayBuilderList = new UniqueLinkedList<GuiWayBuilder>();
            foreach (Vertex vertex in this)
            {
               // Child yields null for a vertex with no GuiWayBuilder child. Such vertices are
               // skipped, so the result can hold fewer entries than this list.
               WritableNodeSet.OnlyNode onlyNode = vertex.Node.Child(typedRuleSet.Structure.GuiWayBuilder);
               if (onlyNode != null)
               guiWayBuilderList.Add(GuiWayBuilder.New(
                  typedRuleSet, 
                  onlyNode
                  ));
            }
            return new GuiWayBuilders(typedRuleSet, guiWayBuilderList);
         }
      }
      #endregion

      #region NextEdge
      /// <summary>
      /// Gets all <see cref="Edge.NextVertex"/>s associated 
      /// to all <see cref="Vertex"/>es in this list.
      /// </summary>
      public Edges NextEdges
      {
         get
         {
            UniqueLinkedList<Edge> edges = new UniqueLinkedList<Edge>();
            // The pairing is crossed on purpose: next edges are read from the Edge__PreviousVertex
            // links under each vertex. Swapping the structure member here and in PreviousEdges
            // would reverse both properties.
            foreach (Vertex vertex in this)
               foreach (WritableNodeSet.LinkNode linkNode in 
                  vertex.Node.Children(
                     typedRuleSet.Structure.Edge__PreviousVertex
                     )
                  )
               edges.Add(Edge.New(typedRuleSet, linkNode));
            return new Edges(typedRuleSet, edges);
         }
      }
      #endregion

      #region PreviousEdge
      /// <summary>
      /// Gets all <see cref="Edge.PreviousVertex"/>s associated 
      /// to all <see cref="Vertex"/>es in this list.
      /// </summary>
      public Edges PreviousEdges
      {
         get
         {
            UniqueLinkedList<Edge> edges = new UniqueLinkedList<Edge>();
            // Previous edges come from the Edge__NextVertex links, the mirror of NextEdges. Keep
            // the two in step.
            foreach (Vertex vertex in this)
               foreach (WritableNodeSet.LinkNode linkNode in 
                  vertex.Node.Children(
                     typedRuleSet.Structure.Edge__NextVertex
                     )
                  )
               edges.Add(Edge.New(typedRuleSet, linkNode));
            return new Edges(typedRuleSet, edges);
         }
      }
      #endregion
   }
}
