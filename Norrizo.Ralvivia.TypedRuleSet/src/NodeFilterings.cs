/*
 * Wraps a list of NodeFiltering items bound to one typedRuleSet and offers bulk reads, a bulk
 * write and sorts by name or condition. Each read walks the list in enumeration order and builds a
 * fresh result on every call, so no result is cached. The bulk write sets every item inside one
 * TypedRuleSetBuffer and then calls Send.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    #region NodeFiltering view

    /// <summary>
    /// This class defines how to handle the NodeFiltering tree of the RuleSet.
    /// </summary>
    public class NodeFilterings : __TypedRuleSetObjectList<NodeFiltering>
    {
        #region intializer

        internal NodeFilterings(TypedRuleSet typedRuleSet, UniqueLinkedList<NodeFiltering> enumerator)
            : base(typedRuleSet, enumerator)
        {
        }

        internal NodeFilterings(TypedRuleSet typedRuleSet, List<NodeFiltering> enumerator)
            : base(typedRuleSet, enumerator)
        {
        }

        #endregion

        /// <summary>
        /// Builds a new ConfiguredViews on each access: every item's ConfiguredView is passed to
        /// Add in list order, and the wrapper shares this list's typedRuleSet.
        /// </summary>
        public ConfiguredViews ConfiguredViews
        {
            get
            {
                UniqueLinkedList<ConfiguredView> sVector = new UniqueLinkedList<ConfiguredView>();
                foreach (NodeFiltering nodeFiltering in this)
                {
                    sVector.Add(nodeFiltering.ConfiguredView);
                }

                return new ConfiguredViews(typedRuleSet, sVector);
            }
        }

        /// <summary>
        /// Result index i holds the Name of item i, so an empty list gives an empty result, and
        /// null or repeated names are kept as they come.
        /// </summary>
        public List<string> Names
        {
            get
            {
                List<string> result = new List<string>();
                foreach (NodeFiltering nodeFiltering in this)
                {
                    result.Add(nodeFiltering.Name);
                }

                return result;
            }
        }

        /// <summary>
        /// string.Compare ranks a null Name before any string. The cast needs Sort to return a
        /// NodeFilterings, or it throws InvalidCastException.
        /// </summary>
        public NodeFilterings SortByName()
        {
            return (NodeFilterings)Sort(
                delegate(NodeFiltering nodeFiltering1, NodeFiltering nodeFiltering2)
                { return string.Compare(nodeFiltering1.Name, nodeFiltering2.Name); });
        }

        public List<string> Conditions
        {
            get
            {
                List<string> result = new List<string>();
                foreach (NodeFiltering nodeFiltering in this)
                {
                    result.Add(nodeFiltering.Condition);
                }

                return result;
            }
        }

        /// <summary>
        /// Every item is set before Send is called once. If a setter throws, Send is skipped, but
        /// the using block still disposes the buffer.
        /// </summary>
        public void SetConditionAcrossList(string value)
        {
            using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (NodeFiltering nodeFiltering in this)
                {
                    nodeFiltering.Condition = value;
                }

                typedRuleSetBuffer.Send();
            }
        }

        public NodeFilterings SortByCondition()
        {
            return (NodeFilterings)Sort(
                delegate(NodeFiltering nodeFiltering1, NodeFiltering nodeFiltering2)
                { return string.Compare(nodeFiltering1.Condition, nodeFiltering2.Condition); });
        }

    }

    #endregion
 }
