/*
 * Wraps a list of BaseDecimalTreeKind items bound to one TypedRuleSet and runs bulk operations
 * over every item. Getters read one property from each item into a new list or typed collection.
 * Setters assign one value to each item inside a TypedRuleSetBuffer and then call Send. SortBy
 * methods pass a comparison on one property to the inherited Sort. Node-based getters walk each
 * item's Node and wrap the matching child nodes through New factories or
 * _InterfaceManager.VertexNew. Nothing is cached, so each getter enumerates the items again on
 * every access and builds its collection with the same typedRuleSet.
 */
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

using System.Collections.Generic;
namespace Norrizo.Ralvivia.TypedRuleSet {
/// <summary>
///A strongly typed list of BaseDecimalTreeKind 
///</summary>
public class BaseDecimalTreeKinds : __TypedRuleSetObjectList<BaseDecimalTreeKind> {

    /// <summary>
    /// Forwards both arguments unchanged to the base constructor. Because it is internal, only code
    /// in this assembly can build the list from a UniqueLinkedList.
    /// </summary>
    internal BaseDecimalTreeKinds(TypedRuleSet typedRuleSet, UniqueLinkedList<BaseDecimalTreeKind> enumerator)
        : base(typedRuleSet, enumerator) {
    }

    /// <summary>
    /// Same as the constructor above, but takes a plain List. Both overloads exist so callers
    /// holding either kind of sequence can wrap it without converting it first.
    /// </summary>
    internal BaseDecimalTreeKinds(TypedRuleSet typedRuleSet, List<BaseDecimalTreeKind> enumerator)
        : base(typedRuleSet, enumerator) {
    }

    /// <summary>
    /// Reads each item's Config in enumeration order into a fresh UniqueLinkedList and wraps it in
    /// Configs bound to this list's rule set. Each access rebuilds the collection, so keep the
    /// result if you need it more than once.
    /// </summary>
    public Configs Configs {
        get {
            UniqueLinkedList<Config> lst = new UniqueLinkedList<Config>();
            foreach (BaseDecimalTreeKind item in this) {
                lst.Add(item.Config);
            }
            return new Configs(this.typedRuleSet, lst);
        }
    }
    
    /// <summary>
    /// Builds a new List&lt;string&gt; with one entry per item, in enumeration order.
    /// List&lt;T&gt;.Add keeps nulls and duplicates: items coded "A", "A" and null give ["A", "A",
    /// null]. Changing the returned list does not change any item.
    /// </summary>
    public List<string> Codes {
        get {
            List<string> lst = new List<string>();
            foreach (BaseDecimalTreeKind item in this) {
                lst.Add(item.Code);
            }
            return lst;
        }
    }
    /// <summary>
    /// string.Compare is culture-sensitive. It puts null before any string and treats two nulls as
    /// equal, so items with a null Code come first. The result of the inherited Sort is cast back
    /// to BaseDecimalTreeKinds, and the cast throws InvalidCastException if Sort returns a
    /// different type.
    /// </summary>
    public BaseDecimalTreeKinds SortByCode()
    {
        return (BaseDecimalTreeKinds)Sort((baseDecimalTreeKind1,baseDecimalTreeKind2) => string.Compare(baseDecimalTreeKind1.Code,baseDecimalTreeKind2.Code));
    }
    
    /// <summary>
    /// Returns one decimal per item, in enumeration order. Three items holding 1.5, 0 and 2 give
    /// [1.5, 0, 2]. An empty list gives an empty List, not null.
    /// </summary>
    public List<decimal> KeyMinValues {
        get {
            List<decimal> lst = new List<decimal>();
            foreach (BaseDecimalTreeKind item in this) {
                lst.Add(item.KeyMinValue);
            }
            return lst;
        }
    }

    /// <summary>
    /// Gives every item the same KeyMinValue inside one buffer, so all the assignments are grouped
    /// under a single Send instead of being handled one by one. On an empty list the loop does
    /// nothing, but Send is still called.
    /// </summary>
    public void SetKeyMinValueAcrossList(decimal value)
    {
        // The buffer is created before the first assignment so every property set in the loop
        // happens while it is open. Moving an assignment outside the using block would take it out
        // of that grouping.
        using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
        {
            foreach(BaseDecimalTreeKind item in this)
            {
                item.KeyMinValue = value;
            }
            // Send is reached only after every assignment has succeeded. If a setter throws
            // partway through, Send is skipped and the using statement still runs Dispose on the
            // way out, leaving the earlier items already changed.
            buffer.Send();
        }
    }
    
    /// <summary>
    /// decimal.Compare returns -1, 0 or 1. For 2.5 and 10 it returns -1, so the 2.5 item comes
    /// first. Items with equal values compare as 0, and the inherited Sort decides their relative
    /// order.
    /// </summary>
    public BaseDecimalTreeKinds SortByKeyMinValue()
    {
        return (BaseDecimalTreeKinds)Sort((baseDecimalTreeKind1,baseDecimalTreeKind2) => decimal.Compare(baseDecimalTreeKind1.KeyMinValue, baseDecimalTreeKind2.KeyMinValue));

    }
    
