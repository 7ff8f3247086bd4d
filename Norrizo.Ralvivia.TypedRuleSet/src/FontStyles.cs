using System.Collections.Generic;
using Norrizo.Tools.Common;
namespace Norrizo.Ralvivia.TypedRuleSet
{
    /// <summary>
    /// Provides a FontStyle list manager.
    /// Posseses a reference to the TypedRuleSet and its WritableNodeSet.
    /// </summary>
    public class FontStyles : __TypedRuleSetObjectList<FontStyle>
    {
        /// <summary>
        /// Both constructors keep the given rule set, which is also the source of Root.
        /// </summary>
        internal FontStyles(TypedRuleSet typedRuleSet, UniqueLinkedList<FontStyle> enumerator) : base(typedRuleSet, enumerator)
        {
        }
        
        internal FontStyles(TypedRuleSet typedRuleSet, List<FontStyle> enumerator) : base(typedRuleSet, enumerator)
        {
        }

        /// <summary>
        /// Returns root item in the TypedRuleSets
        /// </summary>
        public Root Root
        {
            // This is read from the shared rule set, so it does not depend on which font styles
            // the list holds, and it works on an empty list.
            get
            {
                return typedRuleSet.Root;
            }
        }
        

        /// <summary>
        /// Return the Code list.
        /// </summary>
        public List<string> Codes
        {
            get
            {
                var codes = new List<string>();
                foreach (FontStyle fontStyle in this)
                {
                    // This is a new list on each call, and position i is the Code of style i.
                    codes.Add(fontStyle.Code);
                }
                return codes;
            }
        }
    
        /// <summary>
        /// Sort the list by Code.
        /// Return the sorted list.
        /// </summary>
        public FontStyles SortByCode() {
          // string.Compare in the current culture puts a null Code first. The cast requires Sort
          // to return a FontStyles.
          return (FontStyles) Sort((FontStyle fontStyle1, FontStyle fontStyle2) => string.Compare(fontStyle1.Code, fontStyle2.Code));
        }
    }
}
