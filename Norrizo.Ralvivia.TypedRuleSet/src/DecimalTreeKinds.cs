/*
 * Wraps a list of DecimalTreeKind entries and offers list-wide views of them, all tied to the
 * typedRuleSet inherited from the base list. Scalar getters copy one field per entry into a new
 * List, while the linked getters gather each entry's related item or child nodes and wrap them in
 * a typed list built with that same typedRuleSet. Setters push one value to every entry inside a
 * TypedRuleSetBuffer and call Send at the end. The SortBy methods hand a string comparison to the
 * base Sort. Nothing is cached, so each read walks the entries again.
 */
using System;
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.TypedRuleSet {
  /// <summary>
  /// Each getter walks the entries and gathers one field or linked item. Each Set...AcrossList
  /// writes one value to every entry in a single buffered batch. Each SortBy orders entries by one
  /// text field.
  /// </summary>
  public class DecimalTreeKinds : __TypedRuleSetObjectList<DecimalTreeKind> {
    /// <summary>
    /// The list can be built from either a UniqueLinkedList or a plain List; both pass straight to
    /// the base.
    /// </summary>
    internal DecimalTreeKinds(TypedRuleSet typedRuleSet, UniqueLinkedList<DecimalTreeKind> enumerator) : base(typedRuleSet, enumerator) {}
    /// <summary>
    /// The typedRuleSet given here is what every getter below uses to reach Structure and to build
    /// its result lists, so a list built on one rule set yields results bound to that same rule
    /// set.
    /// </summary>
    internal DecimalTreeKinds(TypedRuleSet typedRuleSet, List<DecimalTreeKind> enumerator) : base(typedRuleSet, enumerator) {}
    
    /// <summary>
    /// Gathers the Config of every entry into a Configs list bound to the same typedRuleSet.
    /// </summary>
    public Configs Configs {
      get {
        // A new UniqueLinkedList is built on each read, so reading Configs twice walks the entries
        // twice and produces two separate Configs objects.
        UniqueLinkedList<Config> list = new UniqueLinkedList<Config>();
        foreach (DecimalTreeKind decimalTreeKind in this) {
          // Config is added as returned, with no null check, so an entry whose Config is null
          // passes that null to list.Add, as ParentKinds does further down.
          list.Add(decimalTreeKind.Config);
        }
        return new Configs(typedRuleSet, list);
      }
    }
    /// <summary>
    /// One value per entry in enumeration order, with duplicates and nulls kept, so index i matches
    /// the i-th entry. The other List&lt;string&gt; and List&lt;bool&gt; getters follow the same
    /// rule.
    /// </summary>
    public List<string> Codes {
      get {
        List<string> list = new List<string>();
        foreach (DecimalTreeKind decimalTreeKind in this) {
          list.Add(decimalTreeKind.Code);
        }
        // The returned List<string> is new and detached: adding, removing or replacing items in it
        // changes no entry, and writes must go through SetNameAcrossList-style methods or the
        // entries themselves.
        return list;
      }
    }
    /// <summary>
    /// Worked example: entries whose Codes are "b", null and "a" come back ordered null, "a", "b",
    /// since null ranks first and "a" ranks before "b".
    /// </summary>
    public DecimalTreeKinds SortByCode() {
      // The cast relies on Sort returning a DecimalTreeKinds; any other list type throws
      // InvalidCastException. string.Compare is culture-sensitive and ranks null before any
      // string, with two nulls equal. The other SortBy methods share both rules.
      return ((DecimalTreeKinds)this.Sort((DecimalTreeKind decimalTreeKind1, DecimalTreeKind decimalTreeKind2) => {
        // string.Compare returns a negative, zero or positive int, which is what the comparison
        // delegate passed to Sort returns here; equal Codes give 0, no tie-breaker is added, and
        // how ties end up is left to Sort.
        return string.Compare(decimalTreeKind1.Code, decimalTreeKind2.Code);
      }));
    }
    /// <summary>
    /// An empty list gives an empty List&lt;bool&gt;, not null; the same holds for every getter
    /// here, since each returns its new list or wrapper whether or not any entry added to it.
    /// </summary>
    public List<bool> AreTypedConstantsGenerateds {
      get {
        List<bool> list = new List<bool>();
        foreach (DecimalTreeKind decimalTreeKind in this) {
          list.Add(decimalTreeKind.AreTypedConstantsGenerated);
        }
        return list;
      }
    }
    /// <summary>
    /// value is written to every entry with no per-entry test, so entries that already hold value
    /// are assigned again.
    /// </summary>
    public void SetAreTypedConstantsGeneratedAcrossList(bool value) {
      // All assignments go through one buffer, so the whole list changes in one batch rather than
      // one update per entry. New per-entry writes belong inside this using block and before Send.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (DecimalTreeKind decimalTreeKind in this) {
          decimalTreeKind.AreTypedConstantsGenerated = value;
        }
        // Send runs only after every assignment has succeeded. If a setter throws, control leaves
        // through the using block, Send is skipped and only Dispose runs. On an empty list Send
        // still runs, with nothing changed.
        typedRuleSetBuffer.Send();
      }
    }
    public List<string> Names {
      get {
        List<string> list = new List<string>();
        foreach (DecimalTreeKind decimalTreeKind in this) {
          list.Add(decimalTreeKind.Name);
        }
        return list;
      }
    }
    /// <summary>
    /// The same value, including null or an empty string, is passed to each entry's Name setter as
    /// given; nothing here checks it, so what happens on null is up to that setter.
    /// </summary>
    public void SetNameAcrossList(string value) {
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (DecimalTreeKind decimalTreeKind in this) {
          decimalTreeKind.Name = value;
        }
        // Send must stay after the loop and inside the using block, so it runs after the last
        // assignment and before the buffer is disposed.
        typedRuleSetBuffer.Send();
      }
    }
    /// <summary>
    /// Because string.Compare is culture-sensitive, the order can differ from ordinal order: for
    /// Names "B" and "a", this places "a" first, while an ordinal comparison would place "B" (code
    /// 66) before "a" (code 97).
    /// </summary>
    public DecimalTreeKinds SortByName() {
      return ((DecimalTreeKinds)this.Sort((DecimalTreeKind decimalTreeKind1, DecimalTreeKind decimalTreeKind2) => {
        return string.Compare(decimalTreeKind1.Name, decimalTreeKind2.Name);
      }));
    }
    public List<string> NodeNameFormulas {
      get {
        List<string> list = new List<string>();
        foreach (DecimalTreeKind decimalTreeKind in this) {
          list.Add(decimalTreeKind.NodeNameFormula);
        }
        return list;
      }
    }
    /// <summary>
    /// The formula text is stored per entry as given; this method neither parses nor checks it, so
    /// an invalid formula is written to every entry just the same.
    /// </summary>
    public void SetNodeNameFormulaAcrossList(string value) {
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (DecimalTreeKind decimalTreeKind in this) {
          decimalTreeKind.NodeNameFormula = value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    /// <summary>
    /// Orders by the formula text itself, not by any value the formula might produce.
    /// </summary>
    public DecimalTreeKinds SortByNodeNameFormula() {
      return ((DecimalTreeKinds)this.Sort((DecimalTreeKind decimalTreeKind1, DecimalTreeKind decimalTreeKind2) => {
        return string.Compare(decimalTreeKind1.NodeNameFormula, decimalTreeKind2.NodeNameFormula);
      }));
    }
    public List<string> Headers {
      get {
        List<string> list = new List<string>();
        foreach (DecimalTreeKind decimalTreeKind in this) {
          list.Add(decimalTreeKind.Header);
        }
        return list;
      }
    }
    /// <summary>
    /// Each Set...AcrossList opens its own buffer, so calling SetHeaderAcrossList and then
    /// SetDescriptionAcrossList creates two buffers and makes two Send calls.
    /// </summary>
    public void SetHeaderAcrossList(string value) {
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (DecimalTreeKind decimalTreeKind in this) {
          decimalTreeKind.Header = value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    public DecimalTreeKinds SortByHeader() {
      return ((DecimalTreeKinds)this.Sort((DecimalTreeKind decimalTreeKind1, DecimalTreeKind decimalTreeKind2) => {
        return string.Compare(decimalTreeKind1.Header, decimalTreeKind2.Header);
      }));
    }
    public List<string> Descriptions {
      get {
        List<string> list = new List<string>();
        foreach (DecimalTreeKind decimalTreeKind in this) {
          list.Add(decimalTreeKind.Description);
        }
        return list;
      }
    }
    public void SetDescriptionAcrossList(string value) {
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (DecimalTreeKind decimalTreeKind in this) {
          decimalTreeKind.Description = value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    public DecimalTreeKinds SortByDescription() {
      return ((DecimalTreeKinds)this.Sort((DecimalTreeKind decimalTreeKind1, DecimalTreeKind decimalTreeKind2) => {
        return string.Compare(decimalTreeKind1.Description, decimalTreeKind2.Description);
      }));
    }
    public List<string> NodeLabelFormulas {
      get {
        List<string> list = new List<string>();
        foreach (DecimalTreeKind decimalTreeKind in this) {
          list.Add(decimalTreeKind.NodeLabelFormula);
        }
        return list;
      }
    }
    public void SetNodeLabelFormulaAcrossList(string value) {
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (DecimalTreeKind decimalTreeKind in this) {
          decimalTreeKind.NodeLabelFormula = value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    public DecimalTreeKinds SortByNodeLabelFormula() {
      return ((DecimalTreeKinds)this.Sort((DecimalTreeKind decimalTreeKind1, DecimalTreeKind decimalTreeKind2) => {
        return string.Compare(decimalTreeKind1.NodeLabelFormula, decimalTreeKind2.NodeLabelFormula);
      }));
    }
    public List<string> NodeTooltips {
      get {
        List<string> list = new List<string>();
        foreach (DecimalTreeKind decimalTreeKind in this) {
          list.Add(decimalTreeKind.NodeTooltip);
        }
        return list;
      }
    }
    /// <summary>
    /// Null and the empty string are different values here; each is written exactly as passed.
    /// </summary>
    public void SetNodeTooltipAcrossList(string value) {
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (DecimalTreeKind decimalTreeKind in this) {
          decimalTreeKind.NodeTooltip = value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    public DecimalTreeKinds SortByNodeTooltip() {
      return ((DecimalTreeKinds)this.Sort((DecimalTreeKind decimalTreeKind1, DecimalTreeKind decimalTreeKind2) => {
        return string.Compare(decimalTreeKind1.NodeTooltip, decimalTreeKind2.NodeTooltip);
      }));
    }
    public List<string> GroupingNodeCodes {
      get {
        List<string> list = new List<string>();
        foreach (DecimalTreeKind decimalTreeKind in this) {
          list.Add(decimalTreeKind.GroupingNodeCode);
        }
        return list;
      }
    }
    public void SetGroupingNodeCodeAcrossList(string value) {
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (DecimalTreeKind decimalTreeKind in this) {
          decimalTreeKind.GroupingNodeCode = value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    public DecimalTreeKinds SortByGroupingNodeCode() {
      return ((DecimalTreeKinds)this.Sort((DecimalTreeKind decimalTreeKind1, DecimalTreeKind decimalTreeKind2) => {
        return string.Compare(decimalTreeKind1.GroupingNodeCode, decimalTreeKind2.GroupingNodeCode);
      }));
    }
    public List<string> GroupingNodeLabels {
      get {
        List<string> list = new List<string>();
        foreach (DecimalTreeKind decimalTreeKind in this) {
          list.Add(decimalTreeKind.GroupingNodeLabel);
        }
        return list;
      }
    }
    public void SetGroupingNodeLabelAcrossList(string value) {
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (DecimalTreeKind decimalTreeKind in this) {
          decimalTreeKind.GroupingNodeLabel = value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    public DecimalTreeKinds SortByGroupingNodeLabel() {
      return ((DecimalTreeKinds)this.Sort((DecimalTreeKind decimalTreeKind1, DecimalTreeKind decimalTreeKind2) => {
        return string.Compare(decimalTreeKind1.GroupingNodeLabel, decimalTreeKind2.GroupingNodeLabel);
      }));
    }
    /// <summary>
    /// bool values cannot be null, so each entry contributes exactly one true or false, and the
    /// count of the result equals the number of entries.
    /// </summary>
    public List<bool> IsReferenceDatas {
      get {
        List<bool> list = new List<bool>();
        foreach (DecimalTreeKind decimalTreeKind in this) {
          list.Add(decimalTreeKind.IsReferenceData);
        }
        return list;
      }
    }
    /// <summary>
    /// The bool fields get a setter across the list but no SortBy method.
    /// </summary>
    public void SetIsReferenceDataAcrossList(bool value) {
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (DecimalTreeKind decimalTreeKind in this) {
          decimalTreeKind.IsReferenceData = value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    public Kinds ParentKinds {
      get {
        UniqueLinkedList<Kind> list = new UniqueLinkedList<Kind>();
        Kind result;
        foreach (DecimalTreeKind decimalTreeKind in this) {
          // Each entry adds its ParentKind exactly as returned, with no null filter, unlike the
          // child-node lookups further down. The same goes for the icon, text style and storage
          // mode getters.
          result = decimalTreeKind.ParentKind;
          list.Add(result);
        }
        // For three entries that share one parent, list.Add is called three times with that same
        // Kind before the list is wrapped with typedRuleSet.
        return new Kinds(typedRuleSet, list);
      }
    }
    public Icons NodeIcons {
      get {
        UniqueLinkedList<Icon> list = new UniqueLinkedList<Icon>();
        Icon result;
        foreach (DecimalTreeKind decimalTreeKind in this) {
          result = decimalTreeKind.NodeIcon;
          list.Add(result);
        }
        return new Icons(typedRuleSet, list);
      }
    }
    public TextStyles NodeLabelTextStyles {
      get {
        UniqueLinkedList<TextStyle> list = new UniqueLinkedList<TextStyle>();
        TextStyle result;
        foreach (DecimalTreeKind decimalTreeKind in this) {
          result = decimalTreeKind.NodeLabelTextStyle;
          list.Add(result);
        }
        return new TextStyles(typedRuleSet, list);
      }
    }
    public Icons GroupingNodeIcons {
      get {
        UniqueLinkedList<Icon> list = new UniqueLinkedList<Icon>();
        Icon result;
        foreach (DecimalTreeKind decimalTreeKind in this) {
          result = decimalTreeKind.GroupingNodeIcon;
          list.Add(result);
        }
        return new Icons(typedRuleSet, list);
      }
    }
    public TextStyles GroupingNodeLabelTextStyles {
      get {
        UniqueLinkedList<TextStyle> list = new UniqueLinkedList<TextStyle>();
        TextStyle result;
        foreach (DecimalTreeKind decimalTreeKind in this) {
          result = decimalTreeKind.GroupingNodeLabelTextStyle;
          list.Add(result);
        }
        return new TextStyles(typedRuleSet, list);
      }
    }
    public StorageModes StorageModes {
      get {
        UniqueLinkedList<StorageMode> list = new UniqueLinkedList<StorageMode>();
        StorageMode result;
        foreach (DecimalTreeKind decimalTreeKind in this) {
          result = decimalTreeKind.StorageMode;
          list.Add(result);
        }
        return new StorageModes(typedRuleSet, list);
      }
    }
    public KeyUpdatingIncomingEvents KeyUpdatingIncomingEvents {
      get {
        UniqueLinkedList<KeyUpdatingIncomingEvent> list = new UniqueLinkedList<KeyUpdatingIncomingEvent>();
        OnlyNode result;
        foreach (DecimalTreeKind decimalTreeKind in this) {
          // Child takes the Structure entry that names which child to look for and returns one
          // node reference, which is tested for null below; the vertex getters use Children
          // instead, which may yield many nodes per entry.
          result = decimalTreeKind.Node.Child(typedRuleSet.Structure.KeyUpdatingIncomingEvent);
          // Both sides are cast to Node so the comparison uses Node's == operator, whatever
          // operators OnlyNode declares. Entries without this child add nothing, so the result can
          // hold fewer items than this list and does not line up with it by index.
          if ((Node)result != (Node)null)  {
            // Worked example: for entry A with this child and entry B without it, the result holds
            // one event, built from A's child with the same typedRuleSet.
            list.Add(KeyUpdatingIncomingEvent.New(typedRuleSet,result));
          }
        }
        return new KeyUpdatingIncomingEvents(typedRuleSet, list);
      }
    }
    /// <summary>
    /// TreeWayVertex and TreeGuiVertex wrap nodes through their own New, not through VertexNew.
    /// </summary>
    public TreeWayVertices TreeWayVertices {
      get {
        UniqueLinkedList<TreeWayVertex> list = new UniqueLinkedList<TreeWayVertex>();
        TreeNode result;
        foreach (DecimalTreeKind decimalTreeKind in this) {
          foreach (Node node in decimalTreeKind.Node.Children(typedRuleSet.Structure.TreeWayVertex)) {
            // Each child must be a TreeNode, or the cast throws InvalidCastException. An entry may
            // add zero or many children, so results follow entry order, then child order within
            // each entry.
            result = (TreeNode)node;
            list.Add(TreeWayVertex.New(typedRuleSet,result));
          }
        }
        return new TreeWayVertices(typedRuleSet, list);
      }
    }
    public TreeGuiVertices TreeGuiVertices {
      get {
        UniqueLinkedList<TreeGuiVertex> list = new UniqueLinkedList<TreeGuiVertex>();
        TreeNode result;
        foreach (DecimalTreeKind decimalTreeKind in this) {
          // Children is walked per entry, so an entry with no TreeGuiVertex children adds nothing
          // and an entry with two adds two.
          foreach (Node node in decimalTreeKind.Node.Children(typedRuleSet.Structure.TreeGuiVertex)) {
            result = (TreeNode)node;
            list.Add(TreeGuiVertex.New(typedRuleSet,result));
          }
        }
        return new TreeGuiVertices(typedRuleSet, list);
      }
    }
    public TreeVertices TreeVertices {
      get {
        UniqueLinkedList<TreeVertex> list = new UniqueLinkedList<TreeVertex>();
        TreeNode result;
        foreach (DecimalTreeKind decimalTreeKind in this) {
          foreach (Node node in decimalTreeKind.Node.Children(typedRuleSet.Structure.TreeVertex)) {
            result = (TreeNode)node;
            // VertexNew returns a Vertex. The cast to TreeVertex throws InvalidCastException if it
            // builds any other vertex type for this node. The same holds for every cast on
            // VertexNew below.
            list.Add((TreeVertex)_InterfaceManager.VertexNew(typedRuleSet,result));
          }
        }
        return new TreeVertices(typedRuleSet, list);
      }
    }
    /// <summary>
    /// Follows the same VertexNew-and-cast path as TreeVertices, keyed on the MonoParentWayVertex
    /// child kind; MonoParentGuiVertices and MonoParentVertices below do the same for their kinds.
    /// </summary>
    public MonoParentWayVertices MonoParentWayVertices {
      get {
        UniqueLinkedList<MonoParentWayVertex> list = new UniqueLinkedList<MonoParentWayVertex>();
        TreeNode result;
        foreach (DecimalTreeKind decimalTreeKind in this) {
          foreach (Node node in decimalTreeKind.Node.Children(typedRuleSet.Structure.MonoParentWayVertex)) {
            result = (TreeNode)node;
            // If VertexNew returns something that is not a MonoParentWayVertex, the cast throws
            // and the whole read fails, with no partial list returned.
            list.Add((MonoParentWayVertex)_InterfaceManager.VertexNew(typedRuleSet,result));
          }
        }
        return new MonoParentWayVertices(typedRuleSet, list);
      }
    }
    public MonoParentGuiVertices MonoParentGuiVertices {
      get {
        UniqueLinkedList<MonoParentGuiVertex> list = new UniqueLinkedList<MonoParentGuiVertex>();
        TreeNode result;
        foreach (DecimalTreeKind decimalTreeKind in this) {
          foreach (Node node in decimalTreeKind.Node.Children(typedRuleSet.Structure.MonoParentGuiVertex)) {
            result = (TreeNode)node;
            list.Add((MonoParentGuiVertex)_InterfaceManager.VertexNew(typedRuleSet,result));
          }
        }
        return new MonoParentGuiVertices(typedRuleSet, list);
      }
    }
    public MonoParentVertices MonoParentVertices {
      get {
        UniqueLinkedList<MonoParentVertex> list = new UniqueLinkedList<MonoParentVertex>();
        TreeNode result;
        foreach (DecimalTreeKind decimalTreeKind in this) {
          foreach (Node node in decimalTreeKind.Node.Children(typedRuleSet.Structure.MonoParentVertex)) {
            result = (TreeNode)node;
            list.Add((MonoParentVertex)_InterfaceManager.VertexNew(typedRuleSet,result));
          }
        }
        return new MonoParentVertices(typedRuleSet, list);
      }
    }
    public DsetaClasses DsetaClasses {
      get {
        UniqueLinkedList<DsetaClass> list = new UniqueLinkedList<DsetaClass>();
        HeapNode result;
        foreach (DecimalTreeKind decimalTreeKind in this) {
          // DsetaClass is looked up as a single HeapNode child. Entries without one are skipped,
          // as with the event lookups.
          result = decimalTreeKind.Node.Child(typedRuleSet.Structure.DsetaClass);
          if ((Node)result != (Node)null)  {
            // Unlike the vertex getters, DsetaClass.New receives the HeapNode from Child directly,
            // with no cast from Node and no trip through VertexNew.
            list.Add(DsetaClass.New(typedRuleSet,result));
          }
        }
        return new DsetaClasses(typedRuleSet, list);
      }
    }
    /// <summary>
    /// Built through ConditionalNodeIcon.New rather than VertexNew, so the wrapper needs no cast;
    /// the TreeNode cast on each child still applies and throws on any other node type.
    /// </summary>
    public ConditionalNodeIcons ConditionalNodeIcons {
      get {
        UniqueLinkedList<ConditionalNodeIcon> list = new UniqueLinkedList<ConditionalNodeIcon>();
        TreeNode result;
        foreach (DecimalTreeKind decimalTreeKind in this) {
          foreach (Node node in decimalTreeKind.Node.Children(typedRuleSet.Structure.ConditionalNodeIcon)) {
            result = (TreeNode)node;
            list.Add(ConditionalNodeIcon.New(typedRuleSet,result));
          }
        }
        return new ConditionalNodeIcons(typedRuleSet, list);
      }
    }
    /// <summary>
    /// Worked example: for entries with 2, 0 and 1 ConditionalNodeLabelStyle children, the result
    /// holds 3 items, the first entry's two followed by the third entry's one.
    /// </summary>
    public ConditionalNodeLabelStyles ConditionalNodeLabelStyles {
      get {
        UniqueLinkedList<ConditionalNodeLabelStyle> list = new UniqueLinkedList<ConditionalNodeLabelStyle>();
        TreeNode result;
        foreach (DecimalTreeKind decimalTreeKind in this) {
          foreach (Node node in decimalTreeKind.Node.Children(typedRuleSet.Structure.ConditionalNodeLabelStyle)) {
            result = (TreeNode)node;
            list.Add(ConditionalNodeLabelStyle.New(typedRuleSet,result));
          }
        }
        return new ConditionalNodeLabelStyles(typedRuleSet, list);
      }
    }
    /// <summary>
    /// Every Vertex child goes through VertexNew without a cast, so any vertex type it returns is
    /// accepted here.
    /// </summary>
    public Vertices Vertices {
      get {
        UniqueLinkedList<Vertex> list = new UniqueLinkedList<Vertex>();
        TreeNode result;
        foreach (DecimalTreeKind decimalTreeKind in this) {
          foreach (Node node in decimalTreeKind.Node.Children(typedRuleSet.Structure.Vertex)) {
            result = (TreeNode)node;
            // Because the result is typed only as Vertex, a caller that needs a specific vertex
            // subtype must cast each item itself.
            list.Add(_InterfaceManager.VertexNew(typedRuleSet,result));
          }
        }
        return new Vertices(typedRuleSet, list);
      }
    }
    public WayVertices WayVertices {
      get {
        UniqueLinkedList<WayVertex> list = new UniqueLinkedList<WayVertex>();
        TreeNode result;
        foreach (DecimalTreeKind decimalTreeKind in this) {
          foreach (Node node in decimalTreeKind.Node.Children(typedRuleSet.Structure.WayVertex)) {
            result = (TreeNode)node;
            // A child for which VertexNew returns anything other than a WayVertex stops the read
            // with InvalidCastException, and the list built so far is discarded.
            list.Add((WayVertex)_InterfaceManager.VertexNew(typedRuleSet,result));
          }
        }
        return new WayVertices(typedRuleSet, list);
      }
    }
    public GuiVertices GuiVertices {
      get {
        UniqueLinkedList<GuiVertex> list = new UniqueLinkedList<GuiVertex>();
        TreeNode result;
        foreach (DecimalTreeKind decimalTreeKind in this) {
          foreach (Node node in decimalTreeKind.Node.Children(typedRuleSet.Structure.GuiVertex)) {
            result = (TreeNode)node;
            // Same rule as WayVertices: one wrong vertex type from VertexNew fails the whole read,
            // not just that child.
            list.Add((GuiVertex)_InterfaceManager.VertexNew(typedRuleSet,result));
          }
        }
        return new GuiVertices(typedRuleSet, list);
      }
    }
    /// <summary>
    /// Same single-child lookup as KeyUpdatingIncomingEvents: at most one event per entry, with
    /// entries lacking the child skipped, so indexes do not line up with the entries.
    /// </summary>
    public InsertingIncomingEvents InsertingIncomingEvents {
      get {
        UniqueLinkedList<InsertingIncomingEvent> list = new UniqueLinkedList<InsertingIncomingEvent>();
        OnlyNode result;
        foreach (DecimalTreeKind decimalTreeKind in this) {
          result = decimalTreeKind.Node.Child(typedRuleSet.Structure.InsertingIncomingEvent);
          if ((Node)result != (Node)null)  {
            list.Add(InsertingIncomingEvent.New(typedRuleSet,result));
          }
        }
        return new InsertingIncomingEvents(typedRuleSet, list);
      }
    }
    public DeletingIncomingEvents DeletingIncomingEvents {
      get {
        UniqueLinkedList<DeletingIncomingEvent> list = new UniqueLinkedList<DeletingIncomingEvent>();
        OnlyNode result;
        foreach (DecimalTreeKind decimalTreeKind in this) {
          // Deleting events use the same null test and skip rule as the inserting and key-updating
          // lookups.
          result = decimalTreeKind.Node.Child(typedRuleSet.Structure.DeletingIncomingEvent);
          if ((Node)result != (Node)null)  {
            list.Add(DeletingIncomingEvent.New(typedRuleSet,result));
          }
        }
        return new DeletingIncomingEvents(typedRuleSet, list);
      }
    }
    public UpdatingIncomingEvents UpdatingIncomingEvents {
      get {
        UniqueLinkedList<UpdatingIncomingEvent> list = new UniqueLinkedList<UpdatingIncomingEvent>();
        OnlyNode result;
        foreach (DecimalTreeKind decimalTreeKind in this) {
          // Updating events use the same null test and skip rule, keyed on the
          // UpdatingIncomingEvent child.
          result = decimalTreeKind.Node.Child(typedRuleSet.Structure.UpdatingIncomingEvent);
          if ((Node)result != (Node)null)  {
            list.Add(UpdatingIncomingEvent.New(typedRuleSet,result));
          }
        }
        return new UpdatingIncomingEvents(typedRuleSet, list);
      }
    }
    /// <summary>
    /// All Printing children of every entry, flattened into one list in entry order.
    /// </summary>
    public Printings Printings {
      get {
        UniqueLinkedList<Printing> list = new UniqueLinkedList<Printing>();
        TreeNode result;
        foreach (DecimalTreeKind decimalTreeKind in this) {
          foreach (Node node in decimalTreeKind.Node.Children(typedRuleSet.Structure.Printing)) {
            // Each child is cast to TreeNode before Printing.New runs, so a child of another node
            // type throws there and New is never reached.
            result = (TreeNode)node;
            list.Add(Printing.New(typedRuleSet,result));
          }
        }
        // When no entry has any Printing child, this still returns a Printings object, wrapping an
        // empty list.
        return new Printings(typedRuleSet, list);
      }
    }
  }
}
