using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  /// <summary>
  /// An enumerator of  <c>IpSubnet</c> items
  /// </summary>
  public class IpSubnets : __TypedRuleSetObjectList<IpSubnet>
  {
    
    #region constructors
   
    /// <summary>
    /// Both constructors only hand the rule set and the collection to the base list.
    /// </summary>
    internal IpSubnets(TypedRuleSet typedRuleSet, UniqueLinkedList<IpSubnet> enumerator)
      : base(typedRuleSet, enumerator)
    {}

    internal IpSubnets(TypedRuleSet typedRuleSet, List<IpSubnet> enumerator)
      : base(typedRuleSet, enumerator)
    {}

    #endregion
    
    #region methods
    
    #endregion
    
    #region properties
    
    /// <summary>
    /// An enumerator of IP filter items
    /// </summary>
    public IpFilterings IpFilterings {
      get {
        // One filtering entry is added per subnet, in enumeration order, and each read builds a
        // new IpFilterings list.
        UniqueLinkedList<IpFiltering> setK = new UniqueLinkedList<IpFiltering>();
        foreach (IpSubnet item in this) {
          setK.Add(item.IpFiltering);
        }
        return new IpFilterings(typedRuleSet, setK);
      }
    }
    
    /// <summary>
    /// List the <c>Rank</c> properties values
    /// </summary>
    public List<int> Ranks { 
      get {
        // Values come out in enumeration order, one per item with duplicates kept, so index i
        // matches the i-th subnet. An empty list gives an empty result.
        List<int> list = new List<int>();
        foreach (IpSubnet item in this) {
          list.Add(item.Rank);
        }
        return list;
      }
    }
    
    /// <summary>
    /// Sort the enumerator items by ascending <c>Rank</c> property
    /// </summary>
    /// <returns>The sorted enumerator</returns>
    public new IpSubnets SortByRank() {
      // Ranks are compared with CompareTo, not by subtraction, so int.MinValue against 1 gives -1
      // with no overflow. The cast expects base.Sort to return an IpSubnets.
      return (IpSubnets)base.Sort((System.Comparison<IpSubnet>)delegate (IpSubnet ipSubnet1, IpSubnet ipSubnet2) {
        return ipSubnet1.Rank.CompareTo(ipSubnet2.Rank);
      });
    }
    
    /// <summary>
    /// List the <c>Network</c> properties values
    /// </summary>
    public List<string> Networks { 
      get {
        List<string> list = new List<string>();
        foreach (IpSubnet item in this) {
          list.Add(item.Network);
        }
        return list;
      }
    }
    
    /// <summary>
    /// Modify the <c>Network</c> property of all items
    /// </summary>
    /// <param name="value">The new property value</param>
    public void SetNetworkAcrossList(string value) {
      // The buffer is opened before the first assignment so that all the changes go out in one
      // Send. On an empty list Send still runs with nothing set.
      using (TypedRuleSetBuffer messageBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (IpSubnet item in this) {
          item.Network = value;
        }
        // Send is reached only when every assignment succeeded. If a setter throws, the buffer is
        // disposed without sending.
        messageBuffer.Send();
      }
    }
    
    /// <summary>
    /// Sort the enumerator items by ascending <c>Network</c> property
    /// </summary>
    /// <returns>The sorted enumerator</returns>
    public new IpSubnets SortByNetwork() {
      return (IpSubnets)base.Sort((System.Comparison<IpSubnet>)delegate (IpSubnet ipSubnet1, IpSubnet ipSubnet2) {
        // string.Compare uses the current culture and puts a null network before any non-null one.
        return string.Compare(ipSubnet1.Network, ipSubnet2.Network);
      });
    }
    
    /// <summary>
    /// List the <c>Mask</c> properties values
    /// </summary>
    public List<string> Masks { 
      get {
        List<string> list = new List<string>();
        foreach (IpSubnet item in this) {
          list.Add(item.Mask);
        }
        return list;
      }
    }
    
    /// <summary>
    /// Modify the <c>Mask</c> property of all items
    /// </summary>
    /// <param name="value">The new property value</param>
    public void SetMaskAcrossList(string value) {
      using (TypedRuleSetBuffer messageBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (IpSubnet item in this) {
          item.Mask = value;
        }
        messageBuffer.Send();
      }
    }
    
    /// <summary>
    /// Sort the enumerator items by ascending <c>Mask</c> property
    /// </summary>
    /// <returns>The sorted enumerator</returns>
    public new IpSubnets SortByMask() {
      return (IpSubnets)base.Sort((System.Comparison<IpSubnet>)delegate (IpSubnet ipSubnet1, IpSubnet ipSubnet2) {
        return string.Compare(ipSubnet1.Mask, ipSubnet2.Mask);
      });
    }
    
    /// <summary>
    /// List the <c>Authorized</c> properties values
    /// </summary>
    public List<bool> Authorizeds { 
      get {
        List<bool> list = new List<bool>();
        foreach (IpSubnet item in this) {
          list.Add(item.Authorized);
        }
        return list;
      }
    }
    
    /// <summary>
    /// Modify the <c>Authorized</c> property of all items
    /// </summary>
    /// <param name="value">The new property value</param>
    public void SetAuthorizedAcrossList(bool value) {
      using (TypedRuleSetBuffer messageBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
        foreach (IpSubnet item in this) {
          item.Authorized = value;
        }
        messageBuffer.Send();
      }
    }
    
    #endregion
    
    #region internal methods
    
    #endregion
    
  }
}
