/*
 * Gives list-level access to a group of InheritanceLayer objects of one TypedRuleSet. It gathers
 * per-layer values into Lists or typed collections on the same rule set and sorts by Code through
 * the inherited Sort. Two getters read the layer's underlying node instead of a property:
 * DsetaClasses takes at most one child per layer, while ApplyingOfInheritances takes every link
 * child of each layer.
 */
using System.Collections.Generic;

using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;

using Norrizo.Tools.Common;


namespace Norrizo.Ralvivia.TypedRuleSet {
public class InheritanceLayers : __TypedRuleSetObjectList<InheritanceLayer> {
    internal InheritanceLayers(TypedRuleSet typedRuleSet, UniqueLinkedList<InheritanceLayer> enumerator) : base(typedRuleSet, enumerator) {}
    internal InheritanceLayers(TypedRuleSet typedRuleSet, List<InheritanceLayer> enumerator) : base(typedRuleSet, enumerator) {}

    public Configs Configs {
        get {
            var list = new UniqueLinkedList<Config>();
            foreach (var element in this) {
                list.Add(element.Config);
            }
            return new Configs(typedRuleSet, list);
        }
    }

    public List<string> Codes {
        get {
            var list = new List<string>();
            foreach (var element in this) {
                list.Add(element.Code);
            }
            return list;
        }
    }

    public InheritanceLayers SortByCode() {
        // A null Code sorts before any text: codes "b", null, "a" come out as null, "a", "b".
        return (InheritanceLayers) Sort((inheritanceLayer1, inheritanceLayer2) =>
                   string.Compare(inheritanceLayer1.Code, inheritanceLayer2.Code)
               );
    }

    /// <summary>
    /// Each layer that has a parent contributes its ParentInheritanceLayer, so the result is the set of layers one
    /// step up, usable with the same reads and sorts.
    /// </summary>
    public InheritanceLayers ParentInheritanceLayers {
        get {
            var list = new UniqueLinkedList<InheritanceLayer>();
            InheritanceLayer parentInheritanceLayer;
            foreach (var element in this) {
                parentInheritanceLayer = element.ParentInheritanceLayer;
                // A root layer adds nothing, so three layers of which one has no parent give at
                // most two entries.
                if (parentInheritanceLayer != null) list.Add(parentInheritanceLayer);
            }
            return new InheritanceLayers(typedRuleSet, list);
        }
    }

    public DsetaClasses DsetaClasses {
        get {
            var list = new UniqueLinkedList<DsetaClass>();
            HeapNode heapNode;
            foreach (var element in this) {
                // Child looks up the one child under Structure.DsetaClass. Layers without it get
                // null and are skipped, and each HeapNode found is wrapped through DsetaClass.New.
                heapNode = element.Node.Child(typedRuleSet.Structure.DsetaClass);
                if (heapNode != null) list.Add(DsetaClass.New(typedRuleSet, heapNode));
            }
            return new DsetaClasses(typedRuleSet, list);
        }
    }

    public ApplyingOfInheritances ApplyingOfInheritances {
        get {
            var list = new UniqueLinkedList<ApplyingOfInheritance>();
            LinkNode linkNode;
            foreach (var element in this) {
                foreach (Node node
                         in element.Node.Children(typedRuleSet.Structure
                                                              .ApplyingOfInheritance__InheritanceLayer)) {
                    // One layer can add several entries here. The explicit cast requires each
                    // child under Structure.ApplyingOfInheritance__InheritanceLayer to be a
                    // LinkNode and throws InvalidCastException otherwise.
                    linkNode = (LinkNode) node;
                    list.Add(ApplyingOfInheritance.New(typedRuleSet, linkNode));
                }
            }
            return new ApplyingOfInheritances(typedRuleSet, list);
        }
    }
}
}
