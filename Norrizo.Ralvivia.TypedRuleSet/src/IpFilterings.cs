/*
 * Projects a typed list of IP filterings. Codes returns each element's Code in enumeration order,
 * and SortByCode orders the elements through the base Sort. The Ips, IpAddresses, IpRanges and
 * IpSubnets getters walk every element's Node. Each collects the TreeNode children under its own
 * typedRuleSet.Structure key, wraps them with the matching New factory, and returns a typed
 * collection on the same rule set.
 */
using System;
using System.Collections.Generic;

using Norrizo.Tools;

using Norrizo.Tools.Common;

using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class IpFilterings : __TypedRuleSetObjectList <IpFiltering>
    {
    internal IpFilterings ( TypedRuleSet typedRuleSet, UniqueLinkedList <IpFiltering> enumerator )
      : base ( typedRuleSet, enumerator )
      {
      }
    
    internal IpFilterings ( TypedRuleSet typedRuleSet, List <IpFiltering> enumerator )
      : base ( typedRuleSet, enumerator )
      {
      }

    public Root Root
      {
      get
        {
        // Comes from the rule set rather than from the elements, so an empty list returns the same
        // Root as a full one.
        return typedRuleSet.Root;
        }
      }
    
    public List <string> Codes
      {
      get
        {
        List <string > codeList = new List <string>( );
        foreach ( IpFiltering ipFiltering in this )
          codeList.Add ( ipFiltering.Code );
        return codeList;
        }
      }

    public IpFilterings SortByCode ( )
      {
      // String.Compare is culture-sensitive and puts a null Code before any non-null one.
      return (IpFilterings) Sort ( delegate ( IpFiltering ipFiltering1, IpFiltering ipFiltering2 ) { return String.Compare ( ipFiltering1.Code, ipFiltering2.Code ); } );
      }    

    public Ips Ips
      {
      get
        {
        UniqueLinkedList<Ip> ips = new UniqueLinkedList<Ip>( ); TreeNode _treeNode;
        // Children are flattened in element order. If two filterings have one and two Ip children,
        // the result holds three Ip wrappers, with the first filering's child first.
        foreach ( IpFiltering ipFiltering in this ){ foreach ( TreeNode treeNode in ipFiltering.Node.Children ( typedRuleSet.Structure.Ip ) ){ _treeNode = treeNode; ips.Add ( Ip.New ( typedRuleSet, _treeNode ) );   }   }
        return new Ips ( typedRuleSet, ips );
        }
      }

    public IpAddresses IpAddresses
      {
      get
        {
        UniqueLinkedList<IpAddress> ipAddresses = new UniqueLinkedList<IpAddress>( ); TreeNode _treeNode;
        // Follows the same walk as Ips with the IpAddress key; filterings that have no such
        // children add nothing to the result.
        foreach ( IpFiltering ipFiltering in this ){ foreach ( TreeNode treeNode in ipFiltering.Node.Children ( typedRuleSet.Structure.IpAddress ) ){ _treeNode = treeNode; ipAddresses.Add ( IpAddress.New ( typedRuleSet, _treeNode ) );   }   }
        return new IpAddresses ( typedRuleSet, ipAddresses );
        }
      }

    public IpRanges IpRanges
      {
      get
        {
        UniqueLinkedList<IpRange> ipRanges = new UniqueLinkedList<IpRange>( ); TreeNode _treeNode;
        foreach ( IpFiltering ipFiltering in this ){ foreach ( TreeNode treeNode in ipFiltering.Node.Children ( typedRuleSet.Structure.IpRange ) ){ _treeNode = treeNode; ipRanges.Add ( IpRange.New ( typedRuleSet, _treeNode ) );   }   }
        return new IpRanges ( typedRuleSet, ipRanges );
        }
      }

    public IpSubnets IpSubnets
      {
      get
        {
        UniqueLinkedList<IpSubnet> ipSubnets = new UniqueLinkedList<IpSubnet>( ); TreeNode _treeNode;
        foreach ( IpFiltering ipFiltering in this ){ foreach ( TreeNode treeNode in ipFiltering.Node.Children ( typedRuleSet.Structure.IpSubnet ) ){ _treeNode = treeNode; ipSubnets.Add ( IpSubnet.New ( typedRuleSet, _treeNode ) );   }   }
        return new IpSubnets ( typedRuleSet, ipSubnets );
        }
      }
    }
  }