    /// <summary>
    /// Read separately from KeyMinValues. The shown code does not relate the two, so the n-th
    /// entries of both lists belong to the same item only because both lists follow the same
    /// enumeration order.
    /// </summary>
    public List<decimal> KeyMaxValues {
        get {
            List<decimal> lst = new List<decimal>();
            foreach (BaseDecimalTreeKind item in this) {
                lst.Add(item.KeyMaxValue);
            }
            return lst;
        }
    }

    /// <summary>
    /// Same buffered pattern as SetKeyMinValueAcrossList. Setting 100 on three items makes three
    /// assignments and one Send. KeyMinValue is not touched, so the two bounds can be set in either
    /// order.
    /// </summary>
    public void SetKeyMaxValueAcrossList(decimal value)
    {
        using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
        {
            foreach(BaseDecimalTreeKind item in this)
            {
                item.KeyMaxValue = value;
            }
            buffer.Send();
        }
    }
    
    /// <summary>
    /// Orders by KeyMaxValue with decimal.Compare. The values 7, 3 and 7 sort to 3, 7, 7, and the
    /// two 7s keep whatever relative order Sort gives equal keys.
    /// </summary>
    public BaseDecimalTreeKinds SortByKeyMaxValue()
    {
        return (BaseDecimalTreeKinds)Sort((baseDecimalTreeKind1,baseDecimalTreeKind2) => decimal.Compare(baseDecimalTreeKind1.KeyMaxValue, baseDecimalTreeKind2.KeyMaxValue));

    }
    
    /// <summary>
    /// Collects KeyFormat strings in enumeration order, keeping nulls and duplicates. The list is
    /// detached from the items, so editing it has no effect on them.
    /// </summary>
    public List<string> KeyFormats {
        get {
            List<string> lst = new List<string>();
            foreach (BaseDecimalTreeKind item in this) {
                lst.Add(item.KeyFormat);
            }
            return lst;
        }
    }

    /// <summary>
    /// Writes one KeyFormat to every item under a single buffer and Send. Passing null assigns null
    /// to each item; this method does no check of its own.
    /// </summary>
    public void SetKeyFormatAcrossList(string value)
    {
        using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
        {
            foreach(BaseDecimalTreeKind item in this)
            {
                item.KeyFormat = value;
            }
            buffer.Send();
        }
    }
    
    /// <summary>
    /// Sorts by KeyFormat with culture-sensitive string.Compare, so null formats come first.
    /// </summary>
    public BaseDecimalTreeKinds SortByKeyFormat()
    {
        return (BaseDecimalTreeKinds)Sort((baseDecimalTreeKind1,baseDecimalTreeKind2) => string.Compare(baseDecimalTreeKind1.KeyFormat,baseDecimalTreeKind2.KeyFormat));
    }
    
    /// <summary>
    /// Collects KeyCode strings in enumeration order, one per item.
    /// </summary>
    public List<string> KeyCodes {
        get {
            List<string> lst = new List<string>();
            foreach (BaseDecimalTreeKind item in this) {
                lst.Add(item.KeyCode);
            }
            return lst;
        }
    }

    /// <summary>
    /// Assigns the same KeyCode to every item inside one buffer. Nothing in this method stops all
    /// items from ending up with an identical code.
    /// </summary>
    public void SetKeyCodeAcrossList(string value)
    {
        using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
        {
            foreach(BaseDecimalTreeKind item in this)
            {
                item.KeyCode = value;
            }
            buffer.Send();
        }
    }
    
    /// <summary>
    /// Sorts by KeyCode. This comparison is independent of SortByCode, which compares the Code
    /// property instead.
    /// </summary>
    public BaseDecimalTreeKinds SortByKeyCode()
    {
        return (BaseDecimalTreeKinds)Sort((baseDecimalTreeKind1,baseDecimalTreeKind2) => string.Compare(baseDecimalTreeKind1.KeyCode,baseDecimalTreeKind2.KeyCode));
    }
    
    /// <summary>
    /// Collects KeyName values, one per item, in enumeration order.
    /// </summary>
    public List<string> KeyNames {
        get {
            List<string> lst = new List<string>();
            foreach (BaseDecimalTreeKind item in this) {
                lst.Add(item.KeyName);
            }
            return lst;
        }
    }

    /// <summary>
    /// Buffered bulk assignment of KeyName, followed by one Send once every item is set.
    /// </summary>
    public void SetKeyNameAcrossList(string value)
    {
        using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
        {
            foreach(BaseDecimalTreeKind item in this)
            {
                item.KeyName = value;
            }
            buffer.Send();
        }
    }
    
    /// <summary>
    /// Sorts by KeyName with string.Compare, putting nulls before any text.
    /// </summary>
    public BaseDecimalTreeKinds SortByKeyName()
    {
        return (BaseDecimalTreeKinds)Sort((baseDecimalTreeKind1,baseDecimalTreeKind2) => string.Compare(baseDecimalTreeKind1.KeyName,baseDecimalTreeKind2.KeyName));
    }
    
    /// <summary>
    /// Collects KeyHeader values in enumeration order.
    /// </summary>
    public List<string> KeyHeaders {
        get {
            List<string> lst = new List<string>();
            foreach (BaseDecimalTreeKind item in this) {
                lst.Add(item.KeyHeader);
            }
            return lst;
        }
    }

