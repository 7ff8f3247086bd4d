/*
 * Wraps a list of StateColumn items bound to one typedRuleSet and gives bulk access to their
 * settings. For each setting, a getter returns one value per column in list order. A
 * Set...AcrossList method writes one value into every column inside a single TypedRuleSetBuffer
 * and then calls Send. String settings also have a SortBy method that orders the list with
 * string.Compare. Reference settings are gathered into typed collections, while Columns instead
 * looks up one Column child node under each column.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    #region StateColumn view

    /// <summary>
    /// This class defines how to handle the StateColumn tree of the RuleSet.
    /// </summary>
    public class StateColumns : __TypedRuleSetObjectList<StateColumn>
    {
        #region intializer

        internal StateColumns(TypedRuleSet typedRuleSet, UniqueLinkedList<StateColumn> enumerator)
            : base(typedRuleSet, enumerator)
        {
        }

        internal StateColumns(TypedRuleSet typedRuleSet, List<StateColumn> enumerator)
            : base(typedRuleSet, enumerator)
        {
        }

        #endregion

        /// <summary>
        /// Each column's View is passed to Add in list order, and a new Views is built on every
        /// access.
        /// </summary>
        public Views Views
        {
            get
            {
                UniqueLinkedList<View> sVector = new UniqueLinkedList<View>();
                foreach (StateColumn stateColumn in this)
                {
                    sVector.Add(stateColumn.View);
                }

                return new Views(typedRuleSet, sVector);
            }
        }

        public Properties Properties
        {
            get
            {
                UniqueLinkedList<Property> sVector = new UniqueLinkedList<Property>();
                foreach (StateColumn stateColumn in this)
                {
                    sVector.Add(stateColumn.Property);
                }

                return new Properties(typedRuleSet, sVector);
            }
        }

        /// <summary>
        /// Index i holds column i's label, so the result lines up with the list, and null labels
        /// are kept as entries.
        /// </summary>
        public List<string> AlternativeNodeLabels
        {
            get
            {
                List<string> result = new List<string>();
                foreach (StateColumn stateColumn in this)
                {
                    result.Add(stateColumn.AlternativeNodeLabel);
                }

                return result;
            }
        }

        /// <summary>
        /// Every column is set while the buffer is open, and Send runs once after the loop. If a
        /// setter throws, Send is skipped, but the using block still disposes the buffer. On an
        /// empty list, Send is still called with nothing set.
        /// </summary>
        public void SetAlternativeNodeLabelAcrossList(string value)
        {
            using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (StateColumn stateColumn in this)
                {
                    stateColumn.AlternativeNodeLabel = value;
                }

                typedRuleSetBuffer.Send();
            }
        }

        /// <summary>
        /// string.Compare puts a null label before any text and treats two nulls as equal. The cast
        /// throws InvalidCastException if Sort returns anything other than a StateColumns.
        /// </summary>
        public StateColumns SortByAlternativeNodeLabel()
        {
            return (StateColumns)Sort(
                delegate(StateColumn stateColumn1, StateColumn stateColumn2)
                { return string.Compare(stateColumn1.AlternativeNodeLabel, stateColumn2.AlternativeNodeLabel); });
        }

        /// <summary>
        /// Same projection for a bool setting. Bool settings get no SortBy method in this class.
        /// </summary>
        public List<bool> TextFilteringEnableds
        {
            get
            {
                List<bool> result = new List<bool>();
                foreach (StateColumn stateColumn in this)
                {
                    result.Add(stateColumn.TextFilteringEnabled);
                }

                return result;
            }
        }

        public void SetTextFilteringEnabledAcrossList(bool value)
        {
            using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (StateColumn stateColumn in this)
                {
                    stateColumn.TextFilteringEnabled = value;
                }

                typedRuleSetBuffer.Send();
            }
        }

        public List<string> FilteringConditions
        {
            get
            {
                List<string> result = new List<string>();
                foreach (StateColumn stateColumn in this)
                {
                    result.Add(stateColumn.FilteringCondition);
                }

                return result;
            }
        }

        public void SetFilteringConditionAcrossList(string value)
        {
            using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (StateColumn stateColumn in this)
                {
                    stateColumn.FilteringCondition = value;
                }

                typedRuleSetBuffer.Send();
            }
        }

        public StateColumns SortByFilteringCondition()
        {
            return (StateColumns)Sort(
                delegate(StateColumn stateColumn1, StateColumn stateColumn2)
                { return string.Compare(stateColumn1.FilteringCondition, stateColumn2.FilteringCondition); });
        }

        public List<string> SelectableNodeses
        {
            get
            {
                List<string> result = new List<string>();
                foreach (StateColumn stateColumn in this)
                {
                    result.Add(stateColumn.SelectableNodes);
                }

                return result;
            }
        }

        public void SetSelectableNodesAcrossList(string value)
        {
            using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (StateColumn stateColumn in this)
                {
                    stateColumn.SelectableNodes = value;
                }

                typedRuleSetBuffer.Send();
            }
        }

        public StateColumns SortBySelectableNodes()
        {
            return (StateColumns)Sort(
                delegate(StateColumn stateColumn1, StateColumn stateColumn2)
                { return string.Compare(stateColumn1.SelectableNodes, stateColumn2.SelectableNodes); });
        }

        public List<bool> ShowIcons
        {
            get
            {
                List<bool> result = new List<bool>();
                foreach (StateColumn stateColumn in this)
                {
                    result.Add(stateColumn.ShowIcon);
                }

                return result;
            }
        }

        public void SetShowIconAcrossList(bool value)
        {
            using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (StateColumn stateColumn in this)
                {
                    stateColumn.ShowIcon = value;
                }

                typedRuleSetBuffer.Send();
            }
        }

        public List<bool> AlphabeticalSortings
        {
            get
            {
                List<bool> result = new List<bool>();
                foreach (StateColumn stateColumn in this)
                {
                    result.Add(stateColumn.AlphabeticalSorting);
                }

                return result;
            }
        }

        public void SetAlphabeticalSortingAcrossList(bool value)
        {
            using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (StateColumn stateColumn in this)
                {
                    stateColumn.AlphabeticalSorting = value;
                }

                typedRuleSetBuffer.Send();
            }
        }

        /// <summary>
        /// Each access builds a new list, so changing it changes no column;
        /// SetAllowUpdateAcrossList is the way to write.
        /// </summary>
        public List<bool> AllowUpdates
        {
            get
            {
                List<bool> result = new List<bool>();
                foreach (StateColumn stateColumn in this)
                {
                    result.Add(stateColumn.AllowUpdate);
                }

                return result;
            }
        }

        public void SetAllowUpdateAcrossList(bool value)
        {
            using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (StateColumn stateColumn in this)
                {
                    stateColumn.AllowUpdate = value;
                }

                typedRuleSetBuffer.Send();
            }
        }

        public List<string> Formulas
        {
            get
            {
                List<string> result = new List<string>();
                foreach (StateColumn stateColumn in this)
                {
                    result.Add(stateColumn.Formula);
                }

                return result;
            }
        }

        /// <summary>
        /// One formula string is shared by every column: for three columns the loop makes three
        /// setter calls and then calls Send once.
        /// </summary>
        public void SetFormulaAcrossList(string value)
        {
            using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (StateColumn stateColumn in this)
                {
                    stateColumn.Formula = value;
                }

                typedRuleSetBuffer.Send();
            }
        }

        public StateColumns SortByFormula()
        {
            return (StateColumns)Sort(
                delegate(StateColumn stateColumn1, StateColumn stateColumn2)
                { return string.Compare(stateColumn1.Formula, stateColumn2.Formula); });
        }

        /// <summary>
        /// Values go to Add exactly as the getter returns them, with no null test, unlike Columns
        /// below.
        /// </summary>
        public WayVertices WrappingWayVertices
        {
            get
            {
                UniqueLinkedList<WayVertex> sVector = new UniqueLinkedList<WayVertex>();
                foreach (StateColumn stateColumn in this)
                {
                    WayVertex wayVertex = stateColumn.WrappingWayVertex;
                    sVector.Add(wayVertex);
                }

                return new WayVertices(typedRuleSet, sVector);

            }
        }

        /// <summary>
        /// Collects each column's ComboBoxBehavior reference, one per column in list order, into a
        /// new ComboBoxBehaviors.
        /// </summary>
        public ComboBoxBehaviors ComboBoxBehaviors
        {
            get
            {
                UniqueLinkedList<ComboBoxBehavior> sVector = new UniqueLinkedList<ComboBoxBehavior>();
                foreach (StateColumn stateColumn in this)
                {
                    ComboBoxBehavior comboBoxBehavior = stateColumn.ComboBoxBehavior;
                    sVector.Add(comboBoxBehavior);
                }

                return new ComboBoxBehaviors(typedRuleSet, sVector);

            }
        }

        /// <summary>
        /// Reads each column's SortByDataTypeGetter reference, in list order, rather than walking
        /// child nodes.
        /// </summary>
        public DataTypeGetters SortByDataTypeGetters
        {
            get
            {
                UniqueLinkedList<DataTypeGetter> sVector = new UniqueLinkedList<DataTypeGetter>();
                foreach (StateColumn stateColumn in this)
                {
                    DataTypeGetter dataTypeGetter = stateColumn.SortByDataTypeGetter;
                    sVector.Add(dataTypeGetter);
                }

                return new DataTypeGetters(typedRuleSet, sVector);

            }
        }

        public Columns Columns
        {
            get
            {
                UniqueLinkedList<Column> sVector = new UniqueLinkedList<Column>();
                foreach (StateColumn stateColumn in this)
                {
                    // When Child gives null, the column is skipped, so for three columns of which
                    // one lacks a Column child, the result holds two.
                    HeapNode child = stateColumn.Node.Child(typedRuleSet.Structure.Column);
                    if (child != null)
                    {
                        // Column.New wraps the found node for this typedRuleSet, and a fresh
                        // wrapper is made on each access.
                        sVector.Add(Column.New(typedRuleSet, child));
                    }
                }

                return new Columns(typedRuleSet, sVector);
            }
        }

    }

    #endregion
 }
