/*
 * Wraps a link node as an icon filtering entry that connects an icon to an icon filter. The
 * factory accepts only link nodes whose type matches the rule set's IconFiltering entry. Both
 * properties look up a key node of the link on every read and pass it to the matching type's
 * factory.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public class IconFiltering : __TypedRuleSetObject
    {
        public WritableNodeSet.LinkNode LinkNode
        {
            get
            {
                return (WritableNodeSet.LinkNode)Node;
            }
        }



        protected IconFiltering(TypedRuleSet typedRuleSet, WritableNodeSet.LinkNode iconFilteringLinkNode)
            : base(typedRuleSet, iconFilteringLinkNode)
        {
        }

        internal static IconFiltering New(TypedRuleSet typedRuleSet, WritableNodeSet.LinkNode iconFilteringLinkNode)
        {
            // A null link gives null; a link of any other type throws ArgumentException.
            if (iconFilteringLinkNode == null) return null;
            if (iconFilteringLinkNode.Is(typedRuleSet.Structure.IconFiltering)) return new IconFiltering(typedRuleSet, iconFilteringLinkNode);
            throw new System.ArgumentException("Unexpected type of LinkNode.");
        }



        public Icon Icon
        {
            get
            {
                // The node is looked up afresh on every read, so no wrapper is cached between
                // calls.
                WritableNodeSet.TreeNode _return_ = LinkNode.KeyNode(typedRuleSet.Structure.IconFiltering__Icon);
                return Icon.New(typedRuleSet, _return_);
            }
        }



        public IconFilter IconFilter
        {
            get
            {
                WritableNodeSet.TreeNode _return_ = LinkNode.KeyNode(typedRuleSet.Structure.IconFiltering__IconFilter);
                return IconFilter.New(typedRuleSet, _return_);
            }
        }


    }

}
