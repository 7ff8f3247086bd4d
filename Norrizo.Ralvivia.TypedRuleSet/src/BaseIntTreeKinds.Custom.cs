/*
 * Gives a list of BaseIntTreeKind items bulk access to their settings. Each read property walks
 * the list in enumeration order and gathers one member of every item, either into a new plain List
 * or into a typed collection bound to the same typedRuleSet. Each Set...AcrossList method writes
 * one value to every item inside a TypedRuleSetBuffer that is sent once after the loop, and each
 * SortBy... method reorders through the inherited Sort with a one-member comparer. The collections
 * of child objects are read from each item's Node using the node types held in
 * typedRuleSet.Structure. Absent single children are skipped, and repeated children are flattened
 * across all items.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    /// <summary>
    /// Storage, enumeration, Sort and the typedRuleSet field all come from
    /// __TypedRuleSetObjectList. Every member here reaches the items only through that enumeration,
    /// so the order of every result follows the base list's order.
    /// </summary>
    public class BaseIntTreeKinds : __TypedRuleSetObjectList<BaseIntTreeKind>
    {
        /// <summary>
        /// Internal, so only code in this assembly builds these lists. The items arrive already
        /// gathered and are handed to the base unchanged, together with the rule set they belong
        /// to.
        /// </summary>
        internal BaseIntTreeKinds(TypedRuleSet typedRuleSet, UniqueLinkedList<BaseIntTreeKind> enumerator) : base(typedRuleSet, enumerator)
        {
        }

        /// <summary>
        /// Same as the UniqueLinkedList overload but accepts a plain List. Both pass straight to
        /// the base constructor, so any difference in how duplicates or order are kept is decided
        /// there.
        /// </summary>
        internal BaseIntTreeKinds(TypedRuleSet typedRuleSet, List<BaseIntTreeKind> enumerator) : base(typedRuleSet, enumerator)
        {
        }

        /// <summary>
        /// Reads the Config of every item in list order and wraps the gathered values in a Configs
        /// bound to this list's rule set. Each read rebuilds the collection, so later changes to
        /// the items are not reflected in a Configs obtained earlier.
        /// </summary>
        public Configs Configs
        {
            get
            {
                UniqueLinkedList<Config> configs = new UniqueLinkedList<Config>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    configs.Add(baseIntTreeKind.Config);
                }

                // Passing this.typedRuleSet makes the returned collection share the rule set of
                // this list rather than standing alone.
                return new Configs(this.typedRuleSet, configs);
            }
        }

        /// <summary>
        /// Builds a new list on every read with one entry per item, in enumeration order. An empty
        /// list gives an empty result, and a null Code is kept as a null entry, so the count always
        /// equals the number of items enumerated.
        /// </summary>
        public List<string> Codes
        {
            get
            {
                List<string> codes = new List<string>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    codes.Add(baseIntTreeKind.Code);
                }

                return codes;
            }
        }

        /// <summary>
        /// Orders by Code with string.Compare, which is culture-sensitive and puts null before any
        /// string. For example, "apple" comes before "Banana" here, though an ordinal comparison
        /// would put "Banana" first because 'B' is below 'a'.
        /// </summary>
        public BaseIntTreeKinds SortByCode()
        {
            // The inherited Sort's result is cast back to BaseIntTreeKinds so callers keep the
            // typed members of this class. If it returned any other type, the cast would throw
            // InvalidCastException at run time.
            return (BaseIntTreeKinds)this.Sort(delegate (BaseIntTreeKind baseIntTreeKind1, BaseIntTreeKind baseIntTreeKind2)
            {
                return string.Compare(baseIntTreeKind1.Code, baseIntTreeKind2.Code);
            });
        }

        /// <summary>
        /// Copies every item's KeyMinValue into a fresh list in enumeration order. Because the
        /// values are ints, editing the returned list does not touch the items.
        /// </summary>
        public List<int> KeyMinValues
        {
            get
            {
                List<int> keyMinValues = new List<int>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    keyMinValues.Add(baseIntTreeKind.KeyMinValue);
                }

                return keyMinValues;
            }
        }

        /// <summary>
        /// Assigns the same KeyMinValue to every item. The assignments sit between the buffer's
        /// creation and its Send, so Send is called once per call rather than once per item, and an
        /// empty list still creates and sends a buffer.
        /// </summary>
        public void SetKeyMinValueAcrossList(int value)
        {
            // The buffer is created before the first assignment so that every setter call in the
            // loop runs while it is open.
            using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
            {
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    baseIntTreeKind.KeyMinValue = value;
                }

                // Send is reached only if every assignment completes. If a setter throws part way
                // through, the using block disposes the buffer without Send, while items already
                // assigned keep their new value.
                buffer.Send();
            }
        }

        /// <summary>
        /// Uses the same inherited Sort and cast as SortByCode, but the comparer is numeric. So 9
        /// sorts before 10, whereas the string sorts would put "10" before "9".
        /// </summary>
        public BaseIntTreeKinds SortByKeyMinValue()
        {
            return (BaseIntTreeKinds)this.Sort(delegate (BaseIntTreeKind baseIntTreeKind1, BaseIntTreeKind baseIntTreeKind2)
            {
                // Compares with CompareTo rather than by subtracting. For example, int.MinValue against 1
                // would overflow a subtraction, but this comparison cannot. The order is
                // ascending.
                return baseIntTreeKind1.KeyMinValue.CompareTo(baseIntTreeKind2.KeyMinValue);
            });
        }

        /// <summary>
        /// Copies every item's KeyMaxValue into a new list in enumeration order; an empty list
        /// yields an empty result.
        /// </summary>
        public List<int> KeyMaxValues
        {
            get
            {
                List<int> keyMaxValues = new List<int>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    keyMaxValues.Add(baseIntTreeKind.KeyMaxValue);
                }

                return keyMaxValues;
            }
        }

        /// <summary>
        /// Writes only KeyMaxValue and leaves each item's KeyMinValue as it was. A caller changing
        /// both makes two calls, each opening and sending its own buffer.
        /// </summary>
        public void SetKeyMaxValueAcrossList(int value)
        {
            using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
            {
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    // Every item receives the identical int, so afterwards KeyMaxValues holds the
                    // same number repeated once per item.
                    baseIntTreeKind.KeyMaxValue = value;
                }

                buffer.Send();
            }
        }

        /// <summary>
        /// Orders ascending by KeyMaxValue, returning the cast result of the inherited Sort as the
        /// other sort methods do.
        /// </summary>
        public BaseIntTreeKinds SortByKeyMaxValue()
        {
            return (BaseIntTreeKinds)this.Sort(delegate (BaseIntTreeKind baseIntTreeKind1, BaseIntTreeKind baseIntTreeKind2)
            {
                // Uses the same CompareTo comparison as SortByKeyMinValue, ascending by KeyMaxValue, with
                // no overflow at the int limits.
                return baseIntTreeKind1.KeyMaxValue.CompareTo(baseIntTreeKind2.KeyMaxValue);
            });
        }

        /// <summary>
        /// Gathers every item's KeyFormat in list order; null formats stay as null entries, so
        /// positions line up with the items.
        /// </summary>
        public List<string> KeyFormats
        {
            get
            {
                List<string> keyFormats = new List<string>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    keyFormats.Add(baseIntTreeKind.KeyFormat);
                }

                return keyFormats;
            }
        }

        /// <summary>
        /// Passes the same string reference to every item's KeyFormat setter, so a null argument
        /// reaches each setter unchanged. The write is wrapped in one buffer, as in
        /// SetKeyMinValueAcrossList.
        /// </summary>
        public void SetKeyFormatAcrossList(string value)
        {
            using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
            {
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    baseIntTreeKind.KeyFormat = value;
                }

                buffer.Send();
            }
        }

        /// <summary>
        /// Culture-sensitive string order on KeyFormat, with items whose KeyFormat is null placed
        /// first; two null formats compare equal.
        /// </summary>
        public BaseIntTreeKinds SortByKeyFormat()
        {
            return (BaseIntTreeKinds)this.Sort(delegate (BaseIntTreeKind baseIntTreeKind1, BaseIntTreeKind baseIntTreeKind2)
            {
                return string.Compare(baseIntTreeKind1.KeyFormat, baseIntTreeKind2.KeyFormat);
            });
        }

        /// <summary>
        /// Gathers every item's KeyCode into a new list in enumeration order.
        /// </summary>
        public List<string> KeyCodes
        {
            get
            {
                List<string> keyCodes = new List<string>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    keyCodes.Add(baseIntTreeKind.KeyCode);
                }

                return keyCodes;
            }
        }

        /// <summary>
        /// Gives every item the same KeyCode inside one buffer. With several items this leaves them
        /// all sharing one KeyCode value.
        /// </summary>
        public void SetKeyCodeAcrossList(string value)
        {
            using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
            {
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    baseIntTreeKind.KeyCode = value;
                }

                buffer.Send();
            }
        }

        /// <summary>
        /// Sorts by KeyCode using string.Compare, so null codes come first and the order follows
        /// the current culture.
        /// </summary>
        public BaseIntTreeKinds SortByKeyCode()
        {
            return (BaseIntTreeKinds)this.Sort(delegate (BaseIntTreeKind baseIntTreeKind1, BaseIntTreeKind baseIntTreeKind2)
            {
                return string.Compare(baseIntTreeKind1.KeyCode, baseIntTreeKind2.KeyCode);
            });
        }

        /// <summary>
        /// Gathers every item's KeyName into a new list in enumeration order.
        /// </summary>
        public List<string> KeyNames
        {
            get
            {
                List<string> keyNames = new List<string>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    keyNames.Add(baseIntTreeKind.KeyName);
                }

                return keyNames;
            }
        }

        /// <summary>
        /// Writes one KeyName to every item, with a single Send after the loop.
        /// </summary>
        public void SetKeyNameAcrossList(string value)
        {
            using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
            {
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    baseIntTreeKind.KeyName = value;
                }

                buffer.Send();
            }
        }

        /// <summary>
        /// Sorts by KeyName with the culture-sensitive string.Compare; the result is cast back to
        /// BaseIntTreeKinds.
        /// </summary>
        public BaseIntTreeKinds SortByKeyName()
        {
            return (BaseIntTreeKinds)this.Sort(delegate (BaseIntTreeKind baseIntTreeKind1, BaseIntTreeKind baseIntTreeKind2)
            {
                return string.Compare(baseIntTreeKind1.KeyName, baseIntTreeKind2.KeyName);
            });
        }

        /// <summary>
        /// Gathers every item's KeyHeader into a new list, null entries included.
        /// </summary>
        public List<string> KeyHeaders
        {
            get
            {
                List<string> keyHeaders = new List<string>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    keyHeaders.Add(baseIntTreeKind.KeyHeader);
                }

                return keyHeaders;
            }
        }

        /// <summary>
        /// Writes one KeyHeader to every item under a single buffer.
        /// </summary>
        public void SetKeyHeaderAcrossList(string value)
        {
            using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
            {
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    baseIntTreeKind.KeyHeader = value;
                }

                buffer.Send();
            }
        }

        /// <summary>
        /// Sorts by KeyHeader; for example, headers "b" and null order as null, then "b".
        /// </summary>
        public BaseIntTreeKinds SortByKeyHeader()
        {
            return (BaseIntTreeKinds)this.Sort(delegate (BaseIntTreeKind baseIntTreeKind1, BaseIntTreeKind baseIntTreeKind2)
            {
                return string.Compare(baseIntTreeKind1.KeyHeader, baseIntTreeKind2.KeyHeader);
            });
        }

        /// <summary>
        /// Gathers every item's KeyDescription into a new list in enumeration order.
        /// </summary>
        public List<string> KeyDescriptions
        {
            get
            {
                List<string> keyDescriptions = new List<string>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    keyDescriptions.Add(baseIntTreeKind.KeyDescription);
                }

                return keyDescriptions;
            }
        }

        /// <summary>
        /// Writes one KeyDescription to every item, with one Send after all assignments.
        /// </summary>
        public void SetKeyDescriptionAcrossList(string value)
        {
            using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
            {
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    baseIntTreeKind.KeyDescription = value;
                }

                buffer.Send();
            }
        }

        /// <summary>
        /// Sorts by KeyDescription using string.Compare in the current culture.
        /// </summary>
        public BaseIntTreeKinds SortByKeyDescription()
        {
            return (BaseIntTreeKinds)this.Sort(delegate (BaseIntTreeKind baseIntTreeKind1, BaseIntTreeKind baseIntTreeKind2)
            {
                return string.Compare(baseIntTreeKind1.KeyDescription, baseIntTreeKind2.KeyDescription);
            });
        }

        /// <summary>
        /// Gathers the CanBeFrozen flag of every item. The boolean members of this class have read
        /// and set-across members but no SortBy method.
        /// </summary>
        public List<bool> CanBeFrozens
        {
            get
            {
                List<bool> canBeFrozens = new List<bool>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    canBeFrozens.Add(baseIntTreeKind.CanBeFrozen);
                }

                return canBeFrozens;
            }
        }

        /// <summary>
        /// Sets CanBeFrozen to the same flag on every item inside one buffer. Send is skipped if
        /// any setter throws.
        /// </summary>
        public void SetCanBeFrozenAcrossList(bool value)
        {
            using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
            {
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    baseIntTreeKind.CanBeFrozen = value;
                }

                buffer.Send();
            }
        }

        /// <summary>
        /// Gathers the AreTypedConstantsGenerated flag of every item, in enumeration order.
        /// </summary>
        public List<bool> AreTypedConstantsGenerateds
        {
            get
            {
                List<bool> areTypedConstantsGenerateds = new List<bool>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    areTypedConstantsGenerateds.Add(baseIntTreeKind.AreTypedConstantsGenerated);
                }

                return areTypedConstantsGenerateds;
            }
        }

        /// <summary>
        /// Sets AreTypedConstantsGenerated on every item inside one buffer, sent once after the
        /// loop.
        /// </summary>
        public void SetAreTypedConstantsGeneratedAcrossList(bool value)
        {
            using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
            {
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    baseIntTreeKind.AreTypedConstantsGenerated = value;
                }

                buffer.Send();
            }
        }

        /// <summary>
        /// Gathers every item's Name into a new list; the list is rebuilt on each read.
        /// </summary>
        public List<string> Names
        {
            get
            {
                List<string> names = new List<string>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    names.Add(baseIntTreeKind.Name);
                }

                return names;
            }
        }

        /// <summary>
        /// Gives every item the same Name under one buffer, so after a call on two items both
        /// report that Name.
        /// </summary>
        public void SetNameAcrossList(string value)
        {
            using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
            {
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    baseIntTreeKind.Name = value;
                }

                buffer.Send();
            }
        }

        /// <summary>
        /// Sorts by Name with string.Compare, so null names come first.
        /// </summary>
        public BaseIntTreeKinds SortByName()
        {
            return (BaseIntTreeKinds)this.Sort(delegate (BaseIntTreeKind baseIntTreeKind1, BaseIntTreeKind baseIntTreeKind2)
            {
                return string.Compare(baseIntTreeKind1.Name, baseIntTreeKind2.Name);
            });
        }

        /// <summary>
        /// Gathers every item's NodeNameFormula as stored text; nothing is evaluated here.
        /// </summary>
        public List<string> NodeNameFormulas
        {
            get
            {
                List<string> nodeNameFormulas = new List<string>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    nodeNameFormulas.Add(baseIntTreeKind.NodeNameFormula);
                }

                return nodeNameFormulas;
            }
        }

        /// <summary>
        /// Writes one NodeNameFormula string to every item, with a single Send.
        /// </summary>
        public void SetNodeNameFormulaAcrossList(string value)
        {
            using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
            {
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    baseIntTreeKind.NodeNameFormula = value;
                }

                buffer.Send();
            }
        }

        /// <summary>
        /// Sorts by the formula text itself, culture-sensitive, not by any evaluated result.
        /// </summary>
        public BaseIntTreeKinds SortByNodeNameFormula()
        {
            return (BaseIntTreeKinds)this.Sort(delegate (BaseIntTreeKind baseIntTreeKind1, BaseIntTreeKind baseIntTreeKind2)
            {
                return string.Compare(baseIntTreeKind1.NodeNameFormula, baseIntTreeKind2.NodeNameFormula);
            });
        }

        /// <summary>
        /// Gathers every item's Header into a new list in enumeration order.
        /// </summary>
        public List<string> Headers
        {
            get
            {
                List<string> headers = new List<string>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    headers.Add(baseIntTreeKind.Header);
                }

                return headers;
            }
        }

        /// <summary>
        /// Writes one Header to every item inside one buffer.
        /// </summary>
        public void SetHeaderAcrossList(string value)
        {
            using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
            {
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    baseIntTreeKind.Header = value;
                }

                buffer.Send();
            }
        }

        /// <summary>
        /// Sorts by Header using string.Compare.
        /// </summary>
        public BaseIntTreeKinds SortByHeader()
        {
            return (BaseIntTreeKinds)this.Sort(delegate (BaseIntTreeKind baseIntTreeKind1, BaseIntTreeKind baseIntTreeKind2)
            {
                return string.Compare(baseIntTreeKind1.Header, baseIntTreeKind2.Header);
            });
        }

        /// <summary>
        /// Gathers every item's Description into a new list in enumeration order.
        /// </summary>
        public List<string> Descriptions
        {
            get
            {
                List<string> descriptions = new List<string>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    descriptions.Add(baseIntTreeKind.Description);
                }

                return descriptions;
            }
        }

        /// <summary>
        /// Writes one Description to every item, sending the buffer once.
        /// </summary>
        public void SetDescriptionAcrossList(string value)
        {
            using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
            {
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    baseIntTreeKind.Description = value;
                }

                buffer.Send();
            }
        }

        /// <summary>
        /// Sorts by Description using the culture-sensitive string.Compare.
        /// </summary>
        public BaseIntTreeKinds SortByDescription()
        {
            return (BaseIntTreeKinds)this.Sort(delegate (BaseIntTreeKind baseIntTreeKind1, BaseIntTreeKind baseIntTreeKind2)
            {
                return string.Compare(baseIntTreeKind1.Description, baseIntTreeKind2.Description);
            });
        }

        /// <summary>
        /// Gathers every item's NodeLabelFormula as stored text.
        /// </summary>
        public List<string> NodeLabelFormulas
        {
            get
            {
                List<string> nodeLabelFormulas = new List<string>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    nodeLabelFormulas.Add(baseIntTreeKind.NodeLabelFormula);
                }

                return nodeLabelFormulas;
            }
        }

        /// <summary>
        /// Writes one NodeLabelFormula to every item under one buffer.
        /// </summary>
        public void SetNodeLabelFormulaAcrossList(string value)
        {
            using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
            {
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    baseIntTreeKind.NodeLabelFormula = value;
                }

                buffer.Send();
            }
        }

        /// <summary>
        /// Sorts by the NodeLabelFormula text, placing null formulas first.
        /// </summary>
        public BaseIntTreeKinds SortByNodeLabelFormula()
        {
            return (BaseIntTreeKinds)this.Sort(delegate (BaseIntTreeKind baseIntTreeKind1, BaseIntTreeKind baseIntTreeKind2)
            {
                return string.Compare(baseIntTreeKind1.NodeLabelFormula, baseIntTreeKind2.NodeLabelFormula);
            });
        }

        /// <summary>
        /// Gathers every item's NodeTooltip into a new list in enumeration order.
        /// </summary>
        public List<string> NodeTooltips
        {
            get
            {
                List<string> nodeTooltips = new List<string>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    nodeTooltips.Add(baseIntTreeKind.NodeTooltip);
                }

                return nodeTooltips;
            }
        }

        /// <summary>
        /// Writes one NodeTooltip to every item, sending once after the loop.
        /// </summary>
        public void SetNodeTooltipAcrossList(string value)
        {
            using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
            {
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    baseIntTreeKind.NodeTooltip = value;
                }

                buffer.Send();
            }
        }

        /// <summary>
        /// Sorts by NodeTooltip using string.Compare.
        /// </summary>
        public BaseIntTreeKinds SortByNodeTooltip()
        {
            return (BaseIntTreeKinds)this.Sort(delegate (BaseIntTreeKind baseIntTreeKind1, BaseIntTreeKind baseIntTreeKind2)
            {
                return string.Compare(baseIntTreeKind1.NodeTooltip, baseIntTreeKind2.NodeTooltip);
            });
        }

        /// <summary>
        /// Gathers every item's GroupingNodeCode into a new list, null entries included.
        /// </summary>
        public List<string> GroupingNodeCodes
        {
            get
            {
                List<string> groupingNodeCodes = new List<string>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    groupingNodeCodes.Add(baseIntTreeKind.GroupingNodeCode);
                }

                return groupingNodeCodes;
            }
        }

        /// <summary>
        /// Writes one GroupingNodeCode to every item under one buffer.
        /// </summary>
        public void SetGroupingNodeCodeAcrossList(string value)
        {
            using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
            {
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    baseIntTreeKind.GroupingNodeCode = value;
                }

                buffer.Send();
            }
        }

        /// <summary>
        /// Sorts by GroupingNodeCode with the culture-sensitive string.Compare.
        /// </summary>
        public BaseIntTreeKinds SortByGroupingNodeCode()
        {
            return (BaseIntTreeKinds)this.Sort(delegate (BaseIntTreeKind baseIntTreeKind1, BaseIntTreeKind baseIntTreeKind2)
            {
                return string.Compare(baseIntTreeKind1.GroupingNodeCode, baseIntTreeKind2.GroupingNodeCode);
            });
        }

        /// <summary>
        /// Gathers every item's GroupingNodeLabel in enumeration order.
        /// </summary>
        public List<string> GroupingNodeLabels
        {
            get
            {
                List<string> groupingNodeLabels = new List<string>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    groupingNodeLabels.Add(baseIntTreeKind.GroupingNodeLabel);
                }

                return groupingNodeLabels;
            }
        }

        /// <summary>
        /// Writes one GroupingNodeLabel to every item, with a single Send.
        /// </summary>
        public void SetGroupingNodeLabelAcrossList(string value)
        {
            using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
            {
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    baseIntTreeKind.GroupingNodeLabel = value;
                }

                buffer.Send();
            }
        }

        /// <summary>
        /// Sorts by GroupingNodeLabel using string.Compare.
        /// </summary>
        public BaseIntTreeKinds SortByGroupingNodeLabel()
        {
            return (BaseIntTreeKinds)this.Sort(delegate (BaseIntTreeKind baseIntTreeKind1, BaseIntTreeKind baseIntTreeKind2)
            {
                return string.Compare(baseIntTreeKind1.GroupingNodeLabel, baseIntTreeKind2.GroupingNodeLabel);
            });
        }

        /// <summary>
        /// Gathers the IsReferenceData flag of every item in enumeration order.
        /// </summary>
        public List<bool> IsReferenceDatas
        {
            get
            {
                List<bool> isReferenceDatas = new List<bool>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    isReferenceDatas.Add(baseIntTreeKind.IsReferenceData);
                }

                return isReferenceDatas;
            }
        }

        /// <summary>
        /// Sets IsReferenceData on every item inside one buffer, sent once after the loop.
        /// </summary>
        public void SetIsReferenceDataAcrossList(bool value)
        {
            using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
            {
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    baseIntTreeKind.IsReferenceData = value;
                }

                buffer.Send();
            }
        }

        /// <summary>
        /// Collects the NodeKeyTextStyle each item refers to into a TextStyles bound to this rule
        /// set. Unlike the child-node properties below, every item contributes one entry with no
        /// null check.
        /// </summary>
        public TextStyles NodeKeyTextStyles
        {
            get
            {
                UniqueLinkedList<TextStyle> textStyles = new UniqueLinkedList<TextStyle>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    TextStyle textStyle = baseIntTreeKind.NodeKeyTextStyle;
                    textStyles.Add(textStyle);
                }

                return new TextStyles(this.typedRuleSet, textStyles);
            }
        }

        /// <summary>
        /// Collects each item's NodeKeyTextAlignment into a TextAlignments bound to this rule set,
        /// one Add per item.
        /// </summary>
        public TextAlignments NodeKeyTextAlignments
        {
            get
            {
                UniqueLinkedList<TextAlignment> textAlignments = new UniqueLinkedList<TextAlignment>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    TextAlignment textAlignment = baseIntTreeKind.NodeKeyTextAlignment;
                    textAlignments.Add(textAlignment);
                }

                return new TextAlignments(this.typedRuleSet, textAlignments);
            }
        }

        /// <summary>
        /// Collects each item's LazyLoading setting into a LazyLoadings collection, one Add per
        /// item.
        /// </summary>
        public LazyLoadings LazyLoadings
        {
            get
            {
                UniqueLinkedList<LazyLoading> lazyLoadings = new UniqueLinkedList<LazyLoading>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    LazyLoading lazyLoading = baseIntTreeKind.LazyLoading;
                    lazyLoadings.Add(lazyLoading);
                }

                return new LazyLoadings(this.typedRuleSet, lazyLoadings);
            }
        }

        /// <summary>
        /// Collects each item's MigrationBehaviour into a MigrationBehaviours collection tied to
        /// this rule set.
        /// </summary>
        public MigrationBehaviours MigrationBehaviours
        {
            get
            {
                UniqueLinkedList<MigrationBehaviour> migrationBehaviours = new UniqueLinkedList<MigrationBehaviour>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    MigrationBehaviour migrationBehaviour = baseIntTreeKind.MigrationBehaviour;
                    migrationBehaviours.Add(migrationBehaviour);
                }

                return new MigrationBehaviours(this.typedRuleSet, migrationBehaviours);
            }
        }

        /// <summary>
        /// Collects each item's NodeIcon into an Icons collection, in enumeration order.
        /// </summary>
        public Icons NodeIcons
        {
            get
            {
                UniqueLinkedList<Icon> icons = new UniqueLinkedList<Icon>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    Icon icon = baseIntTreeKind.NodeIcon;
                    icons.Add(icon);
                }

                return new Icons(this.typedRuleSet, icons);
            }
        }

        /// <summary>
        /// Same pattern as NodeKeyTextStyles but reads NodeLabelTextStyle, so the two results can
        /// differ for the same items.
        /// </summary>
        public TextStyles NodeLabelTextStyles
        {
            get
            {
                UniqueLinkedList<TextStyle> textStyles = new UniqueLinkedList<TextStyle>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    TextStyle textStyle = baseIntTreeKind.NodeLabelTextStyle;
                    textStyles.Add(textStyle);
                }

                return new TextStyles(this.typedRuleSet, textStyles);
            }
        }

        /// <summary>
        /// Collects each item's GroupingNodeIcon, kept apart from NodeIcons although both return
        /// Icons.
        /// </summary>
        public Icons GroupingNodeIcons
        {
            get
            {
                UniqueLinkedList<Icon> icons = new UniqueLinkedList<Icon>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    Icon icon = baseIntTreeKind.GroupingNodeIcon;
                    icons.Add(icon);
                }

                return new Icons(this.typedRuleSet, icons);
            }
        }

        /// <summary>
        /// Collects each item's GroupingNodeLabelTextStyle into a TextStyles bound to this rule
        /// set.
        /// </summary>
        public TextStyles GroupingNodeLabelTextStyles
        {
            get
            {
                UniqueLinkedList<TextStyle> textStyles = new UniqueLinkedList<TextStyle>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    TextStyle textStyle = baseIntTreeKind.GroupingNodeLabelTextStyle;
                    textStyles.Add(textStyle);
                }

                return new TextStyles(this.typedRuleSet, textStyles);
            }
        }

        /// <summary>
        /// Collects each item's StorageMode into a StorageModes collection.
        /// </summary>
        public StorageModes StorageModes
        {
            get
            {
                UniqueLinkedList<StorageMode> storageModes = new UniqueLinkedList<StorageMode>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    StorageMode storageMode = baseIntTreeKind.StorageMode;
                    storageModes.Add(storageMode);
                }

                return new StorageModes(this.typedRuleSet, storageModes);
            }
        }

        /// <summary>
        /// Collects the ParentKind of every item as Kind objects and returns them as a Kinds
        /// collection over the same rule set.
        /// </summary>
        public Kinds ParentKinds
        {
            get
            {
                UniqueLinkedList<Kind> kinds = new UniqueLinkedList<Kind>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    Kind kind = baseIntTreeKind.ParentKind;
                    kinds.Add(kind);
                }

                return new Kinds(this.typedRuleSet, kinds);
            }
        }

        /// <summary>
        /// Reads at most one KeyUpdatingIncomingEvent child per item from its Node. For example,
        /// three items of which only one has that child give a collection of one, so the count can
        /// be below the item count.
        /// </summary>
        public KeyUpdatingIncomingEvents KeyUpdatingIncomingEvents
        {
            get
            {
                UniqueLinkedList<KeyUpdatingIncomingEvent> keyUpdatingIncomingEvents = new UniqueLinkedList<KeyUpdatingIncomingEvent>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    // Child is looked up by the node type held in typedRuleSet.Structure, so this
                    // reads the same node type that the rule set's structure defines.
                    OnlyNode onlyNode = baseIntTreeKind.Node.Child(this.typedRuleSet.Structure.KeyUpdatingIncomingEvent);
                    // Items without the child are skipped here instead of adding a wrapper around
                    // null.
                    if (onlyNode != null)
                    {
                        keyUpdatingIncomingEvents.Add(KeyUpdatingIncomingEvent.New(this.typedRuleSet, onlyNode));
                    }
                }

                return new KeyUpdatingIncomingEvents(this.typedRuleSet, keyUpdatingIncomingEvents);
            }
        }

        /// <summary>
        /// Flattens every TreeWayVertex child of every item into one collection. For example, items
        /// with 2 and 0 such children give 2 entries, with the first item's children ahead of the
        /// second's.
        /// </summary>
        public TreeWayVertices TreeWayVertices
        {
            get
            {
                UniqueLinkedList<TreeWayVertex> treeWayVertices = new UniqueLinkedList<TreeWayVertex>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    foreach (TreeNode treeWayVertex in baseIntTreeKind.Node.Children(this.typedRuleSet.Structure.TreeWayVertex))
                    {
                        treeWayVertices.Add(TreeWayVertex.New(this.typedRuleSet, treeWayVertex));
                    }
                }

                return new TreeWayVertices(this.typedRuleSet, treeWayVertices);
            }
        }

        /// <summary>
        /// Flattens every TreeGuiVertex child of every item in order, wrapping each node through
        /// TreeGuiVertex.New.
        /// </summary>
        public TreeGuiVertices TreeGuiVertices
        {
            get
            {
                UniqueLinkedList<TreeGuiVertex> treeGuiVertices = new UniqueLinkedList<TreeGuiVertex>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    foreach (TreeNode treeGuiVertex in baseIntTreeKind.Node.Children(this.typedRuleSet.Structure.TreeGuiVertex))
                    {
                        treeGuiVertices.Add(TreeGuiVertex.New(this.typedRuleSet, treeGuiVertex));
                    }
                }

                return new TreeGuiVertices(this.typedRuleSet, treeGuiVertices);
            }
        }

        /// <summary>
        /// Builds each vertex through _InterfaceManager.VertexNew and casts it to TreeVertex. The
        /// cast throws InvalidCastException at run time if VertexNew returns another Vertex type
        /// for that node.
        /// </summary>
        public TreeVertices TreeVertices
        {
            get
            {
                UniqueLinkedList<TreeVertex> treeVertices = new UniqueLinkedList<TreeVertex>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    foreach (TreeNode treeVertex in baseIntTreeKind.Node.Children(this.typedRuleSet.Structure.TreeVertex))
                    {
                        treeVertices.Add((TreeVertex)_InterfaceManager.VertexNew(this.typedRuleSet, treeVertex));
                    }
                }

                return new TreeVertices(this.typedRuleSet, treeVertices);
            }
        }

        /// <summary>
        /// Flattens the MonoParentWayVertex children of every item, creating each through VertexNew
        /// and casting it as TreeVertices does.
        /// </summary>
        public MonoParentWayVertices MonoParentWayVertices
        {
            get
            {
                UniqueLinkedList<MonoParentWayVertex> monoParentWayVertices = new UniqueLinkedList<MonoParentWayVertex>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    foreach (TreeNode monoParentWayVertex in baseIntTreeKind.Node.Children(this.typedRuleSet.Structure.MonoParentWayVertex))
                    {
                        monoParentWayVertices.Add((MonoParentWayVertex)_InterfaceManager.VertexNew(this.typedRuleSet, monoParentWayVertex));
                    }
                }

                return new MonoParentWayVertices(this.typedRuleSet, monoParentWayVertices);
            }
        }

        /// <summary>
        /// Flattens the MonoParentGuiVertex children of every item through VertexNew with a cast to
        /// MonoParentGuiVertex.
        /// </summary>
        public MonoParentGuiVertices MonoParentGuiVertices
        {
            get
            {
                UniqueLinkedList<MonoParentGuiVertex> monoParentGuiVertices = new UniqueLinkedList<MonoParentGuiVertex>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    foreach (TreeNode monoParentGuiVertex in baseIntTreeKind.Node.Children(this.typedRuleSet.Structure.MonoParentGuiVertex))
                    {
                        monoParentGuiVertices.Add((MonoParentGuiVertex)_InterfaceManager.VertexNew(this.typedRuleSet, monoParentGuiVertex));
                    }
                }

                return new MonoParentGuiVertices(this.typedRuleSet, monoParentGuiVertices);
            }
        }

        /// <summary>
        /// Flattens the MonoParentVertex children of every item through VertexNew with a cast to
        /// MonoParentVertex.
        /// </summary>
        public MonoParentVertices MonoParentVertices
        {
            get
            {
                UniqueLinkedList<MonoParentVertex> monoParentVertices = new UniqueLinkedList<MonoParentVertex>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    foreach (TreeNode monoParentVertex in baseIntTreeKind.Node.Children(this.typedRuleSet.Structure.MonoParentVertex))
                    {
                        monoParentVertices.Add((MonoParentVertex)_InterfaceManager.VertexNew(this.typedRuleSet, monoParentVertex));
                    }
                }

                return new MonoParentVertices(this.typedRuleSet, monoParentVertices);
            }
        }

        /// <summary>
        /// Reads at most one DsetaClass child per item as a HeapNode and skips items that lack it.
        /// </summary>
        public DsetaClasses DsetaClasses
        {
            get
            {
                UniqueLinkedList<DsetaClass> dsetaClasses = new UniqueLinkedList<DsetaClass>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    // The child comes back as a HeapNode here, while the incoming-event lookups
                    // receive OnlyNode, so the node class depends on which Structure entry is
                    // asked for.
                    HeapNode heapNode = baseIntTreeKind.Node.Child(this.typedRuleSet.Structure.DsetaClass);
                    if (heapNode != null)
                    {
                        dsetaClasses.Add(DsetaClass.New(this.typedRuleSet, heapNode));
                    }
                }

                return new DsetaClasses(this.typedRuleSet, dsetaClasses);
            }
        }

        /// <summary>
        /// Flattens the ConditionalNodeIcon children of every item, each wrapped through
        /// ConditionalNodeIcon.New.
        /// </summary>
        public ConditionalNodeIcons ConditionalNodeIcons
        {
            get
            {
                UniqueLinkedList<ConditionalNodeIcon> conditionalNodeIcons = new UniqueLinkedList<ConditionalNodeIcon>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    foreach (TreeNode conditionalNodeIcon in baseIntTreeKind.Node.Children(this.typedRuleSet.Structure.ConditionalNodeIcon))
                    {
                        conditionalNodeIcons.Add(ConditionalNodeIcon.New(this.typedRuleSet, conditionalNodeIcon));
                    }
                }

                return new ConditionalNodeIcons(this.typedRuleSet, conditionalNodeIcons);
            }
        }

        /// <summary>
        /// Flattens the ConditionalNodeLabelStyle children of every item in list order.
        /// </summary>
        public ConditionalNodeLabelStyles ConditionalNodeLabelStyles
        {
            get
            {
                UniqueLinkedList<ConditionalNodeLabelStyle> conditionalNodeLabelStyles = new UniqueLinkedList<ConditionalNodeLabelStyle>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    foreach (TreeNode conditionalNodeLabelStyle in baseIntTreeKind.Node.Children(this.typedRuleSet.Structure.ConditionalNodeLabelStyle))
                    {
                        conditionalNodeLabelStyles.Add(ConditionalNodeLabelStyle.New(this.typedRuleSet, conditionalNodeLabelStyle));
                    }
                }

                return new ConditionalNodeLabelStyles(this.typedRuleSet, conditionalNodeLabelStyles);
            }
        }

        /// <summary>
        /// Flattens the children stored under the plain Vertex node type. The result of VertexNew
        /// is added uncast, so any Vertex subtype it returns is accepted.
        /// </summary>
        public Vertices Vertices
        {
            get
            {
                UniqueLinkedList<Vertex> vertices = new UniqueLinkedList<Vertex>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    foreach (TreeNode vertex in baseIntTreeKind.Node.Children(this.typedRuleSet.Structure.Vertex))
                    {
                        vertices.Add(_InterfaceManager.VertexNew(this.typedRuleSet, vertex));
                    }
                }

                return new Vertices(this.typedRuleSet, vertices);
            }
        }

        /// <summary>
        /// Flattens the WayVertex children of every item, casting each VertexNew result to
        /// WayVertex.
        /// </summary>
        public WayVertices WayVertices
        {
            get
            {
                UniqueLinkedList<WayVertex> wayVertices = new UniqueLinkedList<WayVertex>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    foreach (TreeNode wayVertex in baseIntTreeKind.Node.Children(this.typedRuleSet.Structure.WayVertex))
                    {
                        wayVertices.Add((WayVertex)_InterfaceManager.VertexNew(this.typedRuleSet, wayVertex));
                    }
                }

                return new WayVertices(this.typedRuleSet, wayVertices);
            }
        }

        /// <summary>
        /// Flattens the GuiVertex children of every item, casting each VertexNew result to
        /// GuiVertex.
        /// </summary>
        public GuiVertices GuiVertices
        {
            get
            {
                UniqueLinkedList<GuiVertex> guiVertices = new UniqueLinkedList<GuiVertex>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    foreach (TreeNode guiVertex in baseIntTreeKind.Node.Children(this.typedRuleSet.Structure.GuiVertex))
                    {
                        guiVertices.Add((GuiVertex)_InterfaceManager.VertexNew(this.typedRuleSet, guiVertex));
                    }
                }

                return new GuiVertices(this.typedRuleSet, guiVertices);
            }
        }

        /// <summary>
        /// Reads at most one InsertingIncomingEvent child per item and skips items without one.
        /// </summary>
        public InsertingIncomingEvents InsertingIncomingEvents
        {
            get
            {
                UniqueLinkedList<InsertingIncomingEvent> insertingIncomingEvents = new UniqueLinkedList<InsertingIncomingEvent>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    OnlyNode onlyNode = baseIntTreeKind.Node.Child(this.typedRuleSet.Structure.InsertingIncomingEvent);
                    if (onlyNode != null)
                    {
                        insertingIncomingEvents.Add(InsertingIncomingEvent.New(this.typedRuleSet, onlyNode));
                    }
                }

                return new InsertingIncomingEvents(this.typedRuleSet, insertingIncomingEvents);
            }
        }

        /// <summary>
        /// Reads at most one DeletingIncomingEvent child per item; absent children add nothing.
        /// </summary>
        public DeletingIncomingEvents DeletingIncomingEvents
        {
            get
            {
                UniqueLinkedList<DeletingIncomingEvent> deletingIncomingEvents = new UniqueLinkedList<DeletingIncomingEvent>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    OnlyNode onlyNode = baseIntTreeKind.Node.Child(this.typedRuleSet.Structure.DeletingIncomingEvent);
                    if (onlyNode != null)
                    {
                        deletingIncomingEvents.Add(DeletingIncomingEvent.New(this.typedRuleSet, onlyNode));
                    }
                }

                return new DeletingIncomingEvents(this.typedRuleSet, deletingIncomingEvents);
            }
        }

        /// <summary>
        /// Reads at most one UpdatingIncomingEvent child per item; absent children add nothing.
        /// </summary>
        public UpdatingIncomingEvents UpdatingIncomingEvents
        {
            get
            {
                UniqueLinkedList<UpdatingIncomingEvent> updatingIncomingEvents = new UniqueLinkedList<UpdatingIncomingEvent>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    OnlyNode onlyNode = baseIntTreeKind.Node.Child(this.typedRuleSet.Structure.UpdatingIncomingEvent);
                    if (onlyNode != null)
                    {
                        updatingIncomingEvents.Add(UpdatingIncomingEvent.New(this.typedRuleSet, onlyNode));
                    }
                }

                return new UpdatingIncomingEvents(this.typedRuleSet, updatingIncomingEvents);
            }
        }

        /// <summary>
        /// Flattens every Printing child of every item into one Printings collection, in list order
        /// and then child order.
        /// </summary>
        public Printings Printings
        {
            get
            {
                UniqueLinkedList<Printing> printings = new UniqueLinkedList<Printing>();
                foreach (BaseIntTreeKind baseIntTreeKind in this)
                {
                    foreach (TreeNode printing in baseIntTreeKind.Node.Children(this.typedRuleSet.Structure.Printing))
                    {
                        printings.Add(Printing.New(this.typedRuleSet, printing));
                    }
                }

                return new Printings(this.typedRuleSet, printings);
            }
        }
    }
}
