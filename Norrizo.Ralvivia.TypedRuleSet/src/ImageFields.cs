using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  /// <summary>
  /// An enumerator of  <c>ImageField</c> items
  /// </summary>
  public class ImageFields : __TypedRuleSetObjectList<ImageField>
  {
    
    #region constructors
   
    internal ImageFields(TypedRuleSet typedRuleSet, UniqueLinkedList<ImageField> enumerator)
      : base(typedRuleSet, enumerator)
    {}

    internal ImageFields(TypedRuleSet typedRuleSet, List<ImageField> enumerator)
      : base(typedRuleSet, enumerator)
    {}

    #endregion
    
    #region methods
    
    #endregion
    
    #region properties
    
    /// <summary>
    /// An enumerator of property group items
    /// </summary>
    public PropertyGroups PropertyGroups {
      get {
        // One group is added per field, in enumeration order.
        UniqueLinkedList<PropertyGroup> setP = new UniqueLinkedList<PropertyGroup>();
        foreach (ImageField item in this) {
          setP.Add(item.PropertyGroup);
        }
        return new PropertyGroups(typedRuleSet, setP);
      }
    }
    
    /// <summary>
    /// List the <c>Code</c> properties values
    /// </summary>
    public List<string> Codes { 
      // One value per field, in enumeration order, with duplicates kept.
      get {
        List<string> list = new List<string>();
        foreach (ImageField item in this) {
          list.Add(item.Code);
        }
        return list;
      }
    }
    
    /// <summary>
    /// Sort the enumerator items by ascending <c>Code</c> property
    /// </summary>
    /// <returns>The sorted enumerator</returns>
    public new ImageFields SortByCode() {
      // string.Compare uses the current culture, and a null code sorts before any non-null one.
      return (ImageFields)base.Sort((System.Comparison<ImageField>)delegate (ImageField imageField1, ImageField imageField2) {
        return string.Compare(imageField1.Code, imageField2.Code);
      });
    }
    
    /// <summary>
    /// List the <c>MaxSize</c> properties values
    /// </summary>
    public List<int?> MaxSizes { 
      // Missing sizes stay as null entries, so the index still matches the field.
      get {
        List<int?> list = new List<int?>();
        foreach (ImageField item in this) {
          list.Add(item.MaxSize);
        }
        return list;
      }
    }
    
    /// <summary>
    /// Modify the <c>MaxSize</c> property of all items
    /// </summary>
    /// <param name="value">The new property value</param>
    public void SetMaxSizeAcrossList(int? value) {
      // The changes go out in one Send. Passing null assigns null to every field, and if a setter
      // throws, Send is skipped.
      using (TypedRuleSetBuffer messageBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (ImageField item in this) {
          item.MaxSize = value;
        }
        messageBuffer.Send();
      }
    }
    
    /// <summary>
    /// Sort the enumerator items by ascending <c>MaxSize</c> property
    /// </summary>
    /// <returns>The sorted enumerator</returns>
    public new ImageFields SortByMaxSize() {
      // Ascending order with missing sizes first. For example, sizes [5, null, 3] sort to [null,
      // 3, 5].
      return (ImageFields)base.Sort((System.Comparison<ImageField>)delegate (ImageField imageField1, ImageField imageField2) {
        int? v1 = imageField1.MaxSize;
        int? v2 = imageField2.MaxSize;
        // GetValueOrDefault alone turns both null and 0 into 0, so HasValue is compared too. That
        // makes null against 0 unequal and lets it fall through to the null rule.
        if 
            (v1.GetValueOrDefault() == v2.GetValueOrDefault() &&
             v1.HasValue == v2.HasValue) {
          return 0;
        }
        else {
          // Reached only when the two differ, so a null here is alone and sorts before the other
          // value.
          if (! imageField1.MaxSize.HasValue) {
            return -1;
          }
          else {
            if (! imageField2.MaxSize.HasValue) {
              return 1;
            }
            else {
              // The values are known to differ at this point, so returning only 1 or -1 is enough.
              return imageField1.MaxSize.Value > imageField2.MaxSize.Value ? 1 : -1;
            }
          }
        }
      });
    }
    
    /// <summary>
    /// List the <c>UniqueInKind</c> properties values
    /// </summary>
    public List<bool> UniqueInKinds { 
      get {
        List<bool> list = new List<bool>();
        foreach (ImageField item in this) {
          list.Add(item.UniqueInKind);
        }
        return list;
      }
    }
    
    /// <summary>
    /// Modify the <c>UniqueInKind</c> property of all items
    /// </summary>
    /// <param name="value">The new property value</param>
    public void SetUniqueInKindAcrossList(bool value) {
      // All assignments share the single Send below, and it is skipped if a setter throws.
      using (TypedRuleSetBuffer messageBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (ImageField item in this) {
          item.UniqueInKind = value;
        }
        messageBuffer.Send();
      }
    }
    
    /// <summary>
    /// List the <c>AllowNull</c> properties values
    /// </summary>
    public List<bool> AllowNulls { 
      get {
        List<bool> list = new List<bool>();
        foreach (ImageField item in this) {
          list.Add(item.AllowNull);
        }
        return list;
      }
    }
    
    /// <summary>
    /// Modify the <c>AllowNull</c> property of all items
    /// </summary>
    /// <param name="value">The new property value</param>
    public void SetAllowNullAcrossList(bool value) {
      using (TypedRuleSetBuffer messageBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (ImageField item in this) {
          item.AllowNull = value;
        }
        messageBuffer.Send();
      }
    }
    
    /// <summary>
    /// List the <c>DefaultValue</c> properties values
    /// </summary>
    public List<string> DefaultValues { 
      get {
        List<string> list = new List<string>();
        foreach (ImageField item in this) {
          list.Add(item.DefaultValue);
        }
        return list;
      }
    }
    
    /// <summary>
    /// Modify the <c>DefaultValue</c> property of all items
    /// </summary>
    /// <param name="value">The new property value</param>
    public void SetDefaultValueAcrossList(string value) {
      // Passing null assigns null to every field, and all the changes go out in one Send.
      using (TypedRuleSetBuffer messageBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (ImageField item in this) {
          item.DefaultValue = value;
        }
        messageBuffer.Send();
      }
    }
    
    /// <summary>
    /// Sort the enumerator items by ascending <c>DefaultValue</c> property
    /// </summary>
    /// <returns>The sorted enumerator</returns>
    public new ImageFields SortByDefaultValue() {
      return (ImageFields)base.Sort((System.Comparison<ImageField>)delegate (ImageField imageField1, ImageField imageField2) {
        // string.Compare uses the current culture, and a null default value sorts first.
        return string.Compare(imageField1.DefaultValue, imageField2.DefaultValue);
      });
    }
    
    /// <summary>
    /// List the <c>UniqueInParent</c> properties values
    /// </summary>
    public List<bool> UniqueInParents { 
      get {
        List<bool> list = new List<bool>();
        foreach (ImageField item in this) {
          list.Add(item.UniqueInParent);
        }
        return list;
      }
    }
    
    /// <summary>
    /// Modify the <c>UniqueInParent</c> property of all items
    /// </summary>
    /// <param name="value">The new property value</param>
    public void SetUniqueInParentAcrossList(bool value) {
      using (TypedRuleSetBuffer messageBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (ImageField item in this) {
          item.UniqueInParent = value;
        }
        messageBuffer.Send();
      }
    }
    
    /// <summary>
    /// List the <c>Name</c> properties values
    /// </summary>
    public List<string> Names { 
      get {
        List<string> list = new List<string>();
        foreach (ImageField item in this) {
          list.Add(item.Name);
        }
        return list;
      }
    }
    
    /// <summary>
    /// Modify the <c>Name</c> property of all items
    /// </summary>
    /// <param name="value">The new property value</param>
    public void SetNameAcrossList(string value) {
      // After this call every field in the list carries the same Name.
      using (TypedRuleSetBuffer messageBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (ImageField item in this) {
          item.Name = value;
        }
        messageBuffer.Send();
      }
    }
    
    /// <summary>
    /// Sort the enumerator items by ascending <c>Name</c> property
    /// </summary>
    /// <returns>The sorted enumerator</returns>
    public new ImageFields SortByName() {
      return (ImageFields)base.Sort((System.Comparison<ImageField>)delegate (ImageField imageField1, ImageField imageField2) {
        // string.Compare uses the current culture, and a null name sorts first.
        return string.Compare(imageField1.Name, imageField2.Name);
      });
    }
    
    /// <summary>
    /// List the <c>Header</c> properties values
    /// </summary>
    public List<string> Headers { 
      get {
        List<string> list = new List<string>();
        foreach (ImageField item in this) {
          list.Add(item.Header);
        }
        return list;
      }
    }
    
    /// <summary>
    /// Modify the <c>Header</c> property of all items
    /// </summary>
    /// <param name="value">The new property value</param>
    public void SetHeaderAcrossList(string value) {
      using (TypedRuleSetBuffer messageBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (ImageField item in this) {
          item.Header = value;
        }
        messageBuffer.Send();
      }
    }
    
    /// <summary>
    /// Sort the enumerator items by ascending <c>Header</c> property
    /// </summary>
    /// <returns>The sorted enumerator</returns>
    public new ImageFields SortByHeader() {
      return (ImageFields)base.Sort((System.Comparison<ImageField>)delegate (ImageField imageField1, ImageField imageField2) {
        // string.Compare uses the current culture, and a null header sorts first.
        return string.Compare(imageField1.Header, imageField2.Header);
      });
    }
    
    /// <summary>
    /// List the <c>Description</c> properties values
    /// </summary>
    public List<string> Descriptions { 
      get {
        List<string> list = new List<string>();
        foreach (ImageField item in this) {
          list.Add(item.Description);
        }
        return list;
      }
    }
    
    /// <summary>
    /// Modify the <c>Description</c> property of all items
    /// </summary>
    /// <param name="value">The new property value</param>
    public void SetDescriptionAcrossList(string value) {
      using (TypedRuleSetBuffer messageBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (ImageField item in this) {
          item.Description = value;
        }
        messageBuffer.Send();
      }
    }
    
    /// <summary>
    /// Sort the enumerator items by ascending <c>Description</c> property
    /// </summary>
    /// <returns>The sorted enumerator</returns>
    public new ImageFields SortByDescription() {
      return (ImageFields)base.Sort((System.Comparison<ImageField>)delegate (ImageField imageField1, ImageField imageField2) {
        // string.Compare uses the current culture, and a null description sorts first.
        return string.Compare(imageField1.Description, imageField2.Description);
      });
    }
    
    /// <summary>
    /// List the <c>Rank</c> properties values
    /// </summary>
    public List<int> Ranks { 
      get {
        List<int> list = new List<int>();
        foreach (ImageField item in this) {
          list.Add(item.Rank);
        }
        return list;
      }
    }
    
    /// <summary>
    /// Modify the <c>Rank</c> property of all items
    /// </summary>
    /// <param name="value">The new property value</param>
    public void SetRankAcrossList(int value) {
      // After this call every field has the same Rank, so rank order no longer separates them.
      using (TypedRuleSetBuffer messageBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (ImageField item in this) {
          item.Rank = value;
        }
        messageBuffer.Send();
      }
    }
    
    /// <summary>
    /// List the <c>UseTextStyleForNameAndHeader</c> properties values
    /// </summary>
    public List<bool> UseTextStyleForNameAndHeaders { 
      get {
        List<bool> list = new List<bool>();
        foreach (ImageField item in this) {
          list.Add(item.UseTextStyleForNameAndHeader);
        }
        return list;
      }
    }
    
    /// <summary>
    /// Modify the <c>UseTextStyleForNameAndHeader</c> property of all items
    /// </summary>
    /// <param name="value">The new property value</param>
    public void SetUseTextStyleForNameAndHeaderAcrossList(bool value) {
      using (TypedRuleSetBuffer messageBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (ImageField item in this) {
          item.UseTextStyleForNameAndHeader = value;
        }
        messageBuffer.Send();
      }
    }
    
    /// <summary>
    /// List the <c>TriggeredOnInsert</c> properties values
    /// </summary>
    public List<bool> TriggeredOnInserts { 
      get {
        List<bool> list = new List<bool>();
        foreach (ImageField item in this) {
          list.Add(item.TriggeredOnInsert);
        }
        return list;
      }
    }
    
    /// <summary>
    /// Modify the <c>TriggeredOnInsert</c> property of all items
    /// </summary>
    /// <param name="value">The new property value</param>
    public void SetTriggeredOnInsertAcrossList(bool value) {
      using (TypedRuleSetBuffer messageBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (ImageField item in this) {
          item.TriggeredOnInsert = value;
        }
        messageBuffer.Send();
      }
    }
    
    /// <summary>
    /// An enumerator of editor items
    /// </summary>
    public Editors NodeEditors {
      get {
        // One editor is added per field, as returned, with no null filter.
        UniqueLinkedList<Editor> setE = new UniqueLinkedList<Editor>();
        foreach (ImageField item in this) {
          Editor editor = item.NodeEditor;
          setE.Add(editor);
        }
        return new Editors(typedRuleSet, setE);
      }
    }
    
    /// <summary>
    /// An enumerator of text style items
    /// </summary>
    public TextStyles NodeTextStyles {
      get {
        // One text style is added per field, as returned, with no null filter.
        UniqueLinkedList<TextStyle> setTextStyle = new UniqueLinkedList<TextStyle>();
        foreach (ImageField item in this) {
          TextStyle textStyle = item.NodeTextStyle;
          setTextStyle.Add(textStyle);
        }
        return new TextStyles(typedRuleSet, setTextStyle);
      }
    }
    
    /// <summary>
    /// An enumerator of text alignment items
    /// </summary>
    public TextAlignments NodeTextAlignments {
      get {
        // One alignment is added per field, as returned, with no null filter.
        UniqueLinkedList<TextAlignment> setTextAlignment = new UniqueLinkedList<TextAlignment>();
        foreach (ImageField item in this) {
          TextAlignment textAlignment = item.NodeTextAlignment;
          setTextAlignment.Add(textAlignment);
        }
        return new TextAlignments(typedRuleSet, setTextAlignment);
      }
    }
    
    /// <summary>
    /// An enumerator of incoming event items
    /// </summary>
    public IncomingEvents IncomingEvents {
      get {
        UniqueLinkedList<IncomingEvent> setIncomingEvent = new UniqueLinkedList<IncomingEvent>();
        foreach (ImageField item in this) {
          // Child can return null. Fields without an incoming event node are skipped, so the
          // result can be shorter than this list.
          HeapNode insertingIncomingEventNode = item.Node.Child(typedRuleSet.Structure.IncomingEvent);
          if (insertingIncomingEventNode != null) {
            setIncomingEvent.Add(IncomingEvent.New(typedRuleSet, insertingIncomingEventNode));
          }
        }
        return new IncomingEvents(typedRuleSet, setIncomingEvent);
      }
    }
    
    #endregion
    
    #region internal methods
    
    #endregion
    
  }
}
