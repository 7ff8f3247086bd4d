/*
 * Gives list-level access to a group of LinkVertex objects of one TypedRuleSet. Getters gather
 * Kind, Path, the read-only flag and the tree-view flags from each vertex in enumeration order.
 * Setters write one value to every vertex within a TypedRuleSetBuffer and call Send after the
 * loop. GuiWayBuilders reads a child of each vertex's node rather than a property.
 */
using System.Collections.Generic;

using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;

using Norrizo.Tools.Common;


namespace Norrizo.Ralvivia.TypedRuleSet {
public class LinkVertices : __TypedRuleSetObjectList<LinkVertex> {
    internal LinkVertices(TypedRuleSet typedRuleSet, UniqueLinkedList<LinkVertex> enumerator) : base(typedRuleSet, enumerator) {}
    internal LinkVertices(TypedRuleSet typedRuleSet, List<LinkVertex> enumerator) : base(typedRuleSet, enumerator) {}

    public Kinds Kinds {
        get {
            var list = new UniqueLinkedList<Kind>();
            foreach (var element in this) {
                // Each vertex's Kind goes into a UniqueLinkedList, which is wrapped as Kinds on
                // the same rule set.
                list.Add(element.Kind);
            }
            return new Kinds(typedRuleSet, list);
        }
    }

    public List<string> Paths {
        get {
            var list = new List<string>();
            foreach (var element in this) {
                list.Add(element.Path);
            }
            return list;
        }
    }

    public LinkVertices SortByPath() {
        // A null Path sorts before any text: "b", null, "a" sort as null, "a", "b".
        return (LinkVertices) Sort((linkVertex1, linkVertex2) =>
                   string.Compare(linkVertex1.Path, linkVertex2.Path)
               );
    }

    public List<bool?> VertexIsReadonlies {
        get {
            var list = new List<bool?>();
            foreach (var element in this) {
                // The flag is nullable, and a null entry is kept as null, so the list has one slot
                // per vertex.
                list.Add(element.VertexIsReadonly);
            }
            return list;
        }
    }

    public void SetVertexIsReadonlyAcrossList(bool? value) {
        // null is a valid argument and writes null to every vertex.
        using (var buffer = new TypedRuleSetBuffer(typedRuleSet)) {
            foreach (var element in this) {
                element.VertexIsReadonly = value;
            }
            buffer.Send();
        }
    }

    public List<bool> UseLabelInTreeViews {
        get {
            var list = new List<bool>();
            foreach (var element in this) {
                list.Add(element.UseLabelInTreeView);
            }
            return list;
        }
    }

    public void SetUseLabelInTreeViewAcrossList(bool value) {
        using (var buffer = new TypedRuleSetBuffer(typedRuleSet)) {
            foreach (var element in this) {
                element.UseLabelInTreeView = value;
            }
            buffer.Send();
        }
    }

    public List<bool> UseIconInTreeViews {
        get {
            var list = new List<bool>();
            foreach (var element in this) {
                list.Add(element.UseIconInTreeView);
            }
            return list;
        }
    }

    public void SetUseIconInTreeViewAcrossList(bool value) {
        using (var buffer = new TypedRuleSetBuffer(typedRuleSet)) {
            foreach (var element in this) {
                element.UseIconInTreeView = value;
            }
            buffer.Send();
        }
    }

    public GuiWayBuilders GuiWayBuilders {
        get {
            var list = new UniqueLinkedList<GuiWayBuilder>();
            OnlyNode onlyNode;
            foreach (var element in this) {
                // Child returns null for a vertex without a node under Structure.GuiWayBuilder,
                // and such vertices add nothing. Each OnlyNode found is wrapped through
                // GuiWayBuilder.New, so the result can be shorter than this list.
                onlyNode = element.Node.Child(typedRuleSet.Structure.GuiWayBuilder);
                if (onlyNode != null) list.Add(GuiWayBuilder.New(typedRuleSet, onlyNode));
            }
            return new GuiWayBuilders(typedRuleSet, list);
        }
    }
}
}
