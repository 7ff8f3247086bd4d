/*
 * Wraps rule-set heap nodes as typed Column objects and defines typed list classes that project,
 * sort and bulk-edit collections of other rule-set objects. A Column reads each attribute by
 * indexing its HeapNode with a Structure key, and each Column setter writes through the same
 * indexer with typedRuleSet.RoleNode as an extra argument. The contributor properties read
 * HeapNode.Contributor and choose a wrapper by testing the node against Structure kinds. The list
 * classes walk their own items and gather a related object from each into a UniqueLinkedList or
 * List, which is then wrapped in the matching list type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.TypedRuleSet {
  /// <summary>
  /// Typed view of a HeapNode of kind Structure.Column; CompareTo lets columns be sorted by Rank.
  /// </summary>
  public class Column: __TypedRuleSetObject, IComparable {
    // This is a little hack to allow efficient filtering "where HeapNode" in
    // the instances of <Columns>
    public HeapNode HeapNode {get {return (HeapNode)Node;}}
    /// <summary>
    /// Protected so that instances come from New, which checks the node kind first.
    /// </summary>
    protected Column(TypedRuleSet typedRuleSet, HeapNode columnHeapNode): base(typedRuleSet, columnHeapNode) {}
    public void Delete() {
      // Always throws, so a column is never removed through this wrapper; the message points the
      // caller to the contributor instead.
      throw new Exception("A HeapNode cannot be directly deleted. You should delete its contributor instead.");
    }
    /// <summary>
    /// Maps a null node to a null Column so that absent links read as null rather than failing; a
    /// non-null node of any kind other than Structure.Column raises ArgumentException.
    /// </summary>
    internal static Column New(TypedRuleSet typedRuleSet, HeapNode columnHeapNode) {
      if (columnHeapNode == null) return null;
      if (columnHeapNode.Is(typedRuleSet.Structure.Column)) return new Column(typedRuleSet, columnHeapNode);
      throw new ArgumentException("Unexpected type of HeapNode.");
    }
    /// <summary>
    /// Resolves the node that contributed this column by testing kinds in a fixed order; the first
    /// matching test decides the wrapper, so if a node satisfied more than one kind the earlier
    /// test wins.
    /// </summary>
    public __TypedRuleSetObject Contributor {
     get{
      Node node = HeapNode.Contributor;
                 // Each branch casts to the node class used by that kind: LinkNode for property,
                 // key-parent, unique-child-merged-view and child-link-nodes columns, OnlyNode for
                 // the others.
                 if(node.Is(typedRuleSet.Structure.PropertyColumn)) return PropertyColumn.New(typedRuleSet, (LinkNode)node);
       else if(node.Is(typedRuleSet.Structure.TreeKeyColumn)) return TreeKeyColumn.New(typedRuleSet, (OnlyNode)node);
       else if(node.Is(typedRuleSet.Structure.TreeParentNodeColumn)) return TreeParentNodeColumn.New(typedRuleSet, (OnlyNode)node);
       else if(node.Is(typedRuleSet.Structure.OnlyParentNodeColumn)) return OnlyParentNodeColumn.New(typedRuleSet, (OnlyNode)node);
       else if(node.Is(typedRuleSet.Structure.KeyParentNodeColumn)) return KeyParentNodeColumn.New(typedRuleSet, (LinkNode)node);
       else if(node.Is(typedRuleSet.Structure.ContributorNodeColumn)) return ContributorNodeColumn.New(typedRuleSet, (OnlyNode)node);
       else if(node.Is(typedRuleSet.Structure.UniqueChildMergedViewColumn)) return UniqueChildMergedViewColumn.New(typedRuleSet, (LinkNode)node);
       else if(node.Is(typedRuleSet.Structure.ChildLinkNodesColumn)) return ChildLinkNodesColumn.New(typedRuleSet, (LinkNode)node);
       else return new __TypedRuleSetObject(typedRuleSet, node);
      }
    }
    /// <summary>
    /// Unlike Contributor, each typed variant returns null when the contributor is of another kind
    /// instead of falling back to a generic wrapper; each call reads HeapNode.Contributor again.
    /// </summary>
    public PropertyColumn PropertyColumnContributor { get {
                      Node node = HeapNode.Contributor;
      if(node.Is(typedRuleSet.Structure.PropertyColumn)) return PropertyColumn.New(typedRuleSet, (LinkNode)node);
       else {return null;}
      }
     }
    public TreeKeyColumn TreeKeyColumnContributor { get {
     Node node = HeapNode.Contributor;
      if(node.Is(typedRuleSet.Structure.TreeKeyColumn)) return TreeKeyColumn.New(typedRuleSet, (OnlyNode)node);
       else {return null;}
      }
     }
    public TreeParentNodeColumn TreeParentNodeColumnContributor { get {
     Node node = HeapNode.Contributor;
      if(node.Is(typedRuleSet.Structure.TreeParentNodeColumn)) return TreeParentNodeColumn.New(typedRuleSet, (OnlyNode)node);
       else {return null;}
      }
     }
    public OnlyParentNodeColumn OnlyParentNodeColumnContributor { get {
     Node node = HeapNode.Contributor;
      if(node.Is(typedRuleSet.Structure.OnlyParentNodeColumn)) return OnlyParentNodeColumn.New(typedRuleSet, (OnlyNode)node);
       else {return null;}
      }
     }
    public KeyParentNodeColumn KeyParentNodeColumnContributor { get {
     Node node = HeapNode.Contributor;
      if(node.Is(typedRuleSet.Structure.KeyParentNodeColumn)) return KeyParentNodeColumn.New(typedRuleSet, (LinkNode)node);
       else {return null;}
      }
     }
    public ContributorNodeColumn ContributorNodeColumnContributor { get {
     Node node = HeapNode.Contributor;
      if(node.Is(typedRuleSet.Structure.ContributorNodeColumn)) return ContributorNodeColumn.New(typedRuleSet, (OnlyNode)node);
       else {return null;}
      }
     }
    public UniqueChildMergedViewColumn UniqueChildMergedViewColumnContributor { get {
     Node node = HeapNode.Contributor;
      if(node.Is(typedRuleSet.Structure.UniqueChildMergedViewColumn)) return UniqueChildMergedViewColumn.New(typedRuleSet, (LinkNode)node);
       else {return null;}
      }
     }
    public ChildLinkNodesColumn ChildLinkNodesColumnContributor { get {
     Node node = HeapNode.Contributor;
      if(node.Is(typedRuleSet.Structure.ChildLinkNodesColumn)) return ChildLinkNodesColumn.New(typedRuleSet, (LinkNode)node);
       else {return null;}
      }
     }
    /// <summary>
    /// The getter hands the stored link, possibly null, to View.New; the setter stores null for a
    /// null value and otherwise the wrapped node cast to LinkNode.
    /// </summary>
    public View View{
      get{
          LinkNode node = HeapNode[typedRuleSet.Structure.Column__View];
          return View.New(typedRuleSet, node);
      }
      set{
           HeapNode[typedRuleSet.Structure.Column__View, typedRuleSet.RoleNode] = value == null? null: (LinkNode)value.Node;
      }
    }
    /// <summary>
    /// Stored as a boxed value and cast to int on read; CompareTo uses it as the only sort key.
    /// </summary>
    public int Rank{
      get{
          return (int)HeapNode[typedRuleSet.Structure.Column__Rank];
      }
      set{
           HeapNode[typedRuleSet.Structure.Column__Rank, typedRuleSet.RoleNode] = value;
      }
    }
    /// <summary>
    /// Read with a string cast, so an attribute holding another type fails on read, not on write.
    /// </summary>
    public string AlternativeName{
      get{
          return (string)HeapNode[typedRuleSet.Structure.Column__AlternativeName];
      }
      set{
           HeapNode[typedRuleSet.Structure.Column__AlternativeName, typedRuleSet.RoleNode] = value;
      }
    }
    public string AlternativeHeader{
      get{
          return (string)HeapNode[typedRuleSet.Structure.Column__AlternativeHeader];
      }
      set{
           HeapNode[typedRuleSet.Structure.Column__AlternativeHeader, typedRuleSet.RoleNode] = value;
      }
    }
    /// <summary>
    /// Unboxed with a bool cast on each read; the setter stores the value under the caller's role
    /// node.
    /// </summary>
    public bool Displayed{
      get{
          return (bool)HeapNode[typedRuleSet.Structure.Column__Displayed];
      }
      set{
           HeapNode[typedRuleSet.Structure.Column__Displayed, typedRuleSet.RoleNode] = value;
      }
    }
    /// <summary>
    /// Kept as plain text here; nothing in this class evaluates it.
    /// </summary>
    public string DisplayingCondition{
      get{
          return (string)HeapNode[typedRuleSet.Structure.Column__DisplayingCondition];
      }
      set{
           HeapNode[typedRuleSet.Structure.Column__DisplayingCondition, typedRuleSet.RoleNode] = value;
      }
    }
    /// <summary>
    /// Reference attributes of TextAlignment and TextStyle kind are stored as TreeNodes; setters
    /// store null for a null value.
    /// </summary>
    public TextAlignment TextAlignment{
      get{
          TreeNode node = HeapNode[typedRuleSet.Structure.Column__TextAlignment];
          return TextAlignment.New(typedRuleSet, node);
      }
      set{
           HeapNode[typedRuleSet.Structure.Column__TextAlignment, typedRuleSet.RoleNode] = value == null? null: (TreeNode)value.Node;
      }
    }
    public TextStyle TextStyle{
      get{
          TreeNode node = HeapNode[typedRuleSet.Structure.Column__TextStyle];
          return TextStyle.New(typedRuleSet, node);
      }
      set{
           HeapNode[typedRuleSet.Structure.Column__TextStyle, typedRuleSet.RoleNode] = value == null? null: (TreeNode)value.Node;
      }
    }
    /// <summary>
    /// A second alignment and style pair kept apart from TextAlignment and TextStyle, under their
    /// own Structure keys.
    /// </summary>
    public TextAlignment UsedForHeaderAndNameTextAlignment{
      get{
          TreeNode node = HeapNode[typedRuleSet.Structure.Column__UsedForHeaderAndNameTextAlignment];
          return TextAlignment.New(typedRuleSet, node);
      }
      set{
           HeapNode[typedRuleSet.Structure.Column__UsedForHeaderAndNameTextAlignment, typedRuleSet.RoleNode] = value == null? null: (TreeNode)value.Node;
      }
    }
    public TextStyle UsedForHeaderAndNameTextStyle{
      get{
          TreeNode node = HeapNode[typedRuleSet.Structure.Column__UsedForHeaderAndNameTextStyle];
          return TextStyle.New(typedRuleSet, node);
      }
      set{
           HeapNode[typedRuleSet.Structure.Column__UsedForHeaderAndNameTextStyle, typedRuleSet.RoleNode] = value == null? null: (TreeNode)value.Node;
      }
    }
    /// <summary>
    /// Not stored on the node: computed on each access by evaluating the global Column
    /// NameExpression against this node.
    /// </summary>
    public string Name{get{
      // The using block disposes the read transaction once Evaluate returns or throws.
      using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)){
       return typedRuleSet.Global.Column.NameExpression.Evaluate(Node, transaction);
      }
    }}
    /// <summary>
    /// Orders by Rank ascending: ranks 2 and 5 give a negative result, equal ranks give 0, so their
    /// order after a sort is decided by the sort routine.
    /// </summary>
    public int CompareTo(object obj){
      if(obj is Column){
        Column column = (Column)obj;
        return Rank.CompareTo(column.Rank);
      }else{
        // A non-Column argument raises ArgumentException naming its type; a null argument fails
        // the is test and then reaches obj.GetType(), which raises NullReferenceException.
        throw new ArgumentException("Cannot compare a Column with a "+obj.GetType().ToString());
      }
    }
    /// <summary>
    /// Looks up one child of the LabelColumnTextStyle kind by its evaluation order and wraps
    /// whatever Child returns.
    /// </summary>
    public LabelColumnTextStyle LabelColumnTextStyle(int evaluationOrder) { // parent end
      TreeNode node = Node.Child(typedRuleSet.Structure.LabelColumnTextStyle, evaluationOrder);
      return global::Norrizo.Ralvivia.TypedRuleSet.LabelColumnTextStyle.New(typedRuleSet, node);
    }
    public LabelColumnTextStyles LabelColumnTextStyles {get{
      // Builds a new list on every access, in the order Node.Children yields, so changes made
      // after the call are not reflected.
      List<LabelColumnTextStyle> list = new List<LabelColumnTextStyle>();
      foreach(TreeNode node in Node.Children(typedRuleSet.Structure.LabelColumnTextStyle)) {list.Add(global::Norrizo.Ralvivia.TypedRuleSet.LabelColumnTextStyle.New(typedRuleSet, node));}
      return new LabelColumnTextStyles(typedRuleSet, list);
    }}
    /// <summary>
    /// Creates the child with its TextStyle attribute set through an initial StateNode; a null
    /// textStyle stores a null reference.
    /// </summary>
    public LabelColumnTextStyle InsertLabelColumnTextStyle(TextStyle textStyle) {
      TreeNode node = Node.InsertChild(this.TypedRuleSet.Structure.LabelColumnTextStyle, null, 
                            new StateNode(this.TypedRuleSet.Structure.LabelColumnTextStyle__TextStyle, textStyle == null ? null : textStyle.Node));
      return global::Norrizo.Ralvivia.TypedRuleSet.LabelColumnTextStyle.New(typedRuleSet, node);
    }
    /// <summary>
    /// Same lookup as LabelColumnTextStyle, but for the content-column style kind.
    /// </summary>
    public ContentColumnTextStyle ContentColumnTextStyle(int evaluationOrder) { // parent end
      TreeNode node = Node.Child(typedRuleSet.Structure.ContentColumnTextStyle, evaluationOrder);
      return global::Norrizo.Ralvivia.TypedRuleSet.ContentColumnTextStyle.New(typedRuleSet, node);
    }
    /// <summary>
    /// A fresh snapshot on each access, as with LabelColumnTextStyles.
    /// </summary>
    public ContentColumnTextStyles ContentColumnTextStyles {get{
      List<ContentColumnTextStyle> list = new List<ContentColumnTextStyle>();
      foreach(TreeNode node in Node.Children(typedRuleSet.Structure.ContentColumnTextStyle)) {list.Add(global::Norrizo.Ralvivia.TypedRuleSet.ContentColumnTextStyle.New(typedRuleSet, node));}
      return new ContentColumnTextStyles(typedRuleSet, list);
    }}
    /// <summary>
    /// Mirrors InsertLabelColumnTextStyle for the content-column style kind and its own TextStyle
    /// attribute key.
    /// </summary>
    public ContentColumnTextStyle InsertContentColumnTextStyle(TextStyle textStyle) {
      TreeNode node = Node.InsertChild(this.TypedRuleSet.Structure.ContentColumnTextStyle, null, 
                            new StateNode(this.TypedRuleSet.Structure.ContentColumnTextStyle__TextStyle, textStyle == null ? null : textStyle.Node));
      return global::Norrizo.Ralvivia.TypedRuleSet.ContentColumnTextStyle.New(typedRuleSet, node);
    }
    /// <summary>
    /// Collects children reached through the BasicColumn__Column key; the helper casts each to
    /// TreeNode, so a child of another node class raises InvalidCastException.
    /// </summary>
    public BasicColumns BasicColumns {get{return new BasicColumns(typedRuleSet, BasicColumns_Convert(Node.Children(typedRuleSet.Structure.BasicColumn__Column)));}}
        private List<BasicColumn> BasicColumns_Convert(IEnumerable<Node> kindNodes) {
          List<BasicColumn> list = new List<BasicColumn>();
          foreach(Node node in kindNodes){list.Add(BasicColumn.New(typedRuleSet, (TreeNode)node));}
          return list;}
  }
  /// <summary>
  /// Typed list of UniqueChildMergedViewColumn objects, built from either a UniqueLinkedList or a
  /// List.
  /// </summary>
  public class UniqueChildMergedViewColumns : __TypedRuleSetObjectList<UniqueChildMergedViewColumn>{
    internal UniqueChildMergedViewColumns(TypedRuleSet typedRuleSet, UniqueLinkedList<UniqueChildMergedViewColumn> enumerator): base(typedRuleSet, enumerator) { }
    internal UniqueChildMergedViewColumns(TypedRuleSet typedRuleSet, List<UniqueChildMergedViewColumn> enumerator): base(typedRuleSet, enumerator) { }
    /// <summary>
    /// One entry per item, taken from each item's ParentView and gathered into a UniqueLinkedList.
    /// </summary>
    public Views ParentViews { 
      get {
        UniqueLinkedList<View> list = new UniqueLinkedList<View>();
        foreach(UniqueChildMergedViewColumn uniqueChildMergedViewColumn in this){list.Add(uniqueChildMergedViewColumn.ParentView);}
        return new Views(typedRuleSet, list);
      }
    }
    public Views ChildViews { 
      get {
        UniqueLinkedList<View> list = new UniqueLinkedList<View>();
        foreach(UniqueChildMergedViewColumn uniqueChildMergedViewColumn in this){list.Add(uniqueChildMergedViewColumn.ChildView);}
        return new Views(typedRuleSet, list);
      }
    }
    /// <summary>
    /// Items without a Column child are skipped, so the result can be shorter than this list: three
    /// items of which one lacks a Column child give two columns.
    /// </summary>
    public Columns Columns { 
      get {
        UniqueLinkedList<Column> list = new UniqueLinkedList<Column>();
        foreach(UniqueChildMergedViewColumn uniqueChildMergedViewColumn in this){
          HeapNode heapNode = uniqueChildMergedViewColumn.Node.Child(typedRuleSet.Structure.Column);
          if(heapNode != null){list.Add(Column.New(typedRuleSet, heapNode));}
        }
        return new Columns(typedRuleSet, list);
      }
    }
  }
  /// <summary>
  /// Typed list of TypedEdge objects; Edges gathers each item's Edge into a UniqueLinkedList.
  /// </summary>
  public class TypedEdges : __TypedRuleSetObjectList<TypedEdge>{
    internal TypedEdges(TypedRuleSet typedRuleSet, UniqueLinkedList<TypedEdge> enumerator): base(typedRuleSet, enumerator) { }
    internal TypedEdges(TypedRuleSet typedRuleSet, List<TypedEdge> enumerator): base(typedRuleSet, enumerator) { }
    public Edges Edges { 
      get {
        UniqueLinkedList<Edge> list = new UniqueLinkedList<Edge>();
        foreach(TypedEdge typedEdge in this){list.Add(typedEdge.Edge);}
        return new Edges(typedRuleSet, list);
      }
    }
  }
  public class TextStyles : __TypedRuleSetObjectList<TextStyle>{
    internal TextStyles(TypedRuleSet typedRuleSet, UniqueLinkedList<TextStyle> enumerator): base(typedRuleSet, enumerator) { }
    internal TextStyles(TypedRuleSet typedRuleSet, List<TextStyle> enumerator): base(typedRuleSet, enumerator) { }
    /// <summary>
    /// Returns the rule set's root whatever the list holds, including when it is empty.
    /// </summary>
    public Root Root {
      get { 
        return typedRuleSet.Root;
      }
    }
    /// <summary>
    /// One name per item in current list order, kept in a plain List, so repeated names stay.
    /// </summary>
    public List<string> Names { 
      get {
        List<string> list = new List<string>();
        foreach(TextStyle textStyle in this){list.Add(textStyle.Name);}
        return list;
      }
    }
    /// <summary>
    /// Hides the base SortByName; string.Compare uses the current culture and places a null name
    /// before any non-null one.
    /// </summary>
    public new TextStyles SortByName() {
      return (TextStyles)Sort(delegate(TextStyle textStyle1, TextStyle textStyle2) {
        return string.Compare(textStyle1.Name, textStyle2.Name);
      });
    }
	/// <summary>
	/// Gathers each style's foreground color into a UniqueLinkedList wrapped as Colors, in list
	/// order.
	/// </summary>
	public Colors ForegroundColors { 
	  get {
		UniqueLinkedList<Color> list = new UniqueLinkedList<Color>();
        Color foregroundColor;
		foreach(TextStyle textStyle in this) {
		  foregroundColor = textStyle.ForegroundColor;
		  list.Add(foregroundColor); 
	    }
		return new Colors(typedRuleSet, list);
	  }
	}
	/// <summary>
	/// Same gathering as ForegroundColors, taken from each style's BackgroundColor.
	/// </summary>
	public Colors BackgroundColors { 
	  get {
		UniqueLinkedList<Color> list = new UniqueLinkedList<Color>();
        Color backgroundColor;
		foreach(TextStyle textStyle in this) {
		  backgroundColor = textStyle.BackgroundColor;
		  list.Add(backgroundColor); 
	    }
		return new Colors(typedRuleSet, list);
	  }
	}
	/// <summary>
	/// Gathers each style's FontStyle into a UniqueLinkedList wrapped as FontStyles.
	/// </summary>
	public FontStyles FontStyles { 
	  get {
		UniqueLinkedList<FontStyle> list = new UniqueLinkedList<FontStyle>();
        FontStyle fontStyle;
		foreach(TextStyle textStyle in this) {
		  fontStyle = textStyle.FontStyle;
		  list.Add(fontStyle); 
	    }
		return new FontStyles(typedRuleSet, list);
	  }
	}
	/// <summary>
	/// Gathers each style's FontFamily into a UniqueLinkedList wrapped as FontFamilies.
	/// </summary>
	public FontFamilies FontFamilies { 
	  get {
		UniqueLinkedList<FontFamily> list = new UniqueLinkedList<FontFamily>();
        FontFamily fontFamily;
		foreach(TextStyle textStyle in this) {
		  fontFamily = textStyle.FontFamily;
		  list.Add(fontFamily); 
	    }
		return new FontFamilies(typedRuleSet, list);
	  }
	}
  }
  /// <summary>
  /// Typed list of SystemIncomingEvent objects, with the same Root, Names and sorting helpers as
  /// TextStyles plus description helpers.
  /// </summary>
  public class SystemIncomingEvents : __TypedRuleSetObjectList<SystemIncomingEvent>{
    internal SystemIncomingEvents(TypedRuleSet typedRuleSet, UniqueLinkedList<SystemIncomingEvent> enumerator): base(typedRuleSet, enumerator) { }
    internal SystemIncomingEvents(TypedRuleSet typedRuleSet, List<SystemIncomingEvent> enumerator): base(typedRuleSet, enumerator) { }
    public Root Root {
      get { 
        return typedRuleSet.Root;
      }
    }
    public List<string> Names { 
      get {
        List<string> list = new List<string>();
        foreach(SystemIncomingEvent systemIncomingEvent in this){list.Add(systemIncomingEvent.Name);}
        return list;
      }
    }
    public new SystemIncomingEvents SortByName() {
      return (SystemIncomingEvents)Sort(delegate(SystemIncomingEvent systemIncomingEvent1, SystemIncomingEvent systemIncomingEvent2) {
        return string.Compare(systemIncomingEvent1.Name, systemIncomingEvent2.Name);
      });
    }
    /// <summary>
    /// One description per item in list order, duplicates kept.
    /// </summary>
    public List<string> Descriptions { 
      get {
        List<string> list = new List<string>();
        foreach(SystemIncomingEvent systemIncomingEvent in this){list.Add(systemIncomingEvent.Description);}
        return list;
      }
    }
    /// <summary>
    /// All assignments are made inside one TypedRuleSetBuffer and sent together once the loop ends;
    /// if an assignment throws, Send is skipped and the buffer is only disposed.
    /// </summary>
    public void SetDescriptionAcrossList(string value) {
      using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)){
        foreach(SystemIncomingEvent systemIncomingEvent in this){systemIncomingEvent.Description = value;}
        typedRuleSetBuffer.Send();
      }
    }
    /// <summary>
    /// Sorts by Description with the same string.Compare rules as SortByName.
    /// </summary>
    public new SystemIncomingEvents SortByDescription() {
      return (SystemIncomingEvents)Sort(delegate(SystemIncomingEvent systemIncomingEvent1, SystemIncomingEvent systemIncomingEvent2) {
        return string.Compare(systemIncomingEvent1.Description, systemIncomingEvent2.Description);
      });
    }
    /// <summary>
    /// As with Columns above, items without an IncomingEvent child are skipped rather than added as
    /// null.
    /// </summary>
    public IncomingEvents IncomingEvents { 
      get {
        UniqueLinkedList<IncomingEvent> list = new UniqueLinkedList<IncomingEvent>();
        foreach(SystemIncomingEvent systemIncomingEvent in this){
          HeapNode heapNode = systemIncomingEvent.Node.Child(typedRuleSet.Structure.IncomingEvent);
          if(heapNode != null){list.Add(IncomingEvent.New(typedRuleSet, heapNode));}
        }
        return new IncomingEvents(typedRuleSet, list);
      }
    }
  }
}
