/*
 * Defines the integer key with code "Rank" for a tree kind. It adds no checks beyond Key and
 * prints as the tree kind followed by .RankKey.
 */
using System;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.Data
{
    public class RankKey : Key
    {
        public RankKey(TreeKind ownerKind, BaseTransaction transaction) : base(ownerKind, typeof(Int32), transaction)
        {
            SetCode("Rank", transaction);
        }

        public override void CheckConstraintsAfterTransaction(TreeNode node, BaseTransaction transaction)
        {
            base.CheckConstraintsAfterTransaction(node, transaction);
        }

        public override string ToString(BaseTransaction transaction)
        {
            return GetTreeKind(transaction) + ".RankKey";
        }
    }
}