    /// <summary>
    /// Assigns one KeyHeader to each item under a single buffer.
    /// </summary>
    public void SetKeyHeaderAcrossList(string value)
    {
        using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
        {
            foreach(BaseDecimalTreeKind item in this)
            {
                item.KeyHeader = value;
            }
            buffer.Send();
        }
    }
    
    /// <summary>
    /// Sorts by KeyHeader using culture-sensitive string comparison.
    /// </summary>
    public BaseDecimalTreeKinds SortByKeyHeader()
    {
        return (BaseDecimalTreeKinds)Sort((baseDecimalTreeKind1,baseDecimalTreeKind2) => string.Compare(baseDecimalTreeKind1.KeyHeader,baseDecimalTreeKind2.KeyHeader));
    }
    
    /// <summary>
    /// Collects KeyDescription values in enumeration order.
    /// </summary>
    public List<string> KeyDescriptions {
        get {
            List<string> lst = new List<string>();
            foreach (BaseDecimalTreeKind item in this) {
                lst.Add(item.KeyDescription);
            }
            return lst;
        }
    }

    /// <summary>
    /// Assigns one KeyDescription to each item under a single buffer. Send is skipped if any
    /// assignment throws.
    /// </summary>
    public void SetKeyDescriptionAcrossList(string value)
    {
        using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
        {
            foreach(BaseDecimalTreeKind item in this)
            {
                item.KeyDescription = value;
            }
            buffer.Send();
        }
    }
    
    /// <summary>
    /// Sorts by KeyDescription with string.Compare.
    /// </summary>
    public BaseDecimalTreeKinds SortByKeyDescription()
    {
        return (BaseDecimalTreeKinds)Sort((baseDecimalTreeKind1,baseDecimalTreeKind2) => string.Compare(baseDecimalTreeKind1.KeyDescription,baseDecimalTreeKind2.KeyDescription));
    }
    
    /// <summary>
    /// Returns one bool per item. In this class, bool properties have a getter and a bulk setter
    /// but no SortBy method.
    /// </summary>
    public List<bool> CanBeFrozens {
        get {
            List<bool> lst = new List<bool>();
            foreach (BaseDecimalTreeKind item in this) {
                lst.Add(item.CanBeFrozen);
            }
            return lst;
        }
    }

    /// <summary>
    /// Sets CanBeFrozen on every item under one buffer. Passing false to a list where every item is
    /// already false still performs each assignment and calls Send.
    /// </summary>
    public void SetCanBeFrozenAcrossList(bool value)
    {
        using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
        {
            foreach(BaseDecimalTreeKind item in this)
            {
                item.CanBeFrozen = value;
            }
            buffer.Send();
        }
    }
    
    /// <summary>
    /// Collects AreTypedConstantsGenerated flags, one per item, in enumeration order.
    /// </summary>
    public List<bool> AreTypedConstantsGenerateds {
        get {
            List<bool> lst = new List<bool>();
            foreach (BaseDecimalTreeKind item in this) {
                lst.Add(item.AreTypedConstantsGenerated);
            }
            return lst;
        }
    }

    /// <summary>
    /// Buffered bulk assignment of AreTypedConstantsGenerated, followed by one Send.
    /// </summary>
    public void SetAreTypedConstantsGeneratedAcrossList(bool value)
    {
        using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
        {
            foreach(BaseDecimalTreeKind item in this)
            {
                item.AreTypedConstantsGenerated = value;
            }
            buffer.Send();
        }
    }
    
    /// <summary>
    /// Collects Name values, keeping nulls and duplicates.
    /// </summary>
    public List<string> Names {
        get {
            List<string> lst = new List<string>();
            foreach (BaseDecimalTreeKind item in this) {
                lst.Add(item.Name);
            }
            return lst;
        }
    }

    /// <summary>
    /// Gives every item the same Name inside one buffer. This method does not check whether names
    /// should differ between items.
    /// </summary>
    public void SetNameAcrossList(string value)
    {
        using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
        {
            foreach(BaseDecimalTreeKind item in this)
            {
                item.Name = value;
            }
            buffer.Send();
        }
    }
    
    /// <summary>
    /// Sorts by Name with culture-sensitive string.Compare.
    /// </summary>
    public BaseDecimalTreeKinds SortByName()
    {
        return (BaseDecimalTreeKinds)Sort((baseDecimalTreeKind1,baseDecimalTreeKind2) => string.Compare(baseDecimalTreeKind1.Name,baseDecimalTreeKind2.Name));
    }
    
    /// <summary>
    /// Collects NodeNameFormula strings as stored. Nothing here evaluates them.
    /// </summary>
    public List<string> NodeNameFormulas {
        get {
            List<string> lst = new List<string>();
            foreach (BaseDecimalTreeKind item in this) {
                lst.Add(item.NodeNameFormula);
            }
            return lst;
        }
    }

    /// <summary>
    /// Assigns one NodeNameFormula to each item under a single buffer and Send.
    /// </summary>
    public void SetNodeNameFormulaAcrossList(string value)
    {
        using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
        {
            foreach(BaseDecimalTreeKind item in this)
            {
                item.NodeNameFormula = value;
            }
            buffer.Send();
        }
    }
    
