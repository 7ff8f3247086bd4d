using System.Collections.Generic;
using Norrizo.Tools.Common;
namespace Norrizo.Ralvivia.TypedRuleSet
{
    /// <summary>
    /// Provides a IpAddress list manager.
    /// Posseses a reference to the TypedRuleSet and its WritableNodeSet.
    /// </summary>
    public class IpAddresses : __TypedRuleSetObjectList<IpAddress>
    {
        /// <summary>
        /// Both constructors keep the given rule set, which the buffered setters and the
        /// IpFilterings result both use.
        /// </summary>
        internal IpAddresses(TypedRuleSet typedRuleSet, UniqueLinkedList<IpAddress> enumerator) : base(typedRuleSet, enumerator)
        {
        }
        
        internal IpAddresses(TypedRuleSet typedRuleSet, List<IpAddress> enumerator) : base(typedRuleSet, enumerator)
        {
        }

        /// <summary>
        /// Returns the IpFilterings
        /// </summary>
        public IpFilterings IpFilterings
        {
            get
            {
                // There is one Add per address, in list order. An address whose IpFiltering is
                // null passes null to Add.
                var ipFilterings = new UniqueLinkedList<IpFiltering>();
                foreach (IpAddress ipAddress in this)
                {
                    ipFilterings.Add(ipAddress.IpFiltering);
                }
                return new IpFilterings(typedRuleSet, ipFilterings);
            }
        }
    
        /// <summary>
        /// Return the Rank list.
        /// </summary>
        public List<int> Ranks
        {
            get
            {
                // This is a new list on each call, and position i is the Rank of address i.
                var ranks = new List<int>();
                foreach (IpAddress ipAddress in this)
                {
                    ranks.Add(ipAddress.Rank);
                }
                return ranks;
            }
        }
    
        /// <summary>
        /// Sort the list by Rank.
        /// Return the sorted list.
        /// </summary>
        public IpAddresses SortByRank() {
          // This orders by Rank ascending; for example, ranks 3, 1, 2 come back as 1, 2, 3. The
          // cast requires Sort to return an IpAddresses.
          return (IpAddresses) Sort((IpAddress ipAddress1, IpAddress ipAddress2) => ipAddress1.Rank.CompareTo(ipAddress2.Rank));
        }
    
        /// <summary>
        /// Return the Value list.
        /// </summary>
        public List<string> Values
        {
            get
            {
                var values = new List<string>();
                foreach (IpAddress ipAddress in this)
                {
                    values.Add(ipAddress.Value);
                }
                return values;
            }
        }
    
        /// <summary>
        /// Set Value to all list items.
        /// </summary>
        public void SetValueAcrossList(string value)
        {
            // The same Value goes to every address inside one buffer. Send runs only after the
            // loop completes; an exception skips it, and the using block disposes the buffer.
            using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (IpAddress ipAddress in this)
                {
                    ipAddress.Value = value;
                }
                buffer.Send();
            }
        }
    
        /// <summary>
        /// Sort the list by Value.
        /// Return the sorted list.
        /// </summary>
        public IpAddresses SortByValue() {
          // Values are compared as text in the current culture, not as addresses, and a null Value
          // sorts first.
          return (IpAddresses) Sort((IpAddress ipAddress1, IpAddress ipAddress2) => string.Compare(ipAddress1.Value, ipAddress2.Value));
        }
    
        /// <summary>
        /// Return the Authorized list.
        /// </summary>
        public List<bool> Authorizeds
        {
            get
            {
                var authorizeds = new List<bool>();
                foreach (IpAddress ipAddress in this)
                {
                    authorizeds.Add(ipAddress.Authorized);
                }
                return authorizeds;
            }
        }
    
        /// <summary>
        /// Set Authorized to all list items.
        /// </summary>
        public void SetAuthorizedAcrossList(bool value)
        {
            // Afterwards every address has the same Authorized flag, whatever each held before. An
            // empty list sends an empty batch.
            using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (IpAddress ipAddress in this)
                {
                    ipAddress.Authorized = value;
                }
                buffer.Send();
            }
        }
    }
}
