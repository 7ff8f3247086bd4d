/*
 * Gives a list of GuiVertex objects a column-wise view. Getters take one member from each vertex
 * in enumeration order and put it into a List or into a typed list that shares the same
 * typedRuleSet. Each Set...AcrossList method assigns one value to every vertex inside one
 * TypedRuleSetBuffer, and calls Send once after the loop. SortByPath orders the list by Path, and
 * the GuiWayBuilders getter follows each vertex's node to an optional GuiWayBuilder child.
 */
#define PROFILER
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class GuiVertices : __TypedRuleSetObjectList<GuiVertex>
  {
    internal GuiVertices(TypedRuleSet typedRuleSet, UniqueLinkedList<GuiVertex> enumerator) : base(typedRuleSet, enumerator) { }
    internal GuiVertices(TypedRuleSet typedRuleSet, List<GuiVertex> enumerator) : base(typedRuleSet, enumerator) { }

    public Kinds Kinds
    {
      get
      {
        UniqueLinkedList<Kind> typedRuleSetObjects = new UniqueLinkedList<Kind>();
        foreach (GuiVertex guiVertex in this)
        {
          typedRuleSetObjects.Add(guiVertex.Kind);
        }
        return new Kinds(typedRuleSet, typedRuleSetObjects);
      }
    }

    public List<string> Paths
    {
      get
      {
        List<string> paths = new List<string>();
        foreach (GuiVertex guiVertex in this)
        {
          paths.Add(guiVertex.Path);
        }
        return paths;
      }
    }

    public GuiVertices SortByPath()
    {
      // string.Compare with two arguments compares by culture and puts a null Path before any
      // non-null one. The cast throws InvalidCastException if Sort returns anything other than a
      // GuiVertices.
      return (GuiVertices)Sort((GuiVertex guiVarex1, GuiVertex guiVertex2) => string.Compare(guiVarex1.Path, guiVertex2.Path));
    }

    public List<bool> FollowNextReferenceEdgeses
    {
      get
      {
        List<bool> followNextReferenceEdgeses = new List<bool>();
        foreach (GuiVertex guiVertex in this)
        {
          followNextReferenceEdgeses.Add(guiVertex.FollowNextReferenceEdges);
        }
        return followNextReferenceEdgeses;
      }
    }

    public void SetFollowNextReferenceEdgesAcrossList(bool value)
    {
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (GuiVertex guiVertex in this)
        {
          guiVertex.FollowNextReferenceEdges = value;
        }
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// The entries are nullable, so a null here is the vertex's own value, not a missing vertex.
    /// The list always has exactly one entry per vertex.
    /// </summary>
    public List<bool?> VertexIsReadonlies
    {
      get
      {
        List<bool?> vertexIsReadonlies = new List<bool?>();
        foreach (GuiVertex guiVertex in this)
        {
          vertexIsReadonlies.Add(guiVertex.VertexIsReadonly);
        }
        return vertexIsReadonlies;
      }
    }

    /// <summary>
    /// Passing null is allowed and writes null to every vertex. As in the other setters, all
    /// assignments happen before the single Send.
    /// </summary>
    public void SetVertexIsReadonlyAcrossList(bool? value)
    {
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (GuiVertex guiVertex in this)
        {
          guiVertex.VertexIsReadonly = value;
        }
        typedRuleSetBuffer.Send();
      }
    }

    public List<bool> UseLabelInTreeViews
    {
      get
      {
        List<bool> useLabelInTreeViews = new List<bool>();
        foreach (GuiVertex guiVertex in this)
        {
          useLabelInTreeViews.Add(guiVertex.UseLabelInTreeView);
        }
        return useLabelInTreeViews;
      }
    }

    public void SetUseLabelInTreeViewAcrossList(bool value)
    {
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (GuiVertex guiVertex in this)
        {
          guiVertex.UseLabelInTreeView = value;
        }
        typedRuleSetBuffer.Send();
      }
    }

    public List<bool> UseIconInTreeViews
    {
      get
      {
        List<bool> useIconInTreeViews = new List<bool>();
        foreach (GuiVertex guiVertex in this)
        {
          useIconInTreeViews.Add(guiVertex.UseIconInTreeView);
        }
        return useIconInTreeViews;
      }
    }

    public void SetUseIconInTreeViewAcrossList(bool value)
    {
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (GuiVertex guiVertex in this)
        {
          guiVertex.UseIconInTreeView = value;
        }
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// This getter makes no null check, unlike the GuiWayBuilders getter, so whatever
    /// ReferencedWayVertex returns for each vertex is added as it is.
    /// </summary>
    public WayVertices ReferencedWayVertices
    {
      get
      {
        UniqueLinkedList<WayVertex> wayVertices = new UniqueLinkedList<WayVertex>();
        WayVertex wayVertex;
        foreach (GuiVertex guiVertex in this)
        {
          wayVertex = guiVertex.ReferencedWayVertex;
          wayVertices.Add(wayVertex);
        }
        return new WayVertices(typedRuleSet, wayVertices);
      }
    }

    public GuiWayBuilders GuiWayBuilders
    {
      get
      {
        UniqueLinkedList<GuiWayBuilder> GuiWayBuilders = new UniqueLinkedList<GuiWayBuilder>();
        OnlyNode onlyGuiWayBuilder;
        foreach (GuiVertex guiVertex in this)
        {
          // The child is looked up on the vertex's underlying node, using the GuiWayBuilder entry
          // of the rule set's Structure.
          onlyGuiWayBuilder = guiVertex.Node.Child(typedRuleSet.Structure.GuiWayBuilder);
          // Vertices whose node has no such child are skipped. The result can therefore hold fewer
          // items than this list, and it is empty when no vertex has one.
          if ((Node)onlyGuiWayBuilder != (Node)null)
          {
            // Each child node that is found is wrapped through GuiWayBuilder.New with the same
            // typedRuleSet before it is collected.
            GuiWayBuilders.Add(GuiWayBuilder.New(typedRuleSet, onlyGuiWayBuilder));
          }
        }
        return new GuiWayBuilders(typedRuleSet, GuiWayBuilders);
      }
    }
  }
}