    /// <summary>
    /// Sorts by the formula text itself, compared as a plain string.
    /// </summary>
    public BaseDecimalTreeKinds SortByNodeNameFormula()
    {
        return (BaseDecimalTreeKinds)Sort((baseDecimalTreeKind1,baseDecimalTreeKind2) => string.Compare(baseDecimalTreeKind1.NodeNameFormula,baseDecimalTreeKind2.NodeNameFormula));
    }
    
    /// <summary>
    /// Collects Header values in enumeration order.
    /// </summary>
    public List<string> Headers {
        get {
            List<string> lst = new List<string>();
            foreach (BaseDecimalTreeKind item in this) {
                lst.Add(item.Header);
            }
            return lst;
        }
    }

    /// <summary>
    /// Buffered bulk assignment of Header.
    /// </summary>
    public void SetHeaderAcrossList(string value)
    {
        using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
        {
            foreach(BaseDecimalTreeKind item in this)
            {
                item.Header = value;
            }
            buffer.Send();
        }
    }
    
    /// <summary>
    /// Sorts by Header with string.Compare.
    /// </summary>
    public BaseDecimalTreeKinds SortByHeader()
    {
        return (BaseDecimalTreeKinds)Sort((baseDecimalTreeKind1,baseDecimalTreeKind2) => string.Compare(baseDecimalTreeKind1.Header,baseDecimalTreeKind2.Header));
    }
    
    /// <summary>
    /// Collects Description values in enumeration order.
    /// </summary>
    public List<string> Descriptions {
        get {
            List<string> lst = new List<string>();
            foreach (BaseDecimalTreeKind item in this) {
                lst.Add(item.Description);
            }
            return lst;
        }
    }

    /// <summary>
    /// Assigns one Description to each item under a single buffer.
    /// </summary>
    public void SetDescriptionAcrossList(string value)
    {
        using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
        {
            foreach(BaseDecimalTreeKind item in this)
            {
                item.Description = value;
            }
            buffer.Send();
        }
    }
    
    /// <summary>
    /// Sorts by Description, with null descriptions first.
    /// </summary>
    public BaseDecimalTreeKinds SortByDescription()
    {
        return (BaseDecimalTreeKinds)Sort((baseDecimalTreeKind1,baseDecimalTreeKind2) => string.Compare(baseDecimalTreeKind1.Description,baseDecimalTreeKind2.Description));
    }
    
    /// <summary>
    /// Collects NodeLabelFormula strings as stored.
    /// </summary>
    public List<string> NodeLabelFormulas {
        get {
            List<string> lst = new List<string>();
            foreach (BaseDecimalTreeKind item in this) {
                lst.Add(item.NodeLabelFormula);
            }
            return lst;
        }
    }

    /// <summary>
    /// Buffered bulk assignment of NodeLabelFormula.
    /// </summary>
    public void SetNodeLabelFormulaAcrossList(string value)
    {
        using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
        {
            foreach(BaseDecimalTreeKind item in this)
            {
                item.NodeLabelFormula = value;
            }
            buffer.Send();
        }
    }
    
    /// <summary>
    /// Sorts by NodeLabelFormula text with string.Compare.
    /// </summary>
    public BaseDecimalTreeKinds SortByNodeLabelFormula()
    {
        return (BaseDecimalTreeKinds)Sort((baseDecimalTreeKind1,baseDecimalTreeKind2) => string.Compare(baseDecimalTreeKind1.NodeLabelFormula,baseDecimalTreeKind2.NodeLabelFormula));
    }
    
    /// <summary>
    /// Collects NodeTooltip values in enumeration order.
    /// </summary>
    public List<string> NodeTooltips {
        get {
            List<string> lst = new List<string>();
            foreach (BaseDecimalTreeKind item in this) {
                lst.Add(item.NodeTooltip);
            }
            return lst;
        }
    }

    /// <summary>
    /// Assigns one NodeTooltip to each item under a single buffer.
    /// </summary>
    public void SetNodeTooltipAcrossList(string value)
    {
        using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
        {
            foreach(BaseDecimalTreeKind item in this)
            {
                item.NodeTooltip = value;
            }
            buffer.Send();
        }
    }
    
    /// <summary>
    /// Sorts by NodeTooltip with culture-sensitive comparison.
    /// </summary>
    public BaseDecimalTreeKinds SortByNodeTooltip()
    {
        return (BaseDecimalTreeKinds)Sort((baseDecimalTreeKind1,baseDecimalTreeKind2) => string.Compare(baseDecimalTreeKind1.NodeTooltip,baseDecimalTreeKind2.NodeTooltip));
    }
    
    /// <summary>
    /// Collects GroupingNodeCode values, one per item.
    /// </summary>
    public List<string> GroupingNodeCodes {
        get {
            List<string> lst = new List<string>();
            foreach (BaseDecimalTreeKind item in this) {
                lst.Add(item.GroupingNodeCode);
            }
            return lst;
        }
    }

