/*
 * Projects a list of Ip rule entries of one TypedRuleSet into their filterings, ranks and
 * authorized flags, and can write one authorized flag to all of them.
 */
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.TypedRuleSet
{
 public class Ips: __TypedRuleSetObjectList<Ip>
  {
   internal Ips(TypedRuleSet typedRuleSet, UniqueLinkedList<Ip> enumerator):base(typedRuleSet, enumerator)
    {}
   internal Ips(TypedRuleSet typedRuleSet, List<Ip> enumerator):base(typedRuleSet, enumerator)
    {}
   public IpFilterings IpFilterings
    {get
      {UniqueLinkedList<IpFiltering> ipFilterings= new UniqueLinkedList<IpFiltering>();
       foreach(Ip ip in this)
        {ipFilterings.Add(ip.IpFiltering);}
       return new IpFilterings(typedRuleSet, ipFilterings);}}
   /// <summary>
   /// Ranks are only read here, with no setter in this class. The list keeps one entry per Ip in
   /// enumeration order, duplicates included.
   /// </summary>
   public List<int> Ranks
    {get
      {List<int> ranks= new List<int>();
       foreach(Ip ip in this)
        {ranks.Add(ip.Rank);}
       return ranks;}}
   public List<bool> Authorizeds
    {get
      {List<bool> authorizeds= new List<bool>();
       foreach(Ip ip in this)
        {authorizeds.Add(ip.Authorized);}
       return authorizeds;}}
   /// <summary>
   /// One buffer covers every assignment, and a single Send follows the loop.
   /// </summary>
   public void SetAuthorizedAcrossList(bool value)
    {using(TypedRuleSetBuffer typedRuleSetBuffer= new TypedRuleSetBuffer(typedRuleSet))
      {foreach(Ip ip in this)
        {ip.Authorized= value;}
       typedRuleSetBuffer.Send();}}
  }
}
