/*
 * Projects a list of heap views belonging to one TypedRuleSet. Getters read one member per view
 * into either a plain List (one entry per view, in enumeration order, nulls kept) or a typed list
 * bound to the same rule set. Setters write one value to every view inside a TypedRuleSetBuffer
 * and send it once, and SortBy methods order the list by one string member through the base Sort.
 * Three getters walk each view's Node for child nodes and build wrappers from them, so their
 * results can be shorter or longer than the list itself.
 */
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.TypedRuleSet
{
 public class HeapViews: __TypedRuleSetObjectList<HeapView>
  {
   internal HeapViews(TypedRuleSet typedRuleSet, UniqueLinkedList<HeapView> enumerator):base(typedRuleSet, enumerator)
    {}
   internal HeapViews(TypedRuleSet typedRuleSet, List<HeapView> enumerator):base(typedRuleSet, enumerator)
    {}
   /// <summary>
   /// Each view contributes its WayVertex, kept in enumeration order and wrapped in a WayVertices
   /// bound to the same rule set.
   /// </summary>
   public WayVertices WayVertices
    {get
      {UniqueLinkedList<WayVertex> wayVertices= new UniqueLinkedList<WayVertex>();
       foreach(HeapView heapView in this)
        {wayVertices.Add(heapView.WayVertex);}
       return new WayVertices(typedRuleSet, wayVertices);}}
   public Kinds Kinds
    {get
      {UniqueLinkedList<Kind> kinds= new UniqueLinkedList<Kind>();
       foreach(HeapView heapView in this)
        {kinds.Add(heapView.Kind);}
       return new Kinds(typedRuleSet, kinds);}}
   /// <summary>
   /// Nullable so that a view whose ReadOnly is unset shows as null; the list always has exactly
   /// one entry per view.
   /// </summary>
   public List<bool?> ReadOnlies
    {get
      {List<bool?> readOnlies= new List<bool?>();
       foreach(HeapView heapView in this)
        {readOnlies.Add(heapView.ReadOnly);}
       return readOnlies;}}
   /// <summary>
   /// All views get the same value inside one buffer, and Send is then called once; passing null
   /// gives every view a null ReadOnly. If a setter throws, Send is skipped but the using block
   /// still disposes the buffer.
   /// </summary>
   public void SetReadOnlyAcrossList(bool? value)
    {using(TypedRuleSetBuffer typedRuleSetBuffer= new TypedRuleSetBuffer(typedRuleSet))
      {foreach(HeapView heapView in this)
        {heapView.ReadOnly= value;}
       typedRuleSetBuffer.Send();}}
   public List<string> AlternativeNames
    {get
      {List<string> alternativeNames= new List<string>();
       foreach(HeapView heapView in this)
        {alternativeNames.Add(heapView.AlternativeName);}
       return alternativeNames;}}
   public void SetAlternativeNameAcrossList(string value)
    {using(TypedRuleSetBuffer typedRuleSetBuffer= new TypedRuleSetBuffer(typedRuleSet))
      {foreach(HeapView heapView in this)
        {heapView.AlternativeName= value;}
       typedRuleSetBuffer.Send();}}
   /// <summary>
   /// string.Compare uses the current culture and ranks null below any string, so names "b", null,
   /// "a" come back as null, "a", "b". The cast requires the base Sort to return a HeapViews.
   /// </summary>
   public HeapViews SortByAlternativeName()
    {return (HeapViews)Sort((heapView1, heapView2) => string.Compare(heapView1.AlternativeName, heapView2.AlternativeName));}
   public List<string> AlternativeHeaders
    {get
      {List<string> alternativeHeaders= new List<string>();
       foreach(HeapView heapView in this)
        {alternativeHeaders.Add(heapView.AlternativeHeader);}
       return alternativeHeaders;}}
   public void SetAlternativeHeaderAcrossList(string value)
    {using(TypedRuleSetBuffer typedRuleSetBuffer= new TypedRuleSetBuffer(typedRuleSet))
      {foreach(HeapView heapView in this)
        {heapView.AlternativeHeader= value;}
       typedRuleSetBuffer.Send();}}
   /// <summary>
   /// Same culture-aware, null-first ordering as SortByAlternativeName, applied to
   /// AlternativeHeader.
   /// </summary>
   public HeapViews SortByAlternativeHeader()
    {return (HeapViews)Sort((heapView1, heapView2) => string.Compare(heapView1.AlternativeHeader, heapView2.AlternativeHeader));}
   public List<string> AlternativeNodeLabels
    {get
      {List<string> alternativeNodeLabels= new List<string>();
       foreach(HeapView heapView in this)
        {alternativeNodeLabels.Add(heapView.AlternativeNodeLabel);}
       return alternativeNodeLabels;}}
   /// <summary>
   /// Overwrites the label on every view with one shared value, including null, committed by a
   /// single Send.
   /// </summary>
   public void SetAlternativeNodeLabelAcrossList(string value)
    {using(TypedRuleSetBuffer typedRuleSetBuffer= new TypedRuleSetBuffer(typedRuleSet))
      {foreach(HeapView heapView in this)
        {heapView.AlternativeNodeLabel= value;}
       typedRuleSetBuffer.Send();}}
   public HeapViews SortByAlternativeNodeLabel()
    {return (HeapViews)Sort((heapView1, heapView2) => string.Compare(heapView1.AlternativeNodeLabel, heapView2.AlternativeNodeLabel));}
   public List<string> AlternativeNodeTooltips
    {get
      {List<string> alternativeNodeTooltips= new List<string>();
       foreach(HeapView heapView in this)
        {alternativeNodeTooltips.Add(heapView.AlternativeNodeTooltip);}
       return alternativeNodeTooltips;}}
   public void SetAlternativeNodeTooltipAcrossList(string value)
    {using(TypedRuleSetBuffer typedRuleSetBuffer= new TypedRuleSetBuffer(typedRuleSet))
      {foreach(HeapView heapView in this)
        {heapView.AlternativeNodeTooltip= value;}
       typedRuleSetBuffer.Send();}}
   public HeapViews SortByAlternativeNodeTooltip()
    {return (HeapViews)Sort((heapView1, heapView2) => string.Compare(heapView1.AlternativeNodeTooltip, heapView2.AlternativeNodeTooltip));}
   public List<string> AlternativeDescriptions
    {get
      {List<string> alternativeDescriptions= new List<string>();
       foreach(HeapView heapView in this)
        {alternativeDescriptions.Add(heapView.AlternativeDescription);}
       return alternativeDescriptions;}}
   public void SetAlternativeDescriptionAcrossList(string value)
    {using(TypedRuleSetBuffer typedRuleSetBuffer= new TypedRuleSetBuffer(typedRuleSet))
      {foreach(HeapView heapView in this)
        {heapView.AlternativeDescription= value;}
       typedRuleSetBuffer.Send();}}
   public HeapViews SortByAlternativeDescription()
    {return (HeapViews)Sort((heapView1, heapView2) => string.Compare(heapView1.AlternativeDescription, heapView2.AlternativeDescription));}
   public List<bool> CollapsedByDefaults
    {get
      {List<bool> collapsedByDefaults= new List<bool>();
       foreach(HeapView heapView in this)
        {collapsedByDefaults.Add(heapView.CollapsedByDefault);}
       return collapsedByDefaults;}}
   /// <summary>
   /// Collapsed flags are plain bool, so unlike ReadOnly there is no unset state; the value is
   /// written to every view before one Send.
   /// </summary>
   public void SetCollapsedByDefaultAcrossList(bool value)
    {using(TypedRuleSetBuffer typedRuleSetBuffer= new TypedRuleSetBuffer(typedRuleSet))
      {foreach(HeapView heapView in this)
        {heapView.CollapsedByDefault= value;}
       typedRuleSetBuffer.Send();}}
   /// <summary>
   /// Unlike the column getter below, no null test is applied here, so each view's icon is added as
   /// returned.
   /// </summary>
   public Icons AlternativeNodeIcons
    {get
      {UniqueLinkedList<Icon> alternativeNodeIcons= new UniqueLinkedList<Icon>();
       foreach(HeapView heapView in this)
        {Icon icon= heapView.AlternativeNodeIcon;
         alternativeNodeIcons.Add(icon);}
       return new Icons(typedRuleSet, alternativeNodeIcons);}}
   public TextStyles AlternativeNodeLabelTextStyles
    {get
      {UniqueLinkedList<TextStyle> alternativeNodeLabelTextStyles= new UniqueLinkedList<TextStyle>();
       foreach(HeapView heapView in this)
        {TextStyle textStyle= heapView.AlternativeNodeLabelTextStyle;
         alternativeNodeLabelTextStyles.Add(textStyle);}
       return new TextStyles(typedRuleSet, alternativeNodeLabelTextStyles);}}
   /// <summary>
   /// Looks up at most one ContributorNodeColumn child per view through the structure definition
   /// and skips views where Child returns null. With five views of which two have that child, the
   /// result holds two columns.
   /// </summary>
   public ContributorNodeColumns ContributorNodeColumns
    {get
      {UniqueLinkedList<ContributorNodeColumn> contributorNodeColumns= new UniqueLinkedList<ContributorNodeColumn>();
       foreach(HeapView heapView in this)
        {OnlyNode node= heapView.Node.Child(typedRuleSet.Structure.ContributorNodeColumn);
         if(node!= null)
          {contributorNodeColumns.Add(ContributorNodeColumn.New(typedRuleSet, node));}}
       return new ContributorNodeColumns(typedRuleSet, contributorNodeColumns);}}
   /// <summary>
   /// Flattens every ViewConditionalNodeIcon child of every view: views in list order, and each
   /// view's children in the order Children yields them. A view with none adds nothing, and one
   /// with three adds three.
   /// </summary>
   public ViewConditionalNodeIcons ViewConditionalNodeIcons
    {get
      {UniqueLinkedList<ViewConditionalNodeIcon> viewConditionalNodeIcons= new UniqueLinkedList<ViewConditionalNodeIcon>();
       foreach(HeapView heapView in this)
        {foreach(TreeNode node in heapView.Node.Children(typedRuleSet.Structure.ViewConditionalNodeIcon))
          {viewConditionalNodeIcons.Add(ViewConditionalNodeIcon.New(typedRuleSet, node));}}
       return new ViewConditionalNodeIcons(typedRuleSet, viewConditionalNodeIcons);}}
   /// <summary>
   /// Same flattening as the icon getter, but for label style children, each wrapped by
   /// ViewConditionalNodeLabelStyle.New with this rule set.
   /// </summary>
   public ViewConditionalNodeLabelStyles ViewConditionalNodeLabelStyles
    {get
      {UniqueLinkedList<ViewConditionalNodeLabelStyle> viewConditionalNodeLabelStyles= new UniqueLinkedList<ViewConditionalNodeLabelStyle>();
       foreach(HeapView heapView in this)
        {foreach(TreeNode node in heapView.Node.Children(typedRuleSet.Structure.ViewConditionalNodeLabelStyle))
          {viewConditionalNodeLabelStyles.Add(ViewConditionalNodeLabelStyle.New(typedRuleSet, node));}}
       return new ViewConditionalNodeLabelStyles(typedRuleSet, viewConditionalNodeLabelStyles);}}
  }
}