    /// <summary>
    /// Buffered bulk assignment of GroupingNodeCode, followed by one Send.
    /// </summary>
    public void SetGroupingNodeCodeAcrossList(string value)
    {
        using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
        {
            foreach(BaseDecimalTreeKind item in this)
            {
                item.GroupingNodeCode = value;
            }
            buffer.Send();
        }
    }
    
    /// <summary>
    /// Sorts by GroupingNodeCode with string.Compare.
    /// </summary>
    public BaseDecimalTreeKinds SortByGroupingNodeCode()
    {
        return (BaseDecimalTreeKinds)Sort((baseDecimalTreeKind1,baseDecimalTreeKind2) => string.Compare(baseDecimalTreeKind1.GroupingNodeCode,baseDecimalTreeKind2.GroupingNodeCode));
    }
    
    /// <summary>
    /// Collects GroupingNodeLabel values in enumeration order.
    /// </summary>
    public List<string> GroupingNodeLabels {
        get {
            List<string> lst = new List<string>();
            foreach (BaseDecimalTreeKind item in this) {
                lst.Add(item.GroupingNodeLabel);
            }
            return lst;
        }
    }

    /// <summary>
    /// Assigns one GroupingNodeLabel to each item under a single buffer.
    /// </summary>
    public void SetGroupingNodeLabelAcrossList(string value)
    {
        using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
        {
            foreach(BaseDecimalTreeKind item in this)
            {
                item.GroupingNodeLabel = value;
            }
            buffer.Send();
        }
    }
    
    /// <summary>
    /// Sorts by GroupingNodeLabel, with null labels first.
    /// </summary>
    public BaseDecimalTreeKinds SortByGroupingNodeLabel()
    {
        return (BaseDecimalTreeKinds)Sort((baseDecimalTreeKind1,baseDecimalTreeKind2) => string.Compare(baseDecimalTreeKind1.GroupingNodeLabel,baseDecimalTreeKind2.GroupingNodeLabel));
    }
    
    /// <summary>
    /// Returns one IsReferenceData flag per item. Like the other bool properties, it has no sort
    /// method.
    /// </summary>
    public List<bool> IsReferenceDatas {
        get {
            List<bool> lst = new List<bool>();
            foreach (BaseDecimalTreeKind item in this) {
                lst.Add(item.IsReferenceData);
            }
            return lst;
        }
    }

    /// <summary>
    /// Sets IsReferenceData on every item inside one buffer, then calls Send once.
    /// </summary>
    public void SetIsReferenceDataAcrossList(bool value)
    {
        using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
        {
            foreach(BaseDecimalTreeKind item in this)
            {
                item.IsReferenceData = value;
            }
            buffer.Send();
        }
    }
    
    /// <summary>
    /// Gathers each item's NodeKeyTextStyle into a UniqueLinkedList and wraps it in TextStyles
    /// bound to this rule set. These reference-valued properties have no bulk setter or sort here,
    /// only this read-only view. The local is reused on each pass through the loop.
    /// </summary>
    public TextStyles NodeKeyTextStyles {
        get {
            UniqueLinkedList<TextStyle> lst = new UniqueLinkedList<TextStyle>();
            TextStyle textStyle;
            foreach (BaseDecimalTreeKind item in this) {
                textStyle = item.NodeKeyTextStyle;
                lst.Add(textStyle);
            }
            
            return new TextStyles(this.typedRuleSet, lst);
        }
    }
    
    /// <summary>
    /// Same gathering pattern for NodeKeyTextAlignment, returned as a TextAlignments collection.
    /// </summary>
    public TextAlignments NodeKeyTextAlignments {
        get {
            UniqueLinkedList<TextAlignment> lst = new UniqueLinkedList<TextAlignment>();
            TextAlignment textAlignment;
            foreach (BaseDecimalTreeKind item in this) {
                textAlignment = item.NodeKeyTextAlignment;
                lst.Add(textAlignment);
            }
            
            return new TextAlignments(this.typedRuleSet, lst);
        }
    }
    
    /// <summary>
    /// Gathers each item's LazyLoading into a LazyLoadings collection bound to this rule set.
    /// </summary>
    public LazyLoadings LazyLoadings {
        get {
            UniqueLinkedList<LazyLoading> lst = new UniqueLinkedList<LazyLoading>();
            LazyLoading lazyLoading;
            foreach (BaseDecimalTreeKind item in this) {
                lazyLoading = item.LazyLoading;
                lst.Add(lazyLoading);
            }
            
            return new LazyLoadings(this.typedRuleSet, lst);
        }
    }
    
    /// <summary>
    /// Gathers each item's MigrationBehaviour in enumeration order into MigrationBehaviours.
    /// </summary>
    public MigrationBehaviours MigrationBehaviours {
        get {
            UniqueLinkedList<MigrationBehaviour> lst = new UniqueLinkedList<MigrationBehaviour>();
            MigrationBehaviour migrationBehaviour;
            foreach (BaseDecimalTreeKind item in this) {
                migrationBehaviour = item.MigrationBehaviour;
                lst.Add(migrationBehaviour);
            }
            
            return new MigrationBehaviours(this.typedRuleSet, lst);
        }
    }
    
