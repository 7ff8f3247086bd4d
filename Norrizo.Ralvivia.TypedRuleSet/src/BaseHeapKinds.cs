/*
 * Wraps an ordered list of BaseHeapKind items tied to one TypedRuleSet and provides bulk reads,
 * bulk writes and sorts over them. Read-only properties walk the items in enumeration order and
 * project one member from each. Strings and bools come back as plain List objects with one entry
 * per item, while object members and child nodes are gathered into a UniqueLinkedList and wrapped
 * in a typed collection bound to the same typedRuleSet. The Set...AcrossList methods write one
 * value to every item inside a TypedRuleSetBuffer and call Send before the buffer is disposed. The
 * SortBy... methods pass a string.Compare comparison to the inherited Sort and cast its result
 * back to BaseHeapKinds.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
namespace Norrizo.Ralvivia.TypedRuleSet {
    /// <summary>
    /// typedRuleSet is not declared in this class and is reached through the base class. Every
    /// collection built below is bound to that same instance, so results stay attached to the rule
    /// set this list belongs to.
    /// </summary>
    public class BaseHeapKinds : __TypedRuleSetObjectList<BaseHeapKind> {
        /// <summary>
        /// Both constructors only forward to the base. The two overloads let callers supply the
        /// items either as a UniqueLinkedList or as a plain List.
        /// </summary>
        internal BaseHeapKinds(TypedRuleSet typedRuleSet, UniqueLinkedList<BaseHeapKind> enumerator)
          : base(typedRuleSet, enumerator) {}
        internal BaseHeapKinds(TypedRuleSet typedRuleSet, List<BaseHeapKind> enumerator)
          : base(typedRuleSet, enumerator) {}
        /// <summary>
        /// Adds elt.Config for each item with no null check, so an item whose Config is null puts a
        /// null into the list handed to Configs. A new Configs wrapper is built on every read.
        /// </summary>
        public Configs Configs {
            get {
                UniqueLinkedList<Config> __enumerator = (new UniqueLinkedList<Config>());
                foreach (BaseHeapKind elt in this)
                    __enumerator.Add(elt.Config); ;
                return new Configs(typedRuleSet, __enumerator);
            }
        }
        /// <summary>
        /// Builds a new List on each read with exactly one entry per item, keeping nulls and
        /// repeats. For example, items coded "x", "x" and null give ["x", "x", null]. Editing the
        /// returned list does not change the items.
        /// </summary>
        public List<string> Codes {
            get {
                List<string> __enumerator = (new List<string>());
                foreach (BaseHeapKind elt in this)
                    __enumerator.Add(elt.Code); ;
                return __enumerator;
            }
        }
        /// <summary>
        /// string.Compare is culture-sensitive and orders null before any string, so codes "b",
        /// null and "a" sort as null, "a", "b". The cast needs the inherited Sort to return a
        /// BaseHeapKinds. Whether this list or a copy is reordered depends on that base method.
        /// </summary>
        public BaseHeapKinds SortByCode() {
            return (BaseHeapKinds)Sort(delegate(BaseHeapKind baseHeapKind1, BaseHeapKind baseHeapKind2) { return (string.Compare(baseHeapKind1.Code, baseHeapKind2.Code)); });
        }
        /// <summary>
        /// Index i of the result matches the i-th item of this list, since one bool is added per
        /// item in enumeration order.
        /// </summary>
        public List<bool> AreTypedConstantsGenerateds {
            get {
                List<bool> __enumerator = (new List<bool>());
                foreach (BaseHeapKind elt in this)
                    __enumerator.Add(elt.AreTypedConstantsGenerated); ;
                return __enumerator;
            }
        }
        /// <summary>
        /// All per-item setter calls run inside one TypedRuleSetBuffer, so the changes are grouped
        /// and released together by Send. If a setter throws, Send is skipped, but the using block
        /// still disposes the buffer. On an empty list no setter runs, yet Send is still called.
        /// </summary>
        public void SetAreTypedConstantsGeneratedAcrossList(bool value) {
            using (TypedRuleSetBuffer __TypedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
            	foreach (BaseHeapKind elt in this)
                	elt.AreTypedConstantsGenerated = value;
                // Send sits inside the using block so that it runs while the buffer is still open,
                // before Dispose.
                __TypedRuleSetBuffer.Send();
            }
        }

        /// <summary>
        /// Same projection as Codes but over Name. The result count always equals the number of
        /// items.
        /// </summary>
        public List<string> Names {
            get {
                List<string> __enumerator = (new List<string>());
                foreach (BaseHeapKind elt in this)
                    __enumerator.Add(elt.Name); ;
                return __enumerator;
            }
        }
        /// <summary>
        /// Writes the same value to every item, null included if passed. Nothing here checks that
        /// names stay distinct afterwards.
        /// </summary>
        public void SetNameAcrossList(string value) {
            using (TypedRuleSetBuffer __TypedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
            	foreach (BaseHeapKind elt in this)
                	elt.Name = value;
                __TypedRuleSetBuffer.Send();
            }
        }
        /// <summary>
        /// Orders by Name with the same null-first, culture-sensitive rule as SortByCode. Items
        /// with equal names keep whatever relative order the base Sort gives them.
        /// </summary>
        public BaseHeapKinds SortByName() {
            return (BaseHeapKinds)Sort(delegate(BaseHeapKind baseHeapKind1, BaseHeapKind baseHeapKind2) { return (string.Compare(baseHeapKind1.Name, baseHeapKind2.Name)); });
        }
        /// <summary>
        /// One formula string per item, taken as stored. The formula is not evaluated here.
        /// </summary>
        public List<string> NodeNameFormulas {
            get {
                List<string> __enumerator = (new List<string>());
                foreach (BaseHeapKind elt in this)
                    __enumerator.Add(elt.NodeNameFormula); ;
                return __enumerator;
            }
        }
        /// <summary>
        /// Buffered like the other bulk setters: every item receives the same formula, then one
        /// Send.
        /// </summary>
        public void SetNodeNameFormulaAcrossList(string value) {
            using (TypedRuleSetBuffer __TypedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
            	foreach (BaseHeapKind elt in this)
                	elt.NodeNameFormula = value;
                __TypedRuleSetBuffer.Send();
            }
        }
        /// <summary>
        /// Compares the formula text as plain strings, so "b+1" and "a+2" sort by their first
        /// differing character, not by any evaluated value.
        /// </summary>
        public BaseHeapKinds SortByNodeNameFormula() {
            return (BaseHeapKinds)Sort(delegate(BaseHeapKind baseHeapKind1, BaseHeapKind baseHeapKind2) { return (string.Compare(baseHeapKind1.NodeNameFormula, baseHeapKind2.NodeNameFormula)); });
        }
        /// <summary>
        /// One Header per item, in list order, nulls kept.
        /// </summary>
        public List<string> Headers {
            get {
                List<string> __enumerator = (new List<string>());
                foreach (BaseHeapKind elt in this)
                    __enumerator.Add(elt.Header); ;
                return __enumerator;
            }
        }
        /// <summary>
        /// After this call every item shares one Header. Send runs once for the whole batch, not
        /// once per item.
        /// </summary>
        public void SetHeaderAcrossList(string value) {
            using (TypedRuleSetBuffer __TypedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
            	foreach (BaseHeapKind elt in this)
                	elt.Header = value;
                __TypedRuleSetBuffer.Send();
            }
        }
        /// <summary>
        /// Sorts by Header using string.Compare. As with the other sorts, null headers come first.
        /// </summary>
        public BaseHeapKinds SortByHeader() {
            return (BaseHeapKinds)Sort(delegate(BaseHeapKind baseHeapKind1, BaseHeapKind baseHeapKind2) { return (string.Compare(baseHeapKind1.Header, baseHeapKind2.Header)); });
        }
        /// <summary>
        /// One Description per item, in list order.
        /// </summary>
        public List<string> Descriptions {
            get {
                List<string> __enumerator = (new List<string>());
                foreach (BaseHeapKind elt in this)
                    __enumerator.Add(elt.Description); ;
                return __enumerator;
            }
        }
        /// <summary>
        /// Overwrites Description on all items in one buffered batch. An exception part-way leaves
        /// earlier items already assigned and skips Send.
        /// </summary>
        public void SetDescriptionAcrossList(string value) {
            using (TypedRuleSetBuffer __TypedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
            	foreach (BaseHeapKind elt in this)
                	elt.Description = value;
                __TypedRuleSetBuffer.Send();
            }
        }
        /// <summary>
        /// Same comparison pattern as the other SortBy methods, applied to Description.
        /// </summary>
        public BaseHeapKinds SortByDescription() {
            return (BaseHeapKinds)Sort(delegate(BaseHeapKind baseHeapKind1, BaseHeapKind baseHeapKind2) { return (string.Compare(baseHeapKind1.Description, baseHeapKind2.Description)); });
        }
        /// <summary>
        /// Returns the NodeLabelFormula of each item. Position i corresponds to item i.
        /// </summary>
        public List<string> NodeLabelFormulas {
            get {
                List<string> __enumerator = (new List<string>());
                foreach (BaseHeapKind elt in this)
                    __enumerator.Add(elt.NodeLabelFormula); ;
                return __enumerator;
            }
        }
        /// <summary>
        /// Sets NodeLabelFormula on every item inside a single buffer, then sends it once.
        /// </summary>
        public void SetNodeLabelFormulaAcrossList(string value) {
            using (TypedRuleSetBuffer __TypedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
            	foreach (BaseHeapKind elt in this)
                	elt.NodeLabelFormula = value;
                __TypedRuleSetBuffer.Send();
            }
        }
        /// <summary>
        /// Plain string ordering of the label formulas, null first.
        /// </summary>
        public BaseHeapKinds SortByNodeLabelFormula() {
            return (BaseHeapKinds)Sort(delegate(BaseHeapKind baseHeapKind1, BaseHeapKind baseHeapKind2) { return (string.Compare(baseHeapKind1.NodeLabelFormula, baseHeapKind2.NodeLabelFormula)); });
        }
        /// <summary>
        /// One NodeTooltip per item, duplicates and nulls kept.
        /// </summary>
        public List<string> NodeTooltips {
            get {
                List<string> __enumerator = (new List<string>());
                foreach (BaseHeapKind elt in this)
                    __enumerator.Add(elt.NodeTooltip); ;
                return __enumerator;
            }
        }
        /// <summary>
        /// Bulk write of NodeTooltip, buffered and sent once.
        /// </summary>
        public void SetNodeTooltipAcrossList(string value) {
            using (TypedRuleSetBuffer __TypedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
            	foreach (BaseHeapKind elt in this)
                	elt.NodeTooltip = value;
                __TypedRuleSetBuffer.Send();
            }
        }
        /// <summary>
        /// Orders items by NodeTooltip with string.Compare.
        /// </summary>
        public BaseHeapKinds SortByNodeTooltip() {
            return (BaseHeapKinds)Sort(delegate(BaseHeapKind baseHeapKind1, BaseHeapKind baseHeapKind2) { return (string.Compare(baseHeapKind1.NodeTooltip, baseHeapKind2.NodeTooltip)); });
        }
        /// <summary>
        /// One GroupingNodeCode per item, in list order.
        /// </summary>
        public List<string> GroupingNodeCodes {
            get {
                List<string> __enumerator = (new List<string>());
                foreach (BaseHeapKind elt in this)
                    __enumerator.Add(elt.GroupingNodeCode); ;
                return __enumerator;
            }
        }
        /// <summary>
        /// Gives all items the same GroupingNodeCode within one buffered batch.
        /// </summary>
        public void SetGroupingNodeCodeAcrossList(string value) {
            using (TypedRuleSetBuffer __TypedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
            	foreach (BaseHeapKind elt in this)
                	elt.GroupingNodeCode = value;
                __TypedRuleSetBuffer.Send();
            }
        }
        /// <summary>
        /// Sorts by GroupingNodeCode. Items sharing a code end up adjacent, with nulls ahead of any
        /// code.
        /// </summary>
        public BaseHeapKinds SortByGroupingNodeCode() {
            return (BaseHeapKinds)Sort(delegate(BaseHeapKind baseHeapKind1, BaseHeapKind baseHeapKind2) { return (string.Compare(baseHeapKind1.GroupingNodeCode, baseHeapKind2.GroupingNodeCode)); });
        }
        /// <summary>
        /// One GroupingNodeLabel per item, in list order.
        /// </summary>
        public List<string> GroupingNodeLabels {
            get {
                List<string> __enumerator = (new List<string>());
                foreach (BaseHeapKind elt in this)
                    __enumerator.Add(elt.GroupingNodeLabel); ;
                return __enumerator;
            }
        }
        /// <summary>
        /// Same buffered bulk write, for GroupingNodeLabel.
        /// </summary>
        public void SetGroupingNodeLabelAcrossList(string value) {
            using (TypedRuleSetBuffer __TypedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
            	foreach (BaseHeapKind elt in this)
                	elt.GroupingNodeLabel = value;
                __TypedRuleSetBuffer.Send();
            }
        }
        /// <summary>
        /// Sorts by GroupingNodeLabel using string.Compare.
        /// </summary>
        public BaseHeapKinds SortByGroupingNodeLabel() {
            return (BaseHeapKinds)Sort(delegate(BaseHeapKind baseHeapKind1, BaseHeapKind baseHeapKind2) { return (string.Compare(baseHeapKind1.GroupingNodeLabel, baseHeapKind2.GroupingNodeLabel)); });
        }
        /// <summary>
        /// One IsReferenceData flag per item, index-aligned with this list.
        /// </summary>
        public List<bool> IsReferenceDatas {
            get {
                List<bool> __enumerator = (new List<bool>());
                foreach (BaseHeapKind elt in this)
                    __enumerator.Add(elt.IsReferenceData); ;
                return __enumerator;
            }
        }
        /// <summary>
        /// Sets IsReferenceData to the same value on every item, then sends the buffer once.
        /// </summary>
        public void SetIsReferenceDataAcrossList(bool value) {
            using (TypedRuleSetBuffer __TypedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
            	foreach (BaseHeapKind elt in this)
                	elt.IsReferenceData = value;
                __TypedRuleSetBuffer.Send();
            }
        }
        /// <summary>
        /// The local variable is reused for each item. Every LazyLoading is added with no null
        /// check, unlike the single-child projections further down.
        /// </summary>
        public LazyLoadings LazyLoadings {
            get {
                UniqueLinkedList<LazyLoading> __enumerator = (new UniqueLinkedList<LazyLoading>());
                LazyLoading enumerator;
                foreach (BaseHeapKind elt in this) {
                    enumerator = elt.LazyLoading;
                    __enumerator.Add(enumerator);
                }
                return (new LazyLoadings(typedRuleSet, __enumerator));
            }
        }
        /// <summary>
        /// Collects each item's MigrationBehaviour in list order, nulls included, and wraps them in
        /// a MigrationBehaviours bound to typedRuleSet.
        /// </summary>
        public MigrationBehaviours MigrationBehaviours {
            get {
                UniqueLinkedList<MigrationBehaviour> __enumerator = (new UniqueLinkedList<MigrationBehaviour>());
                MigrationBehaviour enumerator;
                foreach (BaseHeapKind elt in this) {
                    enumerator = elt.MigrationBehaviour;
                    __enumerator.Add(enumerator);
                }
                return (new MigrationBehaviours(typedRuleSet, __enumerator));
            }
        }
        /// <summary>
        /// Reads NodeIcon from each item. GroupingNodeIcons below returns the same collection type
        /// but is filled from a different member.
        /// </summary>
        public Icons NodeIcons {
            get {
                UniqueLinkedList<Icon> __enumerator = (new UniqueLinkedList<Icon>());
                Icon enumerator;
                foreach (BaseHeapKind elt in this) {
                    enumerator = elt.NodeIcon;
                    __enumerator.Add(enumerator);
                }
                return (new Icons(typedRuleSet, __enumerator));
            }
        }
        /// <summary>
        /// Collects NodeLabelTextStyle per item into a TextStyles wrapper, in list order.
        /// </summary>
        public TextStyles NodeLabelTextStyles {
            get {
                UniqueLinkedList<TextStyle> __enumerator = (new UniqueLinkedList<TextStyle>());
                TextStyle enumerator;
                foreach (BaseHeapKind elt in this) {
                    enumerator = elt.NodeLabelTextStyle;
                    __enumerator.Add(enumerator);
                }
                return (new TextStyles(typedRuleSet, __enumerator));
            }
        }
        /// <summary>
        /// Filled from GroupingNodeIcon rather than NodeIcon, though the wrapper type is the same
        /// Icons.
        /// </summary>
        public Icons GroupingNodeIcons {
            get {
                UniqueLinkedList<Icon> __enumerator = (new UniqueLinkedList<Icon>());
                Icon enumerator;
                foreach (BaseHeapKind elt in this) {
                    enumerator = elt.GroupingNodeIcon;
                    __enumerator.Add(enumerator);
                }
                return (new Icons(typedRuleSet, __enumerator));
            }
        }
        /// <summary>
        /// Collects GroupingNodeLabelTextStyle per item, in list order.
        /// </summary>
        public TextStyles GroupingNodeLabelTextStyles {
            get {
                UniqueLinkedList<TextStyle> __enumerator = (new UniqueLinkedList<TextStyle>());
                TextStyle enumerator;
                foreach (BaseHeapKind elt in this) {
                    enumerator = elt.GroupingNodeLabelTextStyle;
                    __enumerator.Add(enumerator);
                }
                return (new TextStyles(typedRuleSet, __enumerator));
            }
        }
        /// <summary>
        /// Collects each item's StorageMode, adding nulls as well.
        /// </summary>
        public StorageModes StorageModes {
            get {
                UniqueLinkedList<StorageMode> __enumerator = (new UniqueLinkedList<StorageMode>());
                StorageMode enumerator;
                foreach (BaseHeapKind elt in this) {
                    enumerator = elt.StorageMode;
                    __enumerator.Add(enumerator);
                }
                return (new StorageModes(typedRuleSet, __enumerator));
            }
        }
        /// <summary>
        /// Flattens child nodes: for each item it asks the item's Node for all children under the
        /// HeapWayVertex key of typedRuleSet.Structure. If two items have 2 and 0 such children,
        /// the result holds 2 entries, ordered by item and then by child.
        /// </summary>
        public HeapWayVertices HeapWayVertices {
            get {
                UniqueLinkedList<HeapWayVertex> __enumerator = (new UniqueLinkedList<HeapWayVertex>());
                TreeNode enumerator;
                foreach (BaseHeapKind elt in this) {
                    // The child kind is chosen by the Structure key, so only children registered
                    // under HeapWayVertex are visited.
                    foreach (TreeNode heapWayVertexHeapWayVertex in elt.Node.Children(typedRuleSet.Structure.HeapWayVertex)) {
                        enumerator = heapWayVertexHeapWayVertex ;
                        __enumerator.Add(HeapWayVertex.New(typedRuleSet, enumerator));
                    }
                } ;
                return (new HeapWayVertices(typedRuleSet, __enumerator));
            }
        }
        /// <summary>
        /// Same flattening as HeapWayVertices, under the HeapGuiVertex key, with each child wrapped
        /// by HeapGuiVertex.New.
        /// </summary>
        public HeapGuiVertices HeapGuiVertices {
            get {
                UniqueLinkedList<HeapGuiVertex> __enumerator = (new UniqueLinkedList<HeapGuiVertex>());
                TreeNode enumerator;
                foreach (BaseHeapKind elt in this) {
                    foreach (TreeNode heapGuiVertexHeapGuiVertex in elt.Node.Children(typedRuleSet.Structure.HeapGuiVertex)) {
                        enumerator = heapGuiVertexHeapGuiVertex ;
                        __enumerator.Add(HeapGuiVertex.New(typedRuleSet, enumerator));
                    }
                } ;
                return (new HeapGuiVertices(typedRuleSet, __enumerator));
            }
        }
        /// <summary>
        /// Wraps through _InterfaceManager.VertexNew instead of a type-specific New. VertexNew
        /// picks the concrete vertex object for the node.
        /// </summary>
        public HeapVertices HeapVertices {
            get {
                UniqueLinkedList<HeapVertex> __enumerator = (new UniqueLinkedList<HeapVertex>());
                TreeNode enumerator;
                foreach (BaseHeapKind elt in this) {
                    foreach (TreeNode heapVertexHeapVertex in elt.Node.Children(typedRuleSet.Structure.HeapVertex)) {
                        enumerator = heapVertexHeapVertex ;
                        // The cast requires VertexNew to return a HeapVertex for nodes under this
                        // key. Any other type throws InvalidCastException and ends the property
                        // read.
                        __enumerator.Add((HeapVertex)_InterfaceManager.VertexNew(typedRuleSet, enumerator));
                    }
                } ;
                return (new HeapVertices(typedRuleSet, __enumerator));
            }
        }
        /// <summary>
        /// Reads at most one child per item via Child rather than Children. Items without that
        /// child yield null and are skipped, so the result can be shorter than this list.
        /// </summary>
        public DsetaClasses DsetaClasses {
            get {
                UniqueLinkedList<DsetaClass> __enumerator = (new UniqueLinkedList<DsetaClass>());
                HeapNode enumerator;
                foreach (BaseHeapKind elt in this) {
                    enumerator = elt.Node.Child(typedRuleSet.Structure.DsetaClass);
                    // Without this null check, DsetaClass.New would be handed a null node for
                    // items lacking the child.
                    if (enumerator != null) __enumerator.Add(DsetaClass.New(typedRuleSet,enumerator));
                }
                return (new DsetaClasses(typedRuleSet, __enumerator));
            }
        }
        /// <summary>
        /// Flattens every ConditionalNodeIcon child of every item. An item may contribute zero or
        /// several entries.
        /// </summary>
        public ConditionalNodeIcons ConditionalNodeIcons {
            get {
                UniqueLinkedList<ConditionalNodeIcon> __enumerator = (new UniqueLinkedList<ConditionalNodeIcon>());
                TreeNode enumerator;
                foreach (BaseHeapKind elt in this) {
                    foreach (TreeNode conditionalNodeIconConditionalNodeIcon in elt.Node.Children(typedRuleSet.Structure.ConditionalNodeIcon)) {
                        enumerator = conditionalNodeIconConditionalNodeIcon ;
                        __enumerator.Add(ConditionalNodeIcon.New(typedRuleSet, enumerator));
                    }
                } ;
                return (new ConditionalNodeIcons(typedRuleSet, __enumerator));
            }
        }
        /// <summary>
        /// Same flattening for ConditionalNodeLabelStyle children, wrapped with
        /// ConditionalNodeLabelStyle.New.
        /// </summary>
        public ConditionalNodeLabelStyles ConditionalNodeLabelStyles {
            get {
                UniqueLinkedList<ConditionalNodeLabelStyle> __enumerator = (new UniqueLinkedList<ConditionalNodeLabelStyle>());
                TreeNode enumerator;
                foreach (BaseHeapKind elt in this) {
                    foreach (TreeNode conditionalNodeLabelStyleConditionalNodeLabelStyle in elt.Node.Children(typedRuleSet.Structure.ConditionalNodeLabelStyle)) {
                        enumerator = conditionalNodeLabelStyleConditionalNodeLabelStyle ;
                        __enumerator.Add(ConditionalNodeLabelStyle.New(typedRuleSet, enumerator));
                    }
                } ;
                return (new ConditionalNodeLabelStyles(typedRuleSet, __enumerator));
            }
        }
        /// <summary>
        /// No cast is applied here because the result of VertexNew is added directly to a list of
        /// Vertex.
        /// </summary>
        public Vertices Vertices {
            get {
                UniqueLinkedList<Vertex> __enumerator = (new UniqueLinkedList<Vertex>());
                TreeNode enumerator;
                foreach (BaseHeapKind elt in this) {
                    foreach (TreeNode vertexVertex in elt.Node.Children(typedRuleSet.Structure.Vertex)) {
                        enumerator = vertexVertex ;
                        __enumerator.Add(_InterfaceManager.VertexNew(typedRuleSet, enumerator));
                    }
                } ;
                return (new Vertices(typedRuleSet, __enumerator));
            }
        }
        /// <summary>
        /// Children under the WayVertex key, cast to WayVertex. The cast throws if VertexNew
        /// returns a different vertex type.
        /// </summary>
        public WayVertices WayVertices {
            get {
                UniqueLinkedList<WayVertex> __enumerator = (new UniqueLinkedList<WayVertex>());
                TreeNode enumerator;
                foreach (BaseHeapKind elt in this) {
                    foreach (TreeNode wayVertexWayVertex in elt.Node.Children(typedRuleSet.Structure.WayVertex)) {
                        enumerator = wayVertexWayVertex ;
                        __enumerator.Add((WayVertex)_InterfaceManager.VertexNew(typedRuleSet, enumerator));
                    }
                } ;
                return (new WayVertices(typedRuleSet, __enumerator));
            }
        }
        /// <summary>
        /// Children under the GuiVertex key, cast to GuiVertex in the same way as WayVertices.
        /// </summary>
        public GuiVertices GuiVertices {
            get {
                UniqueLinkedList<GuiVertex> __enumerator = (new UniqueLinkedList<GuiVertex>());
                TreeNode enumerator;
                foreach (BaseHeapKind elt in this) {
                    foreach (TreeNode guiVertexGuiVertex in elt.Node.Children(typedRuleSet.Structure.GuiVertex)) {
                        enumerator = guiVertexGuiVertex ;
                        __enumerator.Add((GuiVertex)_InterfaceManager.VertexNew(typedRuleSet, enumerator));
                    }
                } ;
                return (new GuiVertices(typedRuleSet, __enumerator));
            }
        }
        /// <summary>
        /// At most one InsertingIncomingEvent per item, read as an OnlyNode. Items without one are
        /// skipped.
        /// </summary>
        public InsertingIncomingEvents InsertingIncomingEvents {
            get {
                UniqueLinkedList<InsertingIncomingEvent> __enumerator = (new UniqueLinkedList<InsertingIncomingEvent>());
                OnlyNode enumerator;
                foreach (BaseHeapKind elt in this) {
                    enumerator = elt.Node.Child(typedRuleSet.Structure.InsertingIncomingEvent);
                    if (enumerator != null) __enumerator.Add(InsertingIncomingEvent.New(typedRuleSet,enumerator));
                }
                return (new InsertingIncomingEvents(typedRuleSet, __enumerator));
            }
        }
        /// <summary>
        /// Same single-child pattern for DeletingIncomingEvent. The result length is the count of
        /// items that have one.
        /// </summary>
        public DeletingIncomingEvents DeletingIncomingEvents {
            get {
                UniqueLinkedList<DeletingIncomingEvent> __enumerator = (new UniqueLinkedList<DeletingIncomingEvent>());
                OnlyNode enumerator;
                foreach (BaseHeapKind elt in this) {
                    enumerator = elt.Node.Child(typedRuleSet.Structure.DeletingIncomingEvent);
                    if (enumerator != null) __enumerator.Add(DeletingIncomingEvent.New(typedRuleSet,enumerator));
                }
                return (new DeletingIncomingEvents(typedRuleSet, __enumerator));
            }
        }
        /// <summary>
        /// Same single-child pattern for UpdatingIncomingEvent.
        /// </summary>
        public UpdatingIncomingEvents UpdatingIncomingEvents {
            get {
                UniqueLinkedList<UpdatingIncomingEvent> __enumerator = (new UniqueLinkedList<UpdatingIncomingEvent>());
                OnlyNode enumerator;
                foreach (BaseHeapKind elt in this) {
                    enumerator = elt.Node.Child(typedRuleSet.Structure.UpdatingIncomingEvent);
                    if (enumerator != null) __enumerator.Add(UpdatingIncomingEvent.New(typedRuleSet,enumerator));
                }
                return (new UpdatingIncomingEvents(typedRuleSet, __enumerator));
            }
        }
        /// <summary>
        /// Flattens every Printing child of every item, ordered by item and then by child.
        /// </summary>
        public Printings Printings {
            get {
                UniqueLinkedList<Printing> __enumerator = (new UniqueLinkedList<Printing>());
                TreeNode enumerator;
                foreach (BaseHeapKind elt in this) {
                    foreach (TreeNode printingPrinting in elt.Node.Children(typedRuleSet.Structure.Printing)) {
                        enumerator = printingPrinting ;
                        __enumerator.Add(Printing.New(typedRuleSet, enumerator));
                    }
                } ;
                return (new Printings(typedRuleSet, __enumerator));
            }
        }
        /// <summary>
        /// Uses the ContributionLink__BaseHeapKind key. The foreach casts each child to LinkNode,
        /// so a child of another node type under that key throws InvalidCastException during the
        /// loop.
        /// </summary>
        public ContributionLinks ContributionLinks {
            get {
                UniqueLinkedList<ContributionLink> __enumerator = (new UniqueLinkedList<ContributionLink>());
                LinkNode enumerator;
                foreach (BaseHeapKind elt in this) {
                    foreach (LinkNode contributionLinkContributionLink in elt.Node.Children(typedRuleSet.Structure.ContributionLink__BaseHeapKind)) {
                        enumerator = contributionLinkContributionLink ;
                        __enumerator.Add(ContributionLink.New(typedRuleSet, enumerator));
                    }
                } ;
                return (new ContributionLinks(typedRuleSet, __enumerator));
            }
        }
    }
}
