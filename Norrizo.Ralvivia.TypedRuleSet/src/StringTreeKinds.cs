/*
 * Wraps a list of StringTreeKind items and exposes bulk operations over it, each built by walking
 * the items in enumeration order. Getters project one field per item into a plain List, or gather
 * related objects into a UniqueLinkedList wrapped in a typed collection bound to the same
 * typedRuleSet. Setters assign one value to every item inside a single TypedRuleSetBuffer that is
 * sent after the loop. Sort methods pass a string comparer to the inherited Sort and cast its
 * result back to StringTreeKinds. Child lookups go through stringTreeKind.Node, using node types
 * taken from typedRuleSet.Structure.
 */
using System;
using System.Collections.Generic;

using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
/// <summary>
/// A typed list of StringTreeKind items; the typedRuleSet it holds is passed on to every collection
/// and wrapper it builds, so results stay tied to the same rule set.
/// </summary>
public class StringTreeKinds: __TypedRuleSetObjectList<StringTreeKind>
{
    /// <summary>
    /// Both constructors pass the rule set and the backing sequence to the base class unchanged;
    /// this one accepts a UniqueLinkedList.
    /// </summary>
    internal StringTreeKinds(TypedRuleSet typedRuleSet, UniqueLinkedList<StringTreeKind> enumerator) : base(typedRuleSet, enumerator) { }
    /// <summary>
    /// Same as the other constructor but takes a List, so callers can build the collection from
    /// either container type.
    /// </summary>
    internal StringTreeKinds(TypedRuleSet typedRuleSet, List<StringTreeKind> enumerator) : base(typedRuleSet, enumerator) { }


    /// <summary>
    /// Gathers each item's Config into a UniqueLinkedList and wraps it in Configs; an empty
    /// collection yields an empty Configs bound to the same rule set.
    /// </summary>
    public Configs Configs {
        get {
            UniqueLinkedList<Config> configs = new UniqueLinkedList<Config>();

                foreach(StringTreeKind stringTreeKind in this) {
                    configs.Add(stringTreeKind.Config);
                }

            // A new Configs object is built on every read, so changes to the items after this call
            // are not reflected in a result already returned.
            return new Configs(typedRuleSet, configs);
        }
    }



    /// <summary>
    /// Returns one Code per item, in enumeration order, so index i matches the i-th item; null or
    /// repeated codes are kept as they are.
    /// </summary>
    public List<String> Codes {
        get {
            List<String> codes = new List<String>();

            foreach(StringTreeKind stringTreeKind in this) {
                codes.Add(stringTreeKind.Code);
            }
            
            return codes;
        }
    }

    /// <summary>
    /// Reorders by Code using string.Compare, which is culture-sensitive and ranks a null Code
    /// before any string; for codes "b" and "a", Compare returns a positive number, so "a" comes
    /// first.
    /// </summary>
    public StringTreeKinds SortByCode() {
        // The cast assumes the inherited Sort returns a StringTreeKinds instance; any other
        // runtime type makes this line throw InvalidCastException.
        return (StringTreeKinds) Sort(delegate(StringTreeKind stringTreeKind1, StringTreeKind stringTreeKind2) {
            return string.Compare(stringTreeKind1.Code, stringTreeKind2.Code);
        });
    }

        


    /// <summary>
    /// One Boolean per item, in the same order as the items, so the list can be zipped with Codes
    /// or Names by index.
    /// </summary>
    public List<Boolean> AreTypedConstantsGenerateds {
        get {
            List<Boolean> areTypedConstantsGenerateds = new List<Boolean>();

            foreach(StringTreeKind stringTreeKind in this) {
                areTypedConstantsGenerateds.Add(stringTreeKind.AreTypedConstantsGenerated);
            }
            
            return areTypedConstantsGenerateds;
        }
    }