    /// <summary>
    /// Gathers each item's NodeIcon into an Icons collection.
    /// </summary>
    public Icons NodeIcons {
        get {
            UniqueLinkedList<Icon> lst = new UniqueLinkedList<Icon>();
            Icon icon;
            foreach (BaseDecimalTreeKind item in this) {
                icon = item.NodeIcon;
                lst.Add(icon);
            }
            
            return new Icons(this.typedRuleSet, lst);
        }
    }
    
    /// <summary>
    /// Gathers NodeLabelTextStyle values into TextStyles, separately from the NodeKeyTextStyles
    /// view above.
    /// </summary>
    public TextStyles NodeLabelTextStyles {
        get {
            UniqueLinkedList<TextStyle> lst = new UniqueLinkedList<TextStyle>();
            TextStyle textStyle;
            foreach (BaseDecimalTreeKind item in this) {
                textStyle = item.NodeLabelTextStyle;
                lst.Add(textStyle);
            }
            
            return new TextStyles(this.typedRuleSet, lst);
        }
    }
    
    /// <summary>
    /// Gathers each item's GroupingNodeIcon into Icons, separately from NodeIcons.
    /// </summary>
    public Icons GroupingNodeIcons {
        get {
            UniqueLinkedList<Icon> lst = new UniqueLinkedList<Icon>();
            Icon icon;
            foreach (BaseDecimalTreeKind item in this) {
                icon = item.GroupingNodeIcon;
                lst.Add(icon);
            }
            
            return new Icons(this.typedRuleSet, lst);
        }
    }
    
    /// <summary>
    /// Gathers GroupingNodeLabelTextStyle values into a TextStyles collection.
    /// </summary>
    public TextStyles GroupingNodeLabelTextStyles {
        get {
            UniqueLinkedList<TextStyle> lst = new UniqueLinkedList<TextStyle>();
            TextStyle textStyle;
            foreach (BaseDecimalTreeKind item in this) {
                textStyle = item.GroupingNodeLabelTextStyle;
                lst.Add(textStyle);
            }
            
            return new TextStyles(this.typedRuleSet, lst);
        }
    }
    
    /// <summary>
    /// Gathers each item's StorageMode into StorageModes.
    /// </summary>
    public StorageModes StorageModes {
        get {
            UniqueLinkedList<StorageMode> lst = new UniqueLinkedList<StorageMode>();
            StorageMode storageMode;
            foreach (BaseDecimalTreeKind item in this) {
                storageMode = item.StorageMode;
                lst.Add(storageMode);
            }
            
            return new StorageModes(this.typedRuleSet, lst);
        }
    }
    
    /// <summary>
    /// Gathers each item's ParentKind into a Kinds collection bound to this rule set.
    /// </summary>
    public Kinds ParentKinds {
        get {
            UniqueLinkedList<Kind> lst = new UniqueLinkedList<Kind>();
            Kind kind;
            foreach (BaseDecimalTreeKind item in this) {
                kind = item.ParentKind;
                lst.Add(kind);
            }
            
            return new Kinds(this.typedRuleSet, lst);
        }
    }
    
    /// <summary>
    /// Looks up at most one KeyUpdatingIncomingEvent child node per item and skips items where
    /// Child returns null. The result can therefore be shorter than the list: three items with one
    /// matching child give one event. Each access wraps the nodes again through New.
    /// </summary>
    public KeyUpdatingIncomingEvents KeyUpdatingIncomingEvents {
        get {
            UniqueLinkedList<KeyUpdatingIncomingEvent> lst = new UniqueLinkedList<KeyUpdatingIncomingEvent>();
            OnlyNode node;
            foreach (BaseDecimalTreeKind target in this) {
                // The rule set's Structure supplies the descriptor that picks which child node to
                // fetch. Child returns a single OnlyNode, not a sequence.
                node = target.Node.Child(this.typedRuleSet.Structure.KeyUpdatingIncomingEvent);
                if (node != null) {
                    lst.Add(KeyUpdatingIncomingEvent.New(this.typedRuleSet, node));
                }
            }
            
            return new KeyUpdatingIncomingEvents(this.typedRuleSet, lst);
        }
    }
    
    /// <summary>
    /// Flattens every matching child of every item into one collection, in item order and then
    /// child order. Two items with two children and no children give two vertices, both from the
    /// first item.
    /// </summary>
    public TreeWayVertices TreeWayVertices {
        get {
            UniqueLinkedList<TreeWayVertex> lst = new UniqueLinkedList<TreeWayVertex>();
            foreach (BaseDecimalTreeKind target in this) {
                foreach (TreeNode item in target.Node.Children(this.typedRuleSet.Structure.TreeWayVertex)) {
                    lst.Add(TreeWayVertex.New(this.typedRuleSet, (TreeNode)item));
                }
            }
            
            return new TreeWayVertices(this.typedRuleSet, lst);
        }
    }
    
    /// <summary>
    /// Same flattening for TreeGuiVertex children, each wrapped through TreeGuiVertex.New.
    /// </summary>
    public TreeGuiVertices TreeGuiVertices {
        get {
            UniqueLinkedList<TreeGuiVertex> lst = new UniqueLinkedList<TreeGuiVertex>();
            foreach (BaseDecimalTreeKind target in this) {
                foreach (TreeNode item in target.Node.Children(this.typedRuleSet.Structure.TreeGuiVertex)) {
                    lst.Add(TreeGuiVertex.New(this.typedRuleSet, (TreeNode)item));
                }
            }
            
            return new TreeGuiVertices(this.typedRuleSet, lst);
        }
    }
    
