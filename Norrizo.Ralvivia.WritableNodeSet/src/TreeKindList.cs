/*
 * A kind list filled through methods that take only TreeKind values, with an indexer that hides
 * the base one to return entries typed as TreeKind.
 */
using System.Collections.Generic;


namespace Norrizo.Ralvivia.WritableNodeSet
{
    public class TreeKindList : KindList
    {
        /// <summary>
        /// The sequence is copied in order; a null sequence throws NullReferenceException when the
        /// foreach starts.
        /// </summary>
        public TreeKindList(IEnumerable<TreeKind> treeKindList)
        {
            addRange(treeKindList);
        }

        public TreeKindList() : base()
        {
        }

        #region internal methods
        internal void add(TreeKind treeKind)
        {
            kindList.Add(treeKind);
        }

        internal void addRange(IEnumerable<TreeKind> treeKindList)
        {
            foreach (TreeKind treeKind in treeKindList)
            {
                kindList.Add(treeKind);
            }
        }

        internal void addRange(TreeKindList treeKindList)
        {
            foreach (TreeKind treeKind in treeKindList.kindList)
            {
                kindList.Add(treeKind);
            }
        }

        #endregion internal methods

        #region public properties
        public new TreeKind this[int index]
        {
            get
            {
                // The cast throws InvalidCastException if an entry reached the underlying list as
                // a kind that is not a TreeKind.
                return (TreeKind)kindList[index];
            }
        }
        #endregion
    }
}
