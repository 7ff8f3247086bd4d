/*
 * Collects the distinct nodes of a kind and of its ancestor kinds, then crosses them with a list
 * of combinations to build a new list. GetParent drives the constructor's upward walk, and Add
 * keeps the node list free of nulls and repeats. CrossWith uses IsContaining so that its output
 * holds no two equal combinations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
    internal class ItokGroup
    {
        public static Kind GetParent(Kind kind, BaseTransaction transaction)
        {
            // A tree kind whose parent is the node set's root kind yields null, so the walk stops
            // below the root and never collects the root kind's nodes; an only kind has no parent,
            // and any other kind type throws.
            if (kind is TreeKind)
            {
                if (((TreeKind)kind).GetParentKind(transaction) == kind.NodeSet.RootKind)
                {
                    return null;
                }
                else
                    return ((TreeKind)kind).GetParentKind(transaction);
            }
            else if (kind is OnlyKind)
            {
                return null;
            }
            else
            {
                throw new NotImplementedException();
            }
        }

        private List<Node> itoks = new List<Node>();

        public ItokGroup(Kind kind, BaseTransaction transaction)
        {
            // Climbs from the given kind until GetParent returns null, so nodes of lower kinds
            // come first in the list.
            for (Kind k = kind; k != null; k = GetParent(k, transaction))
            {
                foreach (Node node in k.GetAllNodes(transaction))
                {
                    Add(node);
                }
            }
        }
        private void Add(Node itok)
        {
            if (itok == null)
                return;
            // Contains uses Equals, so a node reached through two kinds is kept once, at its first
            // position.
            if (itoks.Contains(itok))
            {
                // this item is allready managed.
                return;
            }
            itoks.Add(itok);
        }

        public List<ItokCombination> CrossWith(List<ItokCombination> combinationColumnList, BaseTransaction transaction)
        {
            List<ItokCombination> result = new List<ItokCombination>();
            foreach (Node itok in itoks)
            {
                foreach (ItokCombination column in combinationColumnList)
                {
                    ItokCombination duplicate = column.Duplicate();
                    duplicate.Add(itok, transaction);
                    // Every node is tried against every combination, so 2 nodes and 3 combinations
                    // give at most 6 results. A compressed combination equal to one already kept,
                    // or one that is not allowed, is dropped. An empty node list or input list
                    // gives an empty result.
                    ItokCombination compressed = duplicate.Compress(transaction);
                    if (!IsContaining(result, compressed))
                    {
                        if (compressed.IsAllowed(transaction))
                        {
                            result.Add(compressed);
                        }
                    }
                }
            }
            return result;
        }

        public static bool IsContaining(IEnumerable<ItokCombination> combinationColumn, ItokCombination item)
        {
            foreach (ItokCombination column in combinationColumn)
            {
                if (column.IsEquals(item))
                {
                    return true;
                }
            }
            return false;
        }

    }
}
