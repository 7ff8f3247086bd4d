/*
 * Offers access across the whole list to the StringField items of one TypedRuleSet. Most
 * properties walk the items in enumeration order and return a fresh List holding one value per
 * field. Each is paired with a setter that writes one value into every field inside a
 * TypedRuleSetBuffer and calls Send afterwards, and many also have a SortBy method that hands a
 * comparison to the base Sort and casts the result back. Linked objects such as editors, text
 * styles and alignments are gathered into new typed collections bound to the same rule set.
 * IncomingEvents works differently: it reads a child node of each field and builds wrapper objects
 * only where that child exists.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Expression;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet {
  public class StringFields : __TypedRuleSetObjectList<StringField> {

    /// <summary>
    /// Internal constructors forward the owning rule set and the source sequence to the base class
    /// unchanged.
    /// </summary>
    internal StringFields(TypedRuleSet typedRuleSet, UniqueLinkedList<StringField> enumerator) : base(typedRuleSet, enumerator) { }
    internal StringFields(TypedRuleSet typedRuleSet, List<StringField> enumerator) : base(typedRuleSet, enumerator) { }

    public PropertyGroups PropertyGroups {
      get {
        UniqueLinkedList<PropertyGroup> result = new UniqueLinkedList<PropertyGroup>();
        // Each field's PropertyGroup is added in enumeration order, and the result is a new
        // PropertyGroups tied to the same rule set.
        foreach (StringField stringField in this) {
          result.Add(stringField.PropertyGroup);
        }
        return new PropertyGroups(typedRuleSet, result);
      }
    }
    /// <summary>
    /// Code is read-only in this class: the list offers reading and sorting by Code but no method
    /// that writes it.
    /// </summary>
    public List<string> Codes {
      get {
        List<string> result = new List<string>();
        foreach (StringField stringField in this) {
          result.Add(stringField.Code);
        }
        return result;
      }
    }
    public StringFields SortByCode() {
      // String.Compare orders the codes culture-sensitively, with null first. The cast assumes
      // Sort returns a StringFields and throws InvalidCastException otherwise.
      return (StringFields)Sort(delegate(StringField stringField1, StringField stringField2) {
        return String.Compare(stringField1.Code, stringField2.Code);
      });
    }
    public List<int> MinLengths {
      get {
        List<int> result = new List<int>();
        foreach (StringField stringField in this) {
          result.Add(stringField.MinLength);
        }
        return result;
      }
    }
    public void SetMinLengthAcrossList(int value) {
      // Writes the same minimum into every field before one Send. The using block disposes the
      // buffer even if an assignment throws, in which case Send is skipped.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (StringField stringField in this) {
          stringField.MinLength = value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    public StringFields SortByMinLength() {
      return (StringFields)Sort(delegate(StringField stringField1, StringField stringField2) {
        // This is an ascending numeric comparison. For minimum lengths 5, 2 and 9, CompareTo
        // places 2 before 5 and 5 before 9 under the usual Sort convention.
        return stringField1.MinLength.CompareTo(stringField2.MinLength);
      });
    }
    public List<int> MaxLengths {
      get {
        List<int> result = new List<int>();
        foreach (StringField stringField in this) {
          result.Add(stringField.MaxLength);
        }
        return result;
      }
    }
    public void SetMaxLengthAcrossList(int value) {
      // The value goes to each field's MaxLength setter as given. This method does not compare it
      // with MinLength.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (StringField stringField in this) {
          stringField.MaxLength = value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    public StringFields SortByMaxLength() {
      return (StringFields)Sort(delegate(StringField stringField1, StringField stringField2) {
        return stringField1.MaxLength.CompareTo(stringField2.MaxLength);
      });
    }
    public List<string> Masks {
      get {
        List<string> result = new List<string>();
        foreach (StringField stringField in this) {
          result.Add(stringField.Mask);
        }
        return result;
      }
    }
    public void SetMaskAcrossList(string value) {
      // Every field receives the same mask string, passed exactly as given, before a single Send.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (StringField stringField in this) {
          stringField.Mask = value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    public StringFields SortByMask() {
      return (StringFields)Sort(delegate(StringField stringField1, StringField stringField2) {
        // Masks sort as plain culture-sensitive strings through String.Compare, not by what the
        // pattern means.
        return String.Compare(stringField1.Mask, stringField2.Mask);
      });
    }
    public List<int> TextBoxLinesCounts {
      get {
        List<int> result = new List<int>();
        foreach (StringField stringField in this) {
          result.Add(stringField.TextBoxLinesCount);
        }
        return result;
      }
    }
    public void SetTextBoxLinesCountAcrossList(int value) {
      // The line count follows the same buffered pattern: assign it to all fields, then Send once.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (StringField stringField in this) {
          stringField.TextBoxLinesCount = value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    public StringFields SortByTextBoxLinesCount() {
      return (StringFields)Sort(delegate(StringField stringField1, StringField stringField2) {
        return stringField1.TextBoxLinesCount.CompareTo(stringField2.TextBoxLinesCount);
      });
    }
    /// <summary>
    /// Boolean flags such as this one have a getter and a buffered setter but no SortBy method in
    /// this class.
    /// </summary>
    public List<bool> UniqueInKinds {
      get {
        List<bool> result = new List<bool>();
        foreach (StringField stringField in this) {
          result.Add(stringField.UniqueInKind);
        }
        return result;
      }
    }
    public void SetUniqueInKindAcrossList(bool value) {
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (StringField stringField in this) {
          stringField.UniqueInKind = value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    public List<bool> AllowNulls {
      get {
        List<bool> result = new List<bool>();
        foreach (StringField stringField in this) {
          result.Add(stringField.AllowNull);
        }
        return result;
      }
    }
    public void SetAllowNullAcrossList(bool value) {
      // The AllowNull flag is set on every field while the buffer is open. Send runs once after
      // the loop.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (StringField stringField in this) {
          stringField.AllowNull = value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    public List<string> DefaultValues {
      get {
        List<string> result = new List<string>();
        foreach (StringField stringField in this) {
          result.Add(stringField.DefaultValue);
        }
        return result;
      }
    }
    public void SetDefaultValueAcrossList(string value) {
      // The default value is assigned identically to every field, then Send is called once for the
      // whole batch.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (StringField stringField in this) {
          stringField.DefaultValue = value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    public StringFields SortByDefaultValue() {
      return (StringFields)Sort(delegate(StringField stringField1, StringField stringField2) {
        return String.Compare(stringField1.DefaultValue, stringField2.DefaultValue);
      });
    }
    public List<bool> UniqueInParents {
      get {
        List<bool> result = new List<bool>();
        foreach (StringField stringField in this) {
          result.Add(stringField.UniqueInParent);
        }
        return result;
      }
    }
    public void SetUniqueInParentAcrossList(bool value) {
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (StringField stringField in this) {
          stringField.UniqueInParent = value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    public List<string> Names {
      get {
        List<string> result = new List<string>();
        foreach (StringField stringField in this) {
          result.Add(stringField.Name);
        }
        return result;
      }
    }
    public void SetNameAcrossList(string value) {
      // Assigning one name to every field gives them all the same Name. On an empty list the loop
      // does nothing and Send still runs.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (StringField stringField in this) {
          stringField.Name = value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    public StringFields SortByName() {
      return (StringFields)Sort(delegate(StringField stringField1, StringField stringField2) {
        return String.Compare(stringField1.Name, stringField2.Name);
      });
    }
    public List<string> Headers {
      get {
        List<string> result = new List<string>();
        foreach (StringField stringField in this) {
          result.Add(stringField.Header);
        }
        return result;
      }
    }
    public void SetHeaderAcrossList(string value) {
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (StringField stringField in this) {
          stringField.Header = value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    public StringFields SortByHeader() {
      return (StringFields)Sort(delegate(StringField stringField1, StringField stringField2) {
        return String.Compare(stringField1.Header, stringField2.Header);
      });
    }
    public List<string> Descriptions {
      get {
        List<string> result = new List<string>();
        foreach (StringField stringField in this) {
          result.Add(stringField.Description);
        }
        return result;
      }
    }
    public void SetDescriptionAcrossList(string value) {
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (StringField stringField in this) {
          stringField.Description = value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    public StringFields SortByDescription() {
      return (StringFields)Sort(delegate(StringField stringField1, StringField stringField2) {
        return String.Compare(stringField1.Description, stringField2.Description);
      });
    }
    /// <summary>
    /// Rank values come back one per field, in enumeration order. The setter below gives every
    /// field the same rank.
    /// </summary>
    public List<int> Ranks {
      get {
        List<int> result = new List<int>();
        foreach (StringField stringField in this) {
          result.Add(stringField.Rank);
        }
        return result;
      }
    }
    public void SetRankAcrossList(int value) {
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (StringField stringField in this) {
          stringField.Rank = value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    public List<bool> UseTextStyleForNameAndHeaders {
      get {
        List<bool> result = new List<bool>();
        foreach (StringField stringField in this) {
          result.Add(stringField.UseTextStyleForNameAndHeader);
        }
        return result;
      }
    }
    public void SetUseTextStyleForNameAndHeaderAcrossList(bool value) {
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (StringField stringField in this) {
          stringField.UseTextStyleForNameAndHeader = value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    public List<bool> TriggeredOnInserts {
      get {
        List<bool> result = new List<bool>();
        foreach (StringField stringField in this) {
          result.Add(stringField.TriggeredOnInsert);
        }
        return result;
      }
    }
    /// <summary>
    /// As with the other setters, the flag is written to each field while the buffer is open and
    /// flushed with one Send.
    /// </summary>
    public void SetTriggeredOnInsertAcrossList(bool value) {
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (StringField stringField in this) {
          stringField.TriggeredOnInsert = value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    public Editors NodeEditors {
      get {
        // Each field's NodeEditor is collected through a local and added to a fresh list, which is
        // then wrapped as Editors for the same rule set.
        UniqueLinkedList<Editor> result = new UniqueLinkedList<Editor>();
        foreach (StringField stringField in this) {
          Editor editor = stringField.NodeEditor;
          result.Add(editor);
        }
        return new Editors(typedRuleSet, result);
      }
    }
    public TextStyles NodeTextStyles {
      get {
        // Text styles and the alignments below are gathered the same way, one per field in
        // enumeration order, into new collections.
        UniqueLinkedList<TextStyle> result = new UniqueLinkedList<TextStyle>();
        foreach (StringField stringField in this) {
          TextStyle textStyle = stringField.NodeTextStyle;
          result.Add(textStyle);
        }
        return new TextStyles(typedRuleSet, result);
      }
    }
    public TextAlignments NodeTextAlignments {
      get {
        UniqueLinkedList<TextAlignment> result = new UniqueLinkedList<TextAlignment>();
        foreach (StringField stringField in this) {
          TextAlignment textAlignment = stringField.NodeTextAlignment;
          result.Add(textAlignment);
        }
        return new TextAlignments(typedRuleSet, result);
      }
    }
    public IncomingEvents IncomingEvents {
      get {
        UniqueLinkedList<IncomingEvent> result = new UniqueLinkedList<IncomingEvent>();
        foreach (StringField stringField in this) {
          // Looks up the child of each field's node that matches the rule set's
          // Structure.IncomingEvent. This reads the node tree rather than a StringField property.
          HeapNode heapNode = stringField.Node.Child(typedRuleSet.Structure.IncomingEvent);
          // Fields with no such child are skipped, so the result can hold fewer events than there
          // are fields. An empty list yields an empty IncomingEvents.
          if (heapNode != null) {
            // IncomingEvent.New builds a wrapper for the found node on every read, so each call
            // returns a separately built collection.
            result.Add(IncomingEvent.New(typedRuleSet, heapNode));
          }
        }
        return new IncomingEvents(typedRuleSet, result);
      }
    }
  }
}