    /// <summary>
    /// Vertex children are built through _InterfaceManager.VertexNew, which returns a general
    /// Vertex. The cast to TreeVertex throws InvalidCastException if the created object is of
    /// another type.
    /// </summary>
    public TreeVertices TreeVertices {
        get {
            UniqueLinkedList<TreeVertex> lst = new UniqueLinkedList<TreeVertex>();
            foreach (BaseDecimalTreeKind target in this) {
                foreach (TreeNode item in target.Node.Children(this.typedRuleSet.Structure.TreeVertex)) {
                    lst.Add((TreeVertex)_InterfaceManager.VertexNew(this.typedRuleSet, (TreeNode)item));
                }
            }
            
            return new TreeVertices(this.typedRuleSet, lst);
        }
    }
    
    /// <summary>
    /// Builds MonoParentWayVertex children through VertexNew and casts each one. Item order comes
    /// first, then child order.
    /// </summary>
    public MonoParentWayVertices MonoParentWayVertices {
        get {
            UniqueLinkedList<MonoParentWayVertex> lst = new UniqueLinkedList<MonoParentWayVertex>();
            foreach (BaseDecimalTreeKind target in this) {
                foreach (TreeNode item in target.Node.Children(this.typedRuleSet.Structure.MonoParentWayVertex)) {
                    lst.Add((MonoParentWayVertex)_InterfaceManager.VertexNew(this.typedRuleSet, (TreeNode)item));
                }
            }
            
            return new MonoParentWayVertices(this.typedRuleSet, lst);
        }
    }
    
    /// <summary>
    /// Same factory-and-cast pattern for MonoParentGuiVertex children.
    /// </summary>
    public MonoParentGuiVertices MonoParentGuiVertices {
        get {
            UniqueLinkedList<MonoParentGuiVertex> lst = new UniqueLinkedList<MonoParentGuiVertex>();
            foreach (BaseDecimalTreeKind target in this) {
                foreach (TreeNode item in target.Node.Children(this.typedRuleSet.Structure.MonoParentGuiVertex)) {
                    lst.Add((MonoParentGuiVertex)_InterfaceManager.VertexNew(this.typedRuleSet, (TreeNode)item));
                }
            }
            
            return new MonoParentGuiVertices(this.typedRuleSet, lst);
        }
    }
    
    /// <summary>
    /// Same factory-and-cast pattern for MonoParentVertex children.
    /// </summary>
    public MonoParentVertices MonoParentVertices {
        get {
            UniqueLinkedList<MonoParentVertex> lst = new UniqueLinkedList<MonoParentVertex>();
            foreach (BaseDecimalTreeKind target in this) {
                foreach (TreeNode item in target.Node.Children(this.typedRuleSet.Structure.MonoParentVertex)) {
                    lst.Add((MonoParentVertex)_InterfaceManager.VertexNew(this.typedRuleSet, (TreeNode)item));
                }
            }
            
            return new MonoParentVertices(this.typedRuleSet, lst);
        }
    }
    
    /// <summary>
    /// Fetches at most one DsetaClass child per item as a HeapNode, not the OnlyNode used by the
    /// event getters, and skips items without one.
    /// </summary>
    public DsetaClasses DsetaClasses {
        get {
            UniqueLinkedList<DsetaClass> lst = new UniqueLinkedList<DsetaClass>();
            HeapNode node;
            foreach (BaseDecimalTreeKind target in this) {
                node = target.Node.Child(this.typedRuleSet.Structure.DsetaClass);
                if (node != null) {
                    lst.Add(DsetaClass.New(this.typedRuleSet, node));
                }
            }
            
            return new DsetaClasses(this.typedRuleSet, lst);
        }
    }
    
    /// <summary>
    /// Flattens every ConditionalNodeIcon child of every item, each wrapped through
    /// ConditionalNodeIcon.New.
    /// </summary>
    public ConditionalNodeIcons ConditionalNodeIcons {
        get {
            UniqueLinkedList<ConditionalNodeIcon> lst = new UniqueLinkedList<ConditionalNodeIcon>();
            foreach (BaseDecimalTreeKind target in this) {
                foreach (TreeNode item in target.Node.Children(this.typedRuleSet.Structure.ConditionalNodeIcon)) {
                    lst.Add(ConditionalNodeIcon.New(this.typedRuleSet, (TreeNode)item));
                }
            }
            
            return new ConditionalNodeIcons(this.typedRuleSet, lst);
        }
    }
    
    /// <summary>
    /// Flattens ConditionalNodeLabelStyle children across all items.
    /// </summary>
    public ConditionalNodeLabelStyles ConditionalNodeLabelStyles {
        get {
            UniqueLinkedList<ConditionalNodeLabelStyle> lst = new UniqueLinkedList<ConditionalNodeLabelStyle>();
            foreach (BaseDecimalTreeKind target in this) {
                foreach (TreeNode item in target.Node.Children(this.typedRuleSet.Structure.ConditionalNodeLabelStyle)) {
                    lst.Add(ConditionalNodeLabelStyle.New(this.typedRuleSet, (TreeNode)item));
                }
            }
            
            return new ConditionalNodeLabelStyles(this.typedRuleSet, lst);
        }
    }
    
