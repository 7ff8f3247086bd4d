/*
 * Gives list-level access to a group of IpRange objects of one TypedRuleSet. Getters collect
 * First, Last, Rank, Authorized or the IpFiltering from each range in enumeration order. Setters
 * write one value to every range inside a TypedRuleSetBuffer and call Send after the loop. SortBy
 * methods give the inherited Sort a comparison and cast the result back to IpRanges.
 */
using System.Collections.Generic;

using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;

using Norrizo.Tools.Common;


namespace Norrizo.Ralvivia.TypedRuleSet {
public class IpRanges : __TypedRuleSetObjectList<IpRange> {
    internal IpRanges(TypedRuleSet typedRuleSet, UniqueLinkedList<IpRange> enumerator) : base(typedRuleSet, enumerator) {}
    internal IpRanges(TypedRuleSet typedRuleSet, List<IpRange> enumerator) : base(typedRuleSet, enumerator) {}

    public IpFilterings IpFilterings {
        get {
            var list = new UniqueLinkedList<IpFiltering>();
            foreach (var element in this) {
                list.Add(element.IpFiltering);
            }
            return new IpFilterings(typedRuleSet, list);
        }
    }

    public List<int> Ranks {
        get {
            var list = new List<int>();
            foreach (var element in this) {
                list.Add(element.Rank);
            }
            return list;
        }
    }

    public IpRanges SortByRank() {
        // Ranks sort ascending, so 3, 1, 2 become 1, 2, 3. Equal ranks compare as 0, which leaves
        // their relative order to the inherited Sort.
        return (IpRanges) Sort((ipRange1, ipRange2) =>
                   ipRange1.Rank.CompareTo(ipRange2.Rank)
               );
    }

    public List<string> Firsts {
        get {
            var list = new List<string>();
            foreach (var element in this) {
                list.Add(element.First);
            }
            return list;
        }
    }

    public void SetFirstAcrossList(string value) {
        using (var buffer = new TypedRuleSetBuffer(typedRuleSet)) {
            foreach (var element in this) {
                // Every range receives the same First. Send runs once after the loop and is
                // skipped if a setter throws.
                element.First = value;
            }
            buffer.Send();
        }
    }

    public IpRanges SortByFirst() {
        // Comparison is on the text, not on any numeric value: a First of "10" sorts before "9",
        // and a null First sorts before both.
        return (IpRanges) Sort((ipRange1, ipRange2) =>
                   string.Compare(ipRange1.First, ipRange2.First)
               );
    }

    public List<string> Lasts {
        get {
            var list = new List<string>();
            foreach (var element in this) {
                list.Add(element.Last);
            }
            return list;
        }
    }

    public void SetLastAcrossList(string value) {
        using (var buffer = new TypedRuleSetBuffer(typedRuleSet)) {
            foreach (var element in this) {
                element.Last = value;
            }
            buffer.Send();
        }
    }

    public IpRanges SortByLast() {
        return (IpRanges) Sort((ipRange1, ipRange2) =>
                   string.Compare(ipRange1.Last, ipRange2.Last)
               );
    }

    public List<bool> Authorizeds {
        get {
            var list = new List<bool>();
            foreach (var element in this) {
                list.Add(element.Authorized);
            }
            return list;
        }
    }

    public void SetAuthorizedAcrossList(bool value) {
        using (var buffer = new TypedRuleSetBuffer(typedRuleSet)) {
            foreach (var element in this) {
                // One flag for the whole list: after the call every range has the same Authorized
                // value. On an empty list nothing is written, but Send still runs.
                element.Authorized = value;
            }
            buffer.Send();
        }
    }
}
}
