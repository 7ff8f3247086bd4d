/*
 * Wraps a list of Color objects owned by one TypedRuleSet and works on one Color attribute across
 * the whole list at once. Getters copy one attribute from every element into a new List, in
 * enumeration order. Setters assign one value to every element inside a TypedRuleSetBuffer. SortBy
 * methods pass a comparison delegate to the inherited Sort and cast the result back to Colors.
 */
using System;
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
 public class Colors : __TypedRuleSetObjectList<Color> 
 // {{{:UserNamespace:
 // }}}
 {
  /// <summary>
  /// Both constructors pass the owning rule set and the backing sequence straight to the base list.
  /// The typedRuleSet field that every member below reads comes from here.
  /// </summary>
  internal Colors(TypedRuleSet typedRuleSet, UniqueLinkedList<Color> enumerator) : base(typedRuleSet, enumerator) {}
  internal Colors(TypedRuleSet typedRuleSet, List<Color> enumerator) : base(typedRuleSet, enumerator) {}
  
  // {{{:Code.Property:
  public Root Root
  {
    // The result comes from the shared rule set and not from any element, so it is available even
    // when the list is empty.
    get {return typedRuleSet.Root;}
  }  
  // }}}

  // --------------------------------------------------------------------------------
  // Codes
  // --------------------------------------------------------------------------------
  public List<string> Codes
  // {{{:Getter-String.Code:
  {
    get 
    {
      // The result has one entry per element, in order, keeping duplicates and null codes. An
      // empty list gives an empty result. The Reds, Greens, Blues, Icons and CanBeDeleteds getters
      // follow the same pattern.
      List<string> result = new List<string>();
      foreach(Color color in this) result.Add(color.Code);
      return result;
    }
  }
  public Colors SortByCode() 
  {
    // String.Compare places a null Code before any non-null one, treats two nulls as equal and
    // compares the rest by the current culture.
    return (Colors) Sort(delegate(Color color1, Color color2) {return String.Compare(color1.Code, color2.Code);});
  }
  // }}}
// {{{:Code.Method:
  public List<int> Reds
  {
    get 
    {
      List<int> result = new List<int>();
      foreach(Color color in this) result.Add(color.Red);
      return result;
    }
  }

  public void SetRedAcrossList(int value) 
  {
    // Every assignment is made while the buffer is open, and Send runs once after the loop. If a
    // setter throws, Send is skipped, but the using block still disposes the buffer. The Green,
    // Blue, Icon and CanBeDeleted setters repeat this order.
    using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) 
    {
      foreach(Color color in this) color.Red = value;  
      buffer.Send();
    }  
  }
  public Colors SortByRed() 
  {
    // Int32.CompareTo sorts ascending. For example, Red 10 against Red 200 gives a negative
    // result, so 10 comes first.
    return (Colors)Sort(delegate(Color color1, Color color2) {return color1.Red.CompareTo(color2.Red);});
  }
// }}}
// {{{:Code.Method:
  public List<int> Greens
  {
    get 
    {
      List<int> result = new List<int>();
      foreach(Color color in this) result.Add(color.Green);
      return result;
    }
  }

  public void SetGreenAcrossList(int value) 
  {
    using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) 
    {
      foreach(Color color in this) color.Green = value;  
      buffer.Send();
    }  
  }
  public Colors SortByGreen() 
  {
    return (Colors)Sort(delegate(Color color1, Color color2) {return color1.Green.CompareTo(color2.Green);});
  }
// }}}
// {{{:Code.Method:
  public List<int> Blues
  {
    get 
    {
      List<int> result = new List<int>();
      foreach(Color color in this) result.Add(color.Blue);
      return result;
    }
  }

  public void SetBlueAcrossList(int value) 
  {
    using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) 
    {
      foreach(Color color in this) color.Blue = value;  
      buffer.Send();
    }  
  }
  public Colors SortByBlue() 
  {
    return (Colors)Sort(delegate(Color color1, Color color2) {return color1.Blue.CompareTo(color2.Blue);});
  }
// }}}
// {{{:Code.Method:
  public List<byte[]> Icons
  {
    get 
    {
      List<byte[]> result = new List<byte[]>();
      foreach(Color color in this) result.Add(color.Icon);
      return result;
    }
  }

  public void SetIconAcrossList(byte[] value) 
  {
    using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) 
    {
      foreach(Color color in this) color.Icon = value;  
      buffer.Send();
    }  
  }
// }}}
// {{{:Code.Method:
  public List<bool> CanBeDeleteds
  {
    get 
    {
      List<bool> result = new List<bool>();
      foreach(Color color in this) result.Add(color.CanBeDeleted);
      return result;
    }
  }

  public void SetCanBeDeletedAcrossList(bool value) 
  {
    using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) 
    {
      foreach(Color color in this) color.CanBeDeleted = value;  
      buffer.Send();
    }  
  }
// }}}
 }
}