    /// <summary>
    /// Sets AreTypedConstantsGenerated on every item to the same value; on an empty collection the
    /// buffer is still opened and sent with no assignments made.
    /// </summary>
    public void SetAreTypedConstantsGeneratedAcrossList(Boolean value) {
        // Every per-item assignment happens while this one buffer is open, and the using block
        // disposes it even if a setter throws.
        using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
            foreach(StringTreeKind stringTreeKind in this) {
                stringTreeKind.AreTypedConstantsGenerated = value;
            }
            // Send runs only after the loop finishes; if an assignment throws, Send is skipped,
            // though disposal still happens.
            typedRuleSetBuffer.Send();
        }
    }

    /// <summary>
    /// Returns the Name of each item in enumeration order; the list length always equals the item
    /// count.
    /// </summary>
    public List<String> Names {
        get {
            List<String> names = new List<String>();

            foreach(StringTreeKind stringTreeKind in this) {
                names.Add(stringTreeKind.Name);
            }
            
            return names;
        }
    }

    /// <summary>
    /// Gives every item the same Name inside one buffer; the pattern matches the other AcrossList
    /// setters, differing only in which property is assigned.
    /// </summary>
    public void SetNameAcrossList(String value) {
        using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
            foreach(StringTreeKind stringTreeKind in this) {
                stringTreeKind.Name = value;
            }
            typedRuleSetBuffer.Send();
        }
    }

    /// <summary>
    /// Orders by Name with string.Compare; items with equal names are compared as 0, and their
    /// relative order depends on the inherited Sort.
    /// </summary>
    public StringTreeKinds SortByName() {
        return (StringTreeKinds) Sort(delegate(StringTreeKind stringTreeKind1, StringTreeKind stringTreeKind2) {
            return string.Compare(stringTreeKind1.Name, stringTreeKind2.Name);
        });
    }

    /// <summary>
    /// Projects NodeNameFormula from each item into a new List without filtering nulls or
    /// duplicates.
    /// </summary>
    public List<String> NodeNameFormulas {
        get {
            List<String> nodeNameFormulas = new List<String>();

            foreach(StringTreeKind stringTreeKind in this) {
                nodeNameFormulas.Add(stringTreeKind.NodeNameFormula);
            }
            
            return nodeNameFormulas;
        }
    }

    /// <summary>
    /// Assigns one NodeNameFormula to all items, then sends the buffer once after the loop.
    /// </summary>
    public void SetNodeNameFormulaAcrossList(String value) {
        using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
            foreach(StringTreeKind stringTreeKind in this) {
                stringTreeKind.NodeNameFormula = value;
            }
            typedRuleSetBuffer.Send();
        }
    }

    /// <summary>
    /// Sorts by NodeNameFormula text, not by any evaluated result; the comparison is plain
    /// string.Compare.
    /// </summary>
    public StringTreeKinds SortByNodeNameFormula() {
        return (StringTreeKinds) Sort(delegate(StringTreeKind stringTreeKind1, StringTreeKind stringTreeKind2) {
            return string.Compare(stringTreeKind1.NodeNameFormula, stringTreeKind2.NodeNameFormula);
        });
    }

    /// <summary>
    /// Returns each item's Header, index-aligned with the items.
    /// </summary>
    public List<String> Headers {
        get {
            List<String> headers = new List<String>();

            foreach(StringTreeKind stringTreeKind in this) {
                headers.Add(stringTreeKind.Header);
            }
            
            return headers;
        }
    }

    /// <summary>
    /// Writes the same Header to every item under a single buffer that is sent once.
    /// </summary>
    public void SetHeaderAcrossList(String value) {
        using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
            foreach(StringTreeKind stringTreeKind in this) {
                stringTreeKind.Header = value;
            }
            typedRuleSetBuffer.Send();
        }
    }

    /// <summary>
    /// Orders by Header using string.Compare; a null Header sorts ahead of non-null ones.
    /// </summary>
    public StringTreeKinds SortByHeader() {
        return (StringTreeKinds) Sort(delegate(StringTreeKind stringTreeKind1, StringTreeKind stringTreeKind2) {
            return string.Compare(stringTreeKind1.Header, stringTreeKind2.Header);
        });
    }

    /// <summary>
    /// Collects each item's Description, in item order.
    /// </summary>
    public List<String> Descriptions {
        get {
            List<String> descriptions = new List<String>();

            foreach(StringTreeKind stringTreeKind in this) {
                descriptions.Add(stringTreeKind.Description);
            }
            
            return descriptions;
        }
    }

    /// <summary>
    /// Sets every item's Description to value inside one buffer, sending it after all items are
    /// updated.
    /// </summary>
    public void SetDescriptionAcrossList(String value) {
        using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
            foreach(StringTreeKind stringTreeKind in this) {
                stringTreeKind.Description = value;
            }
            typedRuleSetBuffer.Send();
        }
    }

    /// <summary>
    /// Sorts by Description via string.Compare and casts the inherited result back to
    /// StringTreeKinds.
    /// </summary>
    public StringTreeKinds SortByDescription() {
        return (StringTreeKinds) Sort(delegate(StringTreeKind stringTreeKind1, StringTreeKind stringTreeKind2) {
            return string.Compare(stringTreeKind1.Description, stringTreeKind2.Description);
        });
    }

    /// <summary>
    /// Returns the NodeLabelFormula of each item, one entry per item.
    /// </summary>
    public List<String> NodeLabelFormulas {
        get {
            List<String> nodeLabelFormulas = new List<String>();

            foreach(StringTreeKind stringTreeKind in this) {
                nodeLabelFormulas.Add(stringTreeKind.NodeLabelFormula);
            }
            
            return nodeLabelFormulas;
        }
    }

    /// <summary>
    /// Assigns one NodeLabelFormula to all items within a single buffer.
    /// </summary>
    public void SetNodeLabelFormulaAcrossList(String value) {
        using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
            foreach(StringTreeKind stringTreeKind in this) {
                stringTreeKind.NodeLabelFormula = value;
            }
            typedRuleSetBuffer.Send();
        }
    }

    /// <summary>
    /// Orders by NodeLabelFormula text using string.Compare.
    /// </summary>
    public StringTreeKinds SortByNodeLabelFormula() {
        return (StringTreeKinds) Sort(delegate(StringTreeKind stringTreeKind1, StringTreeKind stringTreeKind2) {
            return string.Compare(stringTreeKind1.NodeLabelFormula, stringTreeKind2.NodeLabelFormula);
        });
    }

    /// <summary>
    /// Collects NodeTooltip from each item in order.
    /// </summary>
    public List<String> NodeTooltips {
        get {
            List<String> nodeTooltips = new List<String>();

            foreach(StringTreeKind stringTreeKind in this) {
                nodeTooltips.Add(stringTreeKind.NodeTooltip);
            }
            
            return nodeTooltips;
        }
    }

    /// <summary>
    /// Sets NodeTooltip on all items, grouped under one buffer and sent after the loop.
    /// </summary>
    public void SetNodeTooltipAcrossList(String value) {
        using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
            foreach(StringTreeKind stringTreeKind in this) {
                stringTreeKind.NodeTooltip = value;
            }
            typedRuleSetBuffer.Send();
        }
    }

    /// <summary>
    /// Sorts by NodeTooltip with string.Compare.
    /// </summary>
    public StringTreeKinds SortByNodeTooltip() {
        return (StringTreeKinds) Sort(delegate(StringTreeKind stringTreeKind1, StringTreeKind stringTreeKind2) {
            return string.Compare(stringTreeKind1.NodeTooltip, stringTreeKind2.NodeTooltip);
        });
    }

    /// <summary>
    /// Returns each item's GroupingNodeCode, keeping repeats and nulls.
    /// </summary>
    public List<String> GroupingNodeCodes {
        get {
            List<String> groupingNodeCodes = new List<String>();

            foreach(StringTreeKind stringTreeKind in this) {
                groupingNodeCodes.Add(stringTreeKind.GroupingNodeCode);
            }
            
            return groupingNodeCodes;
        }
    }

    /// <summary>
    /// Writes one GroupingNodeCode to every item, then sends the buffer once.
    /// </summary>
    public void SetGroupingNodeCodeAcrossList(String value) {
        using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
            foreach(StringTreeKind stringTreeKind in this) {
                stringTreeKind.GroupingNodeCode = value;
            }
            typedRuleSetBuffer.Send();
        }
    }

    /// <summary>
    /// Orders by GroupingNodeCode using string.Compare.
    /// </summary>
    public StringTreeKinds SortByGroupingNodeCode() {
        return (StringTreeKinds) Sort(delegate(StringTreeKind stringTreeKind1, StringTreeKind stringTreeKind2) {
            return string.Compare(stringTreeKind1.GroupingNodeCode, stringTreeKind2.GroupingNodeCode);
        });
    }

    /// <summary>
    /// Collects GroupingNodeLabel from each item in order.
    /// </summary>
    public List<String> GroupingNodeLabels {
        get {
            List<String> groupingNodeLabels = new List<String>();

            foreach(StringTreeKind stringTreeKind in this) {
                groupingNodeLabels.Add(stringTreeKind.GroupingNodeLabel);
            }
            
            return groupingNodeLabels;
        }
    }

    /// <summary>
    /// Assigns the same GroupingNodeLabel to every item under one buffer.
    /// </summary>
    public void SetGroupingNodeLabelAcrossList(String value) {
        using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
            foreach(StringTreeKind stringTreeKind in this) {
                stringTreeKind.GroupingNodeLabel = value;
            }
            typedRuleSetBuffer.Send();
        }
    }

    /// <summary>
    /// Sorts by GroupingNodeLabel via string.Compare.
    /// </summary>
    public StringTreeKinds SortByGroupingNodeLabel() {
        return (StringTreeKinds) Sort(delegate(StringTreeKind stringTreeKind1, StringTreeKind stringTreeKind2) {
            return string.Compare(stringTreeKind1.GroupingNodeLabel, stringTreeKind2.GroupingNodeLabel);
        });
    }

    /// <summary>
    /// One IsReferenceData flag per item, aligned by index with the collection.
    /// </summary>
    public List<Boolean> IsReferenceDatas {
        get {
            List<Boolean> isReferenceDatas = new List<Boolean>();

            foreach(StringTreeKind stringTreeKind in this) {
                isReferenceDatas.Add(stringTreeKind.IsReferenceData);
            }
            
            return isReferenceDatas;
        }
    }

    /// <summary>
    /// Sets IsReferenceData on all items within one buffer; unlike the string properties, this one
    /// has no matching sort method.
    /// </summary>
    public void SetIsReferenceDataAcrossList(Boolean value) {
        using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
            foreach(StringTreeKind stringTreeKind in this) {
                stringTreeKind.IsReferenceData = value;
            }
            typedRuleSetBuffer.Send();
        }
    }

    /// <summary>
    /// Gathers each item's ParentKind into a UniqueLinkedList and wraps it in Kinds bound to the
    /// same rule set.
    /// </summary>
    public Kinds ParentKinds {
        get {
            UniqueLinkedList<Kind> parentKinds = new UniqueLinkedList<Kind>();

            Kind parentKind;
                foreach(StringTreeKind stringTreeKind in this) {
                    // The value is added as read, with no null check, unlike the event getters
                    // below that skip absent child nodes.
                    parentKind = stringTreeKind.ParentKind;
                    parentKinds.Add(parentKind);
                }

            return new Kinds(typedRuleSet, parentKinds);
        }
    }


    /// <summary>
    /// Collects each item's NodeIcon into an Icons collection, following the same read-and-add
    /// pattern as ParentKinds.
    /// </summary>
    public Icons NodeIcons {
        get {
            UniqueLinkedList<Icon> nodeIcons = new UniqueLinkedList<Icon>();

            Icon nodeIcon;
                foreach(StringTreeKind stringTreeKind in this) {
                    nodeIcon = stringTreeKind.NodeIcon;
                    nodeIcons.Add(nodeIcon);
                }

            return new Icons(typedRuleSet, nodeIcons);
        }
    }


    /// <summary>
    /// Gathers NodeLabelTextStyle from every item into a TextStyles collection.
    /// </summary>
    public TextStyles NodeLabelTextStyles {
        get {
            UniqueLinkedList<TextStyle> nodeLabelTextStyles = new UniqueLinkedList<TextStyle>();

            TextStyle nodeLabelTextStyle;
                foreach(StringTreeKind stringTreeKind in this) {
                    nodeLabelTextStyle = stringTreeKind.NodeLabelTextStyle;
                    nodeLabelTextStyles.Add(nodeLabelTextStyle);
                }

            return new TextStyles(typedRuleSet, nodeLabelTextStyles);
        }
    }


    /// <summary>
    /// Collects GroupingNodeIcon per item into a separate Icons collection from NodeIcons.
    /// </summary>
    public Icons GroupingNodeIcons {
        get {
            UniqueLinkedList<Icon> groupingNodeIcons = new UniqueLinkedList<Icon>();

            Icon groupingNodeIcon;
                foreach(StringTreeKind stringTreeKind in this) {
                    groupingNodeIcon = stringTreeKind.GroupingNodeIcon;
                    groupingNodeIcons.Add(groupingNodeIcon);
                }

            return new Icons(typedRuleSet, groupingNodeIcons);
        }
    }


    /// <summary>
    /// Gathers GroupingNodeLabelTextStyle per item into TextStyles.
    /// </summary>
    public TextStyles GroupingNodeLabelTextStyles {
        get {
            UniqueLinkedList<TextStyle> groupingNodeLabelTextStyles = new UniqueLinkedList<TextStyle>();

            TextStyle groupingNodeLabelTextStyle;
                foreach(StringTreeKind stringTreeKind in this) {
                    groupingNodeLabelTextStyle = stringTreeKind.GroupingNodeLabelTextStyle;
                    groupingNodeLabelTextStyles.Add(groupingNodeLabelTextStyle);
                }

            return new TextStyles(typedRuleSet, groupingNodeLabelTextStyles);
        }
    }


    /// <summary>
    /// Collects each item's StorageMode into a StorageModes collection tied to typedRuleSet.
    /// </summary>
    public StorageModes StorageModes {
        get {
            UniqueLinkedList<StorageMode> storageModes = new UniqueLinkedList<StorageMode>();

            StorageMode storageMode;
                foreach(StringTreeKind stringTreeKind in this) {
                    storageMode = stringTreeKind.StorageMode;
                    storageModes.Add(storageMode);
                }

            return new StorageModes(typedRuleSet, storageModes);
        }
    }


    /// <summary>
    /// Looks up at most one KeyUpdatingIncomingEvent child node per item and wraps each one found;
    /// items without that child contribute nothing, so the result can be shorter than the item
    /// list.
    /// </summary>
    public KeyUpdatingIncomingEvents KeyUpdatingIncomingEvents {
        get {
            UniqueLinkedList<KeyUpdatingIncomingEvent> keyUpdatingIncomingEvents = new UniqueLinkedList<KeyUpdatingIncomingEvent>();

            OnlyNode node;
                foreach(StringTreeKind stringTreeKind in this) {
                    // Child is called with the node type from typedRuleSet.Structure and may
                    // return null when the item has no such child.
                    node = stringTreeKind.Node.Child(typedRuleSet.Structure.KeyUpdatingIncomingEvent);
                    // The null check keeps absent children out of the list, so New is only called
                    // with an existing node.
                    if (node != null) {
                        keyUpdatingIncomingEvents.Add(KeyUpdatingIncomingEvent.New(typedRuleSet, node));
                    }
                }

            return new KeyUpdatingIncomingEvents(typedRuleSet, keyUpdatingIncomingEvents);
        }
    }

    /// <summary>
    /// Unlike the single-child event getters, this walks every TreeWayVertex child of each item, so
    /// one item can add several entries or none.
    /// </summary>
    public TreeWayVertices TreeWayVertices {
        get {
            UniqueLinkedList<TreeWayVertex> treeWayVertices = new UniqueLinkedList<TreeWayVertex>();

            TreeNode treeNode;
                foreach(StringTreeKind stringTreeKind in this) {
                    // Children yields Node values, and each is later treated as a TreeNode.
                    foreach (Node heapNode in stringTreeKind.Node.Children(typedRuleSet.Structure.TreeWayVertex)) {
                    // The explicit cast throws InvalidCastException if a child returned here is
                    // not a TreeNode.
                    treeNode = (TreeNode) heapNode;
                    treeWayVertices.Add(TreeWayVertex.New(typedRuleSet, treeNode));
                    }
                }

            return new TreeWayVertices(typedRuleSet, treeWayVertices);
        }
    }

    /// <summary>
    /// Walks all TreeGuiVertex children of every item and wraps each one with TreeGuiVertex.New.
    /// </summary>
    public TreeGuiVertices TreeGuiVertices {
        get {
            UniqueLinkedList<TreeGuiVertex> treeGuiVertices = new UniqueLinkedList<TreeGuiVertex>();

            TreeNode treeNode;
                foreach(StringTreeKind stringTreeKind in this) {
                    foreach (Node heapNode in stringTreeKind.Node.Children(typedRuleSet.Structure.TreeGuiVertex)) {
                    treeNode = (TreeNode) heapNode;
                    treeGuiVertices.Add(TreeGuiVertex.New(typedRuleSet, treeNode));
                    }
                }

            return new TreeGuiVertices(typedRuleSet, treeGuiVertices);
        }
    }

    /// <summary>
    /// Builds tree vertices through _InterfaceManager.VertexNew instead of a TreeVertex factory,
    /// then casts each result down to TreeVertex.
    /// </summary>
    public TreeVertices TreeVertices {
        get {
            UniqueLinkedList<TreeVertex> treeVertices = new UniqueLinkedList<TreeVertex>();

            TreeNode treeNode;
                foreach(StringTreeKind stringTreeKind in this) {
                    foreach(Node heapNode in stringTreeKind.Node.Children(typedRuleSet.Structure.TreeVertex)) {
                    treeNode = (TreeNode) heapNode;
                    // The cast requires VertexNew to return a TreeVertex for a node of this type;
                    // any other vertex type throws here.
                    treeVertices.Add((TreeVertex) _InterfaceManager.VertexNew(typedRuleSet, treeNode));
                    }
                }

            return new TreeVertices(typedRuleSet, treeVertices);
        }
    }

    /// <summary>
    /// Collects every MonoParentWayVertex child across all items via VertexNew, casting each result
    /// to MonoParentWayVertex.
    /// </summary>
    public MonoParentWayVertices MonoParentWayVertices {
        get {
            UniqueLinkedList<MonoParentWayVertex> monoParentWayVertices = new UniqueLinkedList<MonoParentWayVertex>();

            TreeNode treeNode;
                foreach(StringTreeKind stringTreeKind in this) {
                    foreach(Node heapNode in stringTreeKind.Node.Children(typedRuleSet.Structure.MonoParentWayVertex)) {
                    treeNode = (TreeNode) heapNode;
                    monoParentWayVertices.Add((MonoParentWayVertex) _InterfaceManager.VertexNew(typedRuleSet, treeNode));
                    }
                }

            return new MonoParentWayVertices(typedRuleSet, monoParentWayVertices);
        }
    }

    /// <summary>
    /// Same traversal as above for MonoParentGuiVertex children, with the VertexNew result cast to
    /// MonoParentGuiVertex.
    /// </summary>
    public MonoParentGuiVertices MonoParentGuiVertices {
        get {
            UniqueLinkedList<MonoParentGuiVertex> monoParentGuiVertices = new UniqueLinkedList<MonoParentGuiVertex>();

            TreeNode treeNode;
                foreach(StringTreeKind stringTreeKind in this) {
                    foreach(Node heapNode in stringTreeKind.Node.Children(typedRuleSet.Structure.MonoParentGuiVertex)) {
                    treeNode = (TreeNode) heapNode;
                    monoParentGuiVertices.Add((MonoParentGuiVertex) _InterfaceManager.VertexNew(typedRuleSet, treeNode));
                    }
                }

            return new MonoParentGuiVertices(typedRuleSet, monoParentGuiVertices);
        }
    }

    /// <summary>
    /// Gathers all MonoParentVertex children of every item, built through VertexNew and cast to
    /// MonoParentVertex.
    /// </summary>
    public MonoParentVertices MonoParentVertices {
        get {
            UniqueLinkedList<MonoParentVertex> monoParentVertices = new UniqueLinkedList<MonoParentVertex>();

            TreeNode treeNode;
                foreach(StringTreeKind stringTreeKind in this) {
                    foreach(Node heapNode in stringTreeKind.Node.Children(typedRuleSet.Structure.MonoParentVertex)) {
                    treeNode = (TreeNode) heapNode;
                    monoParentVertices.Add((MonoParentVertex) _InterfaceManager.VertexNew(typedRuleSet, treeNode));
                    }
                }

            return new MonoParentVertices(typedRuleSet, monoParentVertices);
        }
    }

    /// <summary>
    /// Reads at most one DsetaClass child per item, skipping items where Child returns null.
    /// </summary>
    public DsetaClasses DsetaClasses {
        get {
            UniqueLinkedList<DsetaClass> dsetaClasses = new UniqueLinkedList<DsetaClass>();

            HeapNode heapNode;
                foreach(StringTreeKind stringTreeKind in this) {
                    // The result is held as a HeapNode here, whereas the event getters hold theirs
                    // as OnlyNode.
                    heapNode = stringTreeKind.Node.Child(typedRuleSet.Structure.DsetaClass);
                    if (heapNode != null) {
                        dsetaClasses.Add(DsetaClass.New(typedRuleSet, heapNode));
                    }
                }

            return new DsetaClasses(typedRuleSet, dsetaClasses);
        }
    }

    /// <summary>
    /// Walks every ConditionalNodeIcon child of each item and wraps each with
    /// ConditionalNodeIcon.New.
    /// </summary>
    public ConditionalNodeIcons ConditionalNodeIcons {
        get {
            UniqueLinkedList<ConditionalNodeIcon> conditionalNodeIcons = new UniqueLinkedList<ConditionalNodeIcon>();

            TreeNode treeNode;
                foreach(StringTreeKind stringTreeKind in this) {
                    foreach(Node heapNode in stringTreeKind.Node.Children(typedRuleSet.Structure.ConditionalNodeIcon)) {
                    treeNode = (TreeNode) heapNode;
                    conditionalNodeIcons.Add(ConditionalNodeIcon.New(typedRuleSet, treeNode));
                    }
                }

            return new ConditionalNodeIcons(typedRuleSet, conditionalNodeIcons);
        }
    }

    /// <summary>
    /// Collects all ConditionalNodeLabelStyle children across items, one wrapper per child node.
    /// </summary>
    public ConditionalNodeLabelStyles ConditionalNodeLabelStyles {
        get {
            UniqueLinkedList<ConditionalNodeLabelStyle> conditionalNodeLabelStyles = new UniqueLinkedList<ConditionalNodeLabelStyle>();

            TreeNode treeNode;
                foreach(StringTreeKind stringTreeKind in this) {
                    foreach(Node heapNode in stringTreeKind.Node.Children(typedRuleSet.Structure.ConditionalNodeLabelStyle)) {
                    treeNode = (TreeNode) heapNode;
                    conditionalNodeLabelStyles.Add(ConditionalNodeLabelStyle.New(typedRuleSet, treeNode));
                    }
                }

            return new ConditionalNodeLabelStyles(typedRuleSet, conditionalNodeLabelStyles);
        }
    }

    /// <summary>
    /// Gathers every Vertex child; the VertexNew result is added without a cast because the list
    /// element type is Vertex itself.
    /// </summary>
    public Vertices Vertices {
        get {
            UniqueLinkedList<Vertex> vertices = new UniqueLinkedList<Vertex>();

            TreeNode treeNode;
                foreach(StringTreeKind stringTreeKind in this) {
                    foreach(Node heapNode in stringTreeKind.Node.Children(typedRuleSet.Structure.Vertex)) {
                    treeNode = (TreeNode) heapNode;
                    // VertexNew chooses the concrete vertex object for each node; this getter
                    // accepts whatever Vertex it returns.
                    vertices.Add(_InterfaceManager.VertexNew(typedRuleSet, treeNode));
                    }
                }

            return new Vertices(typedRuleSet, vertices);
        }
    }

    /// <summary>
    /// Collects all WayVertex children via VertexNew, casting each result to WayVertex.
    /// </summary>
    public WayVertices WayVertices {
        get {
            UniqueLinkedList<WayVertex> wayVertices = new UniqueLinkedList<WayVertex>();

            TreeNode treeNode;
                foreach(StringTreeKind stringTreeKind in this) {
                    foreach(Node heapNode in stringTreeKind.Node.Children(typedRuleSet.Structure.WayVertex)) {
                    treeNode = (TreeNode) heapNode;
                    wayVertices.Add((WayVertex) _InterfaceManager.VertexNew(typedRuleSet, treeNode));
                    }
                }

            return new WayVertices(typedRuleSet, wayVertices);
        }
    }

    /// <summary>
    /// Gathers every GuiVertex child across items, built by VertexNew and cast to GuiVertex.
    /// </summary>
    public GuiVertices GuiVertices {
        get {
            UniqueLinkedList<GuiVertex> guiVertices = new UniqueLinkedList<GuiVertex>();

            TreeNode treeNode;
                foreach(StringTreeKind stringTreeKind in this) {
                    foreach(Node heapNode in stringTreeKind.Node.Children(typedRuleSet.Structure.GuiVertex)) {
                    treeNode = (TreeNode) heapNode;
                    guiVertices.Add((GuiVertex) _InterfaceManager.VertexNew(typedRuleSet, treeNode));
                    }
                }

            return new GuiVertices(typedRuleSet, guiVertices);
        }
    }

    /// <summary>
    /// Reads at most one InsertingIncomingEvent child per item, adding a wrapper only when the
    /// child exists.
    /// </summary>
    public InsertingIncomingEvents InsertingIncomingEvents {
        get {
            UniqueLinkedList<InsertingIncomingEvent> insertingIncomingEvents = new UniqueLinkedList<InsertingIncomingEvent>();

            OnlyNode node;
                foreach(StringTreeKind stringTreeKind in this) {
                    node = stringTreeKind.Node.Child(typedRuleSet.Structure.InsertingIncomingEvent);
                    if (node != null) {
                        insertingIncomingEvents.Add(InsertingIncomingEvent.New(typedRuleSet, node));
                    }
                }

            return new InsertingIncomingEvents(typedRuleSet, insertingIncomingEvents);
        }
    }

    /// <summary>
    /// Same single-child lookup for DeletingIncomingEvent, skipping items that lack it.
    /// </summary>
    public DeletingIncomingEvents DeletingIncomingEvents {
        get {
            UniqueLinkedList<DeletingIncomingEvent> deletingIncomingEvents = new UniqueLinkedList<DeletingIncomingEvent>();

            OnlyNode node;
                foreach(StringTreeKind stringTreeKind in this) {
                    node = stringTreeKind.Node.Child(typedRuleSet.Structure.DeletingIncomingEvent);
                    if (node != null) {
                        deletingIncomingEvents.Add(DeletingIncomingEvent.New(typedRuleSet, node));
                    }
                }

            return new DeletingIncomingEvents(typedRuleSet, deletingIncomingEvents);
        }
    }

    /// <summary>
    /// Same single-child lookup for UpdatingIncomingEvent; items without the child add nothing.
    /// </summary>
    public UpdatingIncomingEvents UpdatingIncomingEvents {
        get {
            UniqueLinkedList<UpdatingIncomingEvent> updatingIncomingEvents = new UniqueLinkedList<UpdatingIncomingEvent>();

            OnlyNode node;
                foreach(StringTreeKind stringTreeKind in this) {
                    node = stringTreeKind.Node.Child(typedRuleSet.Structure.UpdatingIncomingEvent);
                    if (node != null) {
                        updatingIncomingEvents.Add(UpdatingIncomingEvent.New(typedRuleSet, node));
                    }
                }

            return new UpdatingIncomingEvents(typedRuleSet, updatingIncomingEvents);
        }
    }

    /// <summary>
    /// Walks all Printing children of every item and wraps each with Printing.New into a Printings
    /// collection.
    /// </summary>
    public Printings Printings {
        get {
            UniqueLinkedList<Printing> printings = new UniqueLinkedList<Printing>();

            TreeNode treeNode;
                foreach(StringTreeKind stringTreeKind in this) {
                    foreach(Node heapNode in stringTreeKind.Node.Children(typedRuleSet.Structure.Printing)) {
                    treeNode = (TreeNode) heapNode;
                    printings.Add(Printing.New(typedRuleSet, treeNode));
                    }
                }

            return new Printings(typedRuleSet, printings);
        }
    }
}
}