    /// <summary>
    /// Adds the result of VertexNew directly with no cast, because the collection holds the general
    /// Vertex type.
    /// </summary>
    public Vertices Vertices {
        get {
            UniqueLinkedList<Vertex> lst = new UniqueLinkedList<Vertex>();
            foreach (BaseDecimalTreeKind target in this) {
                foreach (TreeNode item in target.Node.Children(this.typedRuleSet.Structure.Vertex)) {
                    lst.Add(_InterfaceManager.VertexNew(this.typedRuleSet, (TreeNode)item));
                }
            }
            
            return new Vertices(this.typedRuleSet, lst);
        }
    }
    
    /// <summary>
    /// Builds WayVertex children through VertexNew and casts each one to WayVertex.
    /// </summary>
    public WayVertices WayVertices {
        get {
            UniqueLinkedList<WayVertex> lst = new UniqueLinkedList<WayVertex>();
            foreach (BaseDecimalTreeKind target in this) {
                foreach (TreeNode item in target.Node.Children(this.typedRuleSet.Structure.WayVertex)) {
                    lst.Add((WayVertex)_InterfaceManager.VertexNew(this.typedRuleSet, (TreeNode)item));
                }
            }
            
            return new WayVertices(this.typedRuleSet, lst);
        }
    }
    
    /// <summary>
    /// Builds GuiVertex children through VertexNew and casts each one to GuiVertex.
    /// </summary>
    public GuiVertices GuiVertices {
        get {
            UniqueLinkedList<GuiVertex> lst = new UniqueLinkedList<GuiVertex>();
            foreach (BaseDecimalTreeKind target in this) {
                foreach (TreeNode item in target.Node.Children(this.typedRuleSet.Structure.GuiVertex)) {
                    lst.Add((GuiVertex)_InterfaceManager.VertexNew(this.typedRuleSet, (TreeNode)item));
                }
            }
            
            return new GuiVertices(this.typedRuleSet, lst);
        }
    }
    
    /// <summary>
    /// Fetches at most one InsertingIncomingEvent child per item and skips null lookups, so items
    /// without that child add nothing.
    /// </summary>
    public InsertingIncomingEvents InsertingIncomingEvents {
        get {
            UniqueLinkedList<InsertingIncomingEvent> lst = new UniqueLinkedList<InsertingIncomingEvent>();
            OnlyNode node;
            foreach (BaseDecimalTreeKind target in this) {
                node = target.Node.Child(this.typedRuleSet.Structure.InsertingIncomingEvent);
                if (node != null) {
                    lst.Add(InsertingIncomingEvent.New(this.typedRuleSet, node));
                }
            }
            
            return new InsertingIncomingEvents(this.typedRuleSet, lst);
        }
    }
    
    /// <summary>
    /// Same single-child lookup for DeletingIncomingEvent, with null results skipped.
    /// </summary>
    public DeletingIncomingEvents DeletingIncomingEvents {
        get {
            UniqueLinkedList<DeletingIncomingEvent> lst = new UniqueLinkedList<DeletingIncomingEvent>();
            OnlyNode node;
            foreach (BaseDecimalTreeKind target in this) {
                node = target.Node.Child(this.typedRuleSet.Structure.DeletingIncomingEvent);
                if (node != null) {
                    lst.Add(DeletingIncomingEvent.New(this.typedRuleSet, node));
                }
            }
            
            return new DeletingIncomingEvents(this.typedRuleSet, lst);
        }
    }
    
    /// <summary>
    /// Same single-child lookup for UpdatingIncomingEvent. It is separate from
    /// KeyUpdatingIncomingEvents, which asks Structure for a different child.
    /// </summary>
    public UpdatingIncomingEvents UpdatingIncomingEvents {
        get {
            UniqueLinkedList<UpdatingIncomingEvent> lst = new UniqueLinkedList<UpdatingIncomingEvent>();
            OnlyNode node;
            foreach (BaseDecimalTreeKind target in this) {
                node = target.Node.Child(this.typedRuleSet.Structure.UpdatingIncomingEvent);
                if (node != null) {
                    lst.Add(UpdatingIncomingEvent.New(this.typedRuleSet, node));
                }
            }
            
            return new UpdatingIncomingEvents(this.typedRuleSet, lst);
        }
    }
    
    /// <summary>
    /// Flattens every Printing child of every item, in item order and then child order, each
    /// wrapped through Printing.New.
    /// </summary>
    public Printings Printings {
        get {
            UniqueLinkedList<Printing> lst = new UniqueLinkedList<Printing>();
            foreach (BaseDecimalTreeKind target in this) {
                foreach (TreeNode item in target.Node.Children(this.typedRuleSet.Structure.Printing)) {
                    lst.Add(Printing.New(this.typedRuleSet, (TreeNode)item));
                }
            }
            
            return new Printings(this.typedRuleSet, lst);
        }
    }
    
}

}
