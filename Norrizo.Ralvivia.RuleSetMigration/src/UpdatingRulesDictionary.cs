/*
 * Holds the rules that turn one rule-set node set into another, and answers, for any kind, node or
 * property on one side, its counterpart on the other. Rules are either inferred by comparing the
 * kind descriptions of both node sets (kinds first, then the properties of kinds present on both
 * sides) or read back from an XML file. Lookups scan the rule list in order and otherwise match by
 * code. Six dictionaries cache every pair resolved so far. Static helpers locate one dictionary,
 * or a chain of them, for a version pair in a directory.
 */
using System;
using System.Collections.Generic;

using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.NodeSetChecker;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.RuleSetMigration
{
    /// <summary>
    /// The object describing the rules to transform a RuleSet into another, and matchings between original and target 
    /// Kinds and Nodes. This object's data can be serialized into a file with method <see cref="Save"/>. It has to be deserialized using
    /// method <see cref="Load"/> before using the dictionary, though.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(AutoIncrementTreeKindLastValueToOnlyRule))]
    [XmlInclude(typeof(StateRenamingRule))]
    [XmlInclude(typeof(CustomRule))]
    [XmlInclude(typeof(KindAddingRule))]
    [XmlInclude(typeof(LinkKindToTreeKindWithStateRule))]
    [XmlInclude(typeof(NameHeaderLabelAllowNullCustomRule))]
    [XmlInclude(typeof(EncryptPasswordsCustomRule))]
    [XmlInclude(typeof(MoveIsUserActionCustomRule))]
    [XmlInclude(typeof(SpecializeGetterExpressionColumnCustomRule))]
    [XmlInclude(typeof(StringFieldLengthsNotAllowNullCustomRule))]
    [XmlInclude(typeof(KeyMinLengthsNotAllowNullCustomRule))]
    [XmlInclude(typeof(KeyMinMaxValuesNotAllowNullCustomRule))]
    [XmlInclude(typeof(MoveLazyLoadingToBaseKindCustomRule))]
    [XmlInclude(typeof(MigrationBehaviourFixedTypo))]
    [XmlInclude(typeof(ForwardEdgeDisplayingConditionHandlingBeforeRemoval))]
    [XmlInclude(typeof(TriggerRenamingRule))]
    [XmlInclude(typeof(IgnoreArchitectWaysRule))]
    [XmlInclude(typeof(IgnoreSupervisorWaysRule))]
    [XmlInclude(typeof(KindRenamingRule))]
    [XmlInclude(typeof(KindRemovingRule))]
    [XmlInclude(typeof(IgnoreAdministratorWaysRule))]
    [XmlInclude(typeof(IgnoreVersionAdapterWaysRule))]
    [XmlInclude(typeof(IgnoreRuleSetStructureRule))]
    [XmlInclude(typeof(IgnoreApplicationConstantsRule))]
    [XmlInclude(typeof(IgnoreOneKindNodesRule))]
    [XmlInclude(typeof(InformationRule))]
    [XmlInclude(typeof(PropertyRenamingRule))]
    [XmlInclude(typeof(FieldRenamingRule))]
    [XmlInclude(typeof(MonoParentKindParentKindStateCustomRule))]
    [XmlInclude(typeof(RoleLoggedRemovingCustomRule))]
    public class UpdatingRulesDictionary : IDisposable, ICloneable
    {
        // Node set being migrated from. It is private, so the XML serializer skips it, and after
        // Load it stays unset until SetNodeSets supplies it; Dispose sets it back to null.
        private NodeSet sourceNodeSet;

        // Node set being migrated to; serialized, reset and disposed the same way as the source
        // node set.
        private NodeSet targetNodeSet;

        // Ordered rule list. Every lookup below scans it front to back and stops at the first
        // matching rule, so the order in which rules are added decides which one wins when two
        // rules name the same code.
        private List<UpdatingRule> rules;

        // Public field, so the serializer writes it; Find and FindPath compare it with the
        // requested version strings by plain string equality.
        public string SourceVersion;

        // Paired with SourceVersion; FindPath follows a dictionary's TargetVersion to pick the
        // next dictionary in a chain.
        public string TargetVersion;

        // Get-only view of the same list instance. XmlSerializer fills a get-only list by adding
        // to the existing object, so the list must already exist when deserialization starts,
        // which the parameterless constructor ensures.
        public List<UpdatingRule> Rules
        {
            get { return rules; }
        }

        // Walks the rules in list order and keeps those whose runtime type is CustomRule or
        // derives from it; the result is a new list, so changing it leaves Rules untouched.
        public List<CustomRule> GetCustomRules()
        {
            List<CustomRule> customRules = new List<CustomRule>();
            foreach (UpdatingRule rule in rules)
            {
                if (rule is CustomRule)
                {
                    customRules.Add((CustomRule)rule);
                }
            }
            return customRules;
        }

        // Same filtering as GetCustomRules, but for IgnoreNodesRule and its subclasses.
        public List<IgnoreNodesRule> GetIgnoreRules()
        {
            List<IgnoreNodesRule> ignoreRules = new List<IgnoreNodesRule>();
            foreach (UpdatingRule rule in rules)
            {
                if (rule is IgnoreNodesRule)
                {
                    ignoreRules.Add((IgnoreNodesRule)rule);
                }
            }
            return ignoreRules;
        }

        // Returns the first link-to-tree rule whose KindCode equals kindCode exactly, or null when
        // none does.
        public LinkKindToTreeKindWithStateRule GetLinkKindToTreeKindWithStateRule(string kindCode)
        {
            foreach (UpdatingRule rule in rules)
            {
                if ((rule is LinkKindToTreeKindWithStateRule) && ((LinkKindToTreeKindWithStateRule)rule).KindCode == kindCode)
                    return (LinkKindToTreeKindWithStateRule)rule;
            }
            return null;
        }

        // Swaps in new node sets and recomputes both version strings from them. The kind, node and
        // property caches are not cleared here, so pairs resolved against earlier node sets stay
        // until Reset is called.
        public void SetNodeSets(NodeSet sourceNodeSet, NodeSet targetNodeSet, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {
            this.sourceNodeSet = sourceNodeSet;
            this.targetNodeSet = targetNodeSet;
            SourceVersion = RuleSetTools.GetRuleSetVersion(this.sourceNodeSet, sourceTransaction);
            TargetVersion = RuleSetTools.GetRuleSetVersion(this.targetNodeSet, targetTransaction);
        }

        public NodeSet GetSourceNodeSet()
        {
            return sourceNodeSet;
        }

        public NodeSet GetTargetNodeSet()
        {
            return targetNodeSet;
        }


        // Parameterless constructor needed by XmlSerializer and used by Clone; chaining with nulls
        // still creates the empty rule list that deserialization adds into.
        public UpdatingRulesDictionary() : this(null, null, null, null) { }
           
        // Kind caches are written as mirror pairs: each method that stores source to target in one
        // also stores target to source in the other.
        private Dictionary<Kind, Kind> sourceKindsByTarget = new Dictionary<Kind, Kind>();
        private Dictionary<Kind, Kind> targetKindsBySource = new Dictionary<Kind, Kind>();
        // Node caches filled by RegisterImportedNode, GetTargetNode and GetSourceNode.
        // UnregisterImportedNodes can leave a source key mapped to null here.
        private Dictionary<Node, Node> targetNodesBySource = new Dictionary<Node, Node>();
        private Dictionary<Node, Node> sourceNodesByTarget = new Dictionary<Node, Node>();
        // Property caches may hold null values that record "no counterpart", and such a null is
        // written only in the direction that was looked up.
        private Dictionary<Property, Property> sourceTargetProperties = new Dictionary<Property, Property>();
        private Dictionary<Property, Property> targetSourceProperties = new Dictionary<Property, Property>();
        // Built lazily by AddedKinds; null means it has not been built since construction or the
        // last Reset.
        private List<Kind> addedKinds = null;

        // Version strings are read from the given node sets through the given transactions, and
        // the rule list starts empty; no inference runs here.
        public UpdatingRulesDictionary(NodeSet sourceNodeSet, NodeSet targetNodeSet, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {
            SourceVersion = RuleSetTools.GetRuleSetVersion(sourceNodeSet, sourceTransaction);
            TargetVersion = RuleSetTools.GetRuleSetVersion(targetNodeSet, targetTransaction);
            this.sourceNodeSet = sourceNodeSet;
            this.targetNodeSet = targetNodeSet;
            rules = new List<UpdatingRule>();
        }

        // Empties the rule list and every cache but keeps the node sets and version strings, so
        // inference can run again against the same pair.
        public void Reset()
        {
            rules.Clear();
            sourceKindsByTarget.Clear();
            targetKindsBySource.Clear();
            targetNodesBySource.Clear();
            sourceNodesByTarget.Clear();
            sourceTargetProperties.Clear();
            targetSourceProperties.Clear();
            addedKinds = null;
        }

        // Compares only kind descriptions selected with the "RuleSet" filter. Rules are appended
        // to the current list without clearing it, so calling both Infer methods accumulates rules
        // from both passes.
        public void InferRuleSetRules(BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {
            List<HeapNode> sourceDsetaClasses = NodeSetChecker.NodeSetChecker.GetDsetaClassesByFilter(sourceNodeSet, "RuleSet", sourceTransaction);
            List<HeapNode> targetDsetaClasses = NodeSetChecker.NodeSetChecker.GetDsetaClassesByFilter(targetNodeSet, "RuleSet", targetTransaction);
            inferRules(sourceDsetaClasses, targetDsetaClasses, sourceTransaction, targetTransaction);
        }

        // Same as InferRuleSetRules, but with kind descriptions selected by the "Application"
        // filter.
        public void InferApplicativeRules(BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {
            List<HeapNode> sourceDsetaClasses = NodeSetChecker.NodeSetChecker.GetDsetaClassesByFilter(sourceNodeSet, "Application", sourceTransaction);
            List<HeapNode> targetDsetaClasses = NodeSetChecker.NodeSetChecker.GetDsetaClassesByFilter(targetNodeSet, "Application", targetTransaction);
            inferRules(sourceDsetaClasses, targetDsetaClasses, sourceTransaction, targetTransaction);
        }

        // Runs in two stages. First kinds are classified as kept, added or removed and each added
        // or removed kind is explained by a rule. Then every kept or renamed kind has its
        // properties compared. The second stage depends on the rules from the first, because
        // GetTargetKind resolves renamed kinds through them.
        private void inferRules(List<HeapNode> sourceDsetaClasses, List<HeapNode> targetDsetaClasses, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {
            List<Kind> sourceSameKinds, targetAddedKinds, sourceRemovedKinds;

            // A kind counts as kept only when a kind with the same code and the same parents by
            // code exists on the other side, so a kind with a changed parent appears in both the
            // added and removed lists.
            compareKindsLists(sourceDsetaClasses, targetDsetaClasses, sourceTransaction, targetTransaction,
                out sourceSameKinds, out targetAddedKinds, out sourceRemovedKinds);

            // We now search for renamed kinds (or tree kinds replaced with a link kind with a state on this kind)

            foreach (Kind targetAddedKind in targetAddedKinds)
            {
                // Set once some removed source kind accounts for this added target kind; otherwise
                // the kind is recorded as new.
                bool explained = false;
                foreach (Kind sourceRemovedKind in sourceRemovedKinds)
                {
                    // Same code on both sides: first test whether a link kind was replaced by a
                    // tree kind carrying a state, since that case also changes parenthood.
                    if (targetAddedKind.GetCode(targetTransaction) == sourceRemovedKind.GetCode(sourceTransaction))
                    {
                        LinkKindToTreeKindWithStateRule linkKindToTreeKindWithStateRule = linkKindToTreeKindWithState(sourceRemovedKind, targetAddedKind, sourceTransaction, targetTransaction);
                        if (linkKindToTreeKindWithStateRule != null)
                        {
                            rules.Add(linkKindToTreeKindWithStateRule);
                            explained = true;
                            break;
                        }
                    }
                    // Same code but different parents gives only an informational message. The
                    // else branch is reached when the codes differ, or when they match with
                    // identical parents, and then it tries structural resemblance.
                    if (targetAddedKind.GetCode(targetTransaction) == sourceRemovedKind.GetCode(sourceTransaction) && !sameParenthood(sourceRemovedKind, targetAddedKind, sourceTransaction, targetTransaction))
                    {
                        // Example message: changing kind 'X' from parents 'A' to 'A,B' gives
                        // "Changed kind 'X' parenthood from 'A' to 'A,B'".
                        rules.Add(new InformationRule("Changed kind '" + sourceRemovedKind.GetCode(sourceTransaction) + "' parenthood from '" + KindsToString(parentKinds(sourceRemovedKind, sourceTransaction), sourceTransaction) + "' to '" + KindsToString(parentKinds(targetAddedKind, targetTransaction), targetTransaction) + "'"));
                        explained = true;
                        break;
                    }
                    else if (looksLike(sourceRemovedKind, targetAddedKind, sourceTransaction, targetTransaction))
                    {
                        // The first removed kind that looks like the added one is taken as its old
                        // name; later candidates are not examined.
                        rules.Add(new KindRenamingRule(sourceRemovedKind.GetCode(sourceTransaction), targetAddedKind.GetCode(targetTransaction)));
                        explained = true;
                        break;
                    }
                }
                if (!explained)
                {
                    // No removed kind explains it, so the target kind is recorded as a new kind;
                    // AddedKinds later resolves these codes.
                    rules.Add(new KindAddingRule(targetAddedKind.GetCode(targetTransaction)));
                }
            }

            foreach (Kind sourceRemovedKind in sourceRemovedKinds)
            {
                // Careful ! A renamed kind will appear in the sourceRemovedKinds list
                bool alreadyExplained = false;
                // Only renaming and link-to-tree rules count as explanations here. A kind
                // explained by a parenthood InformationRule also receives a KindRemovingRule.
                foreach (UpdatingRule rule in rules)
                {
                    if (rule is KindRenamingRule && ((KindRenamingRule)rule).OldCode == sourceRemovedKind.GetCode(sourceTransaction))
                    {
                        alreadyExplained = true;
                        break;
                    }
                    if (rule is LinkKindToTreeKindWithStateRule && ((LinkKindToTreeKindWithStateRule)rule).KindCode == sourceRemovedKind.GetCode(sourceTransaction))
                    {
                        alreadyExplained = true;
                        break;
                    }
                }
                if (!alreadyExplained)
                {
                    // Recorded by old code; GetTargetKind then returns null for this kind and
                    // IsRemovedKind returns true.
                    rules.Add(new KindRemovingRule(sourceRemovedKind.GetCode(sourceTransaction)));
                }
            }

            // Inference of property changes

            List<Kind> sourceAllSameKinds = sourceSameKinds;
            // sourceAllSameKinds is the same list object as sourceSameKinds, so the old kinds of
            // renamings are appended to it. They can be resolved below because the renaming rules
            // were added above.
            foreach (UpdatingRule rule in rules)
            {
                if (rule is KindRenamingRule)
                {
                    KindRenamingRule kindRenamingRule = (KindRenamingRule)rule;
                    // FindKind is given the old code from a rule built moments earlier from a kind
                    // in the source node set.
                    sourceAllSameKinds.Add(sourceNodeSet.FindKind(kindRenamingRule.OldCode, sourceTransaction));
                }
            }

            foreach (Kind kind in sourceAllSameKinds)
            {
                List<Property> sourceSameProperties, targetAddedProperties, sourceRemovedProperties;
                // For a kept kind the target is found by the same code; for a renamed kind it is
                // found through its KindRenamingRule.
                comparePropertiesLists(kind.GetProperties(sourceTransaction), GetTargetKind(kind, sourceTransaction, targetTransaction).GetProperties(targetTransaction), sourceTransaction, targetTransaction,
                    out sourceSameProperties, out targetAddedProperties, out sourceRemovedProperties);

                // Added properties are paired with removed ones to detect renamings; anything
                // unpaired is reported as information only.
                foreach (Property targetAddedProperty in targetAddedProperties)
                {
                    bool explained = false;
                    foreach (Property sourceRemovedProperty in sourceRemovedProperties)
                    {
                        // looksLike ignores codes, so the first removed property of the same
                        // runtime type (and, for states, the same mapped state kind) is taken as
                        // the old name. For example, removed field 'a' and added field 'b' of one
                        // field class give a FieldRenamingRule from 'a' to 'b'.
                        if (looksLike(sourceRemovedProperty, targetAddedProperty, sourceTransaction, targetTransaction))
                        {
                            explained = true;
                            // The rule type follows the added property's runtime type; explained
                            // is already true, so a property of any other type is marked explained
                            // without a rule.
                            if (targetAddedProperty is Trigger)
                                rules.Add(new TriggerRenamingRule(kind.GetCode(sourceTransaction), sourceRemovedProperty.GetCode(sourceTransaction), targetAddedProperty.GetCode(targetTransaction)));
                            else if (targetAddedProperty is Field)
                                rules.Add(new FieldRenamingRule(kind.GetCode(sourceTransaction), sourceRemovedProperty.GetCode(sourceTransaction), targetAddedProperty.GetCode(targetTransaction)));
                            else if (targetAddedProperty is State)
                                rules.Add(new StateRenamingRule(kind.GetCode(sourceTransaction), ((State)sourceRemovedProperty).GetStateKind(sourceTransaction).GetCode(sourceTransaction), ((State)sourceRemovedProperty).GetVersion(sourceTransaction), ((State)targetAddedProperty).GetStateKind(targetTransaction).GetCode(targetTransaction), ((State)targetAddedProperty).GetVersion(targetTransaction)));
                            break;
                        }
                    }
                    // Reported only when the property's own Kind is this target kind; properties
                    // whose Kind is some other kind are skipped here.
                    if (!explained && (targetAddedProperty.Kind == GetTargetKind(kind, sourceTransaction, targetTransaction)))
                    {
                        rules.Add(new InformationRule("Added property '" + targetAddedProperty.Kind.GetCode(targetTransaction) + "." + targetAddedProperty.GetCode(targetTransaction) + "'"));
                    }
                }

                // A removed property is reported unless a renaming rule already names its kind and
                // code.
                foreach (Property sourceRemovedProperty in sourceRemovedProperties)
                {
                    bool alreadyExplained = false;
                    // No break, so the whole rule list is scanned even after a match; only the
                    // flag's final value matters.
                    foreach (UpdatingRule rule in rules)
                    {
                        if (rule is PropertyRenamingRule)
                        {
                            PropertyRenamingRule renaming = (PropertyRenamingRule)rule;
                            if (renaming.OldKindCode == sourceRemovedProperty.Kind.GetCode(sourceTransaction) &&
                                renaming.OldCode == sourceRemovedProperty.GetCode(sourceTransaction))
                            {
                                alreadyExplained = true;
                            }
                        }
                    }
                    // As with added properties, only properties whose Kind is the kind being
                    // compared get a message.
                    if (!alreadyExplained && (sourceRemovedProperty.Kind == kind))
                    {
                        rules.Add(new InformationRule("Removed property '" + sourceRemovedProperty.Kind.GetCode(sourceTransaction) + "." + sourceRemovedProperty.GetCode(sourceTransaction) + "'"));
                    }
                }
            }
        }

        // Collects the kinds a kind hangs under: none for a root, one parent for tree and only
        // kinds, every key kind's parenthood kind for a link kind, and every contributor kind for
        // a heap kind.
        private List<Kind> parentKinds(Kind kind, BaseTransaction transaction)
        {
            List<Kind> parents = new List<Kind>();
            // Root kinds return an empty list, so two roots always compare as having the same
            // parents.
            if (kind.IsRoot) return parents;
            if (kind is TreeKind) parents.Add(((TreeKind)kind).GetParentKind(transaction));
            else if (kind is OnlyKind) parents.Add(((OnlyKind)kind).GetParentKind(transaction));
            else if (kind is LinkKind) foreach (KeyKind keyKind in ((LinkKind)kind).KeyKinds[transaction]) parents.Add(keyKind.ParenthoodKind);
            else if (kind is HeapKind) foreach (Kind contributorKind in ((HeapKind)kind).GetContributorKinds(transaction)[transaction]) parents.Add(contributorKind);
            // The order is whatever the kind exposes; sameParenthood compares these lists as sets
            // of codes.
            return parents;
        }

        // Compares parents by code, because the two kinds belong to different node sets and their
        // parent objects are never the same instances.
        private bool sameParenthood(Kind sourceKind, Kind targetKind, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {
            List<Kind> sourceParents = parentKinds(sourceKind, sourceTransaction);
            List<Kind> targetParents = parentKinds(targetKind, targetTransaction);
            // A count mismatch means different parents, except when the target is a heap kind that
            // gained contributors. For example, a source heap with 1 contributor and a target heap
            // with 2 counts as the same parenthood.
            if (sourceParents.Count != targetParents.Count)
            {
                if (targetKind is HeapKind && targetParents.Count > sourceParents.Count) return true;
                return false;
            }
            // Checks both directions, so duplicated codes on one side cannot hide a parent that is
            // missing on the other.
            foreach (Kind sourceParent in sourceParents)
            {
                bool foundTarget = false;
                foreach (Kind targetParent in targetParents)
                {
                    if (sourceParent.GetCode(sourceTransaction) == targetParent.GetCode(targetTransaction))
                    {
                        foundTarget = true;
                        break;
                    }
                }
                if (!foundTarget) return false;
            }
            foreach (Kind targetParent in targetParents)
            {
                bool foundSource = false;
                foreach (Kind sourceParent in sourceParents)
                {
                    if (sourceParent.GetCode(sourceTransaction) == targetParent.GetCode(targetTransaction))
                    {
                        foundSource = true;
                        break;
                    }
                }
                if (!foundSource) return false;
            }
            return true;
        }

        /// <summary>
        /// This validates the fact that kind of type sourceKind can be renamed to targetKind
        /// The kinds must be the very same type.
        /// </summary>
        private bool looksLike(Kind sourceKind, Kind targetKind, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {
            // Structural resemblance test used to accept a renaming: same runtime class and the
            // same number of triggers, fields and states.
            if (sourceKind.GetType() != targetKind.GetType()) return false;
            if (sourceKind.Triggers.GetCount(sourceTransaction) != targetKind.Triggers.GetCount(targetTransaction)) return false;
            if (sourceKind.Fields.GetCount(sourceTransaction) != targetKind.Fields.GetCount(targetTransaction)) return false;
            if (sourceKind.States.GetCount(sourceTransaction) != targetKind.States.GetCount(targetTransaction)) return false;
            // Fields must match by code and by runtime class; triggers are compared only by count.
            foreach (Field sourceField in sourceKind.Fields[sourceTransaction])
            {
                try
                {
                    // The code-based indexer throws ArgumentException when the target kind has no
                    // field with that code.
                    if (targetKind.Fields[sourceField.GetCode(sourceTransaction), targetTransaction].GetType() != sourceField.GetType())
                    {
                        return false;
                    }
                }
                catch (ArgumentException) // no corresponding target field
                {
                    return false;
                }
            }
            // Each source state must have a target state of the mapped state kind and the same
            // version; the looked-up state is discarded, only its existence matters.
            foreach (State sourceState in sourceKind.States[sourceTransaction])
            {
                try
                {
                    // GetTargetKind here can fill the kind caches as a side effect, even when the
                    // test fails later.
                    State targetState = targetKind.States[GetTargetKind(sourceState.GetStateKind(sourceTransaction), sourceTransaction, targetTransaction), sourceState.GetVersion(sourceTransaction), targetTransaction];
                }
                catch (ArgumentException) // no corresponding target state
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Detects whether a TreeKind with state has replaced an old link kind
        /// </summary>
        private LinkKindToTreeKindWithStateRule linkKindToTreeKindWithState(Kind sourceKind, Kind targetKind, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {
            // Applies only when a link kind became a tree kind with the same code; any other pair
            // of kind types gives null at once.
            if (!(sourceKind is LinkKind) || !(targetKind is TreeKind)) return null;
            LinkKind sourceLinkKind = (LinkKind)sourceKind;
            TreeKind targetTreeKind = (TreeKind)targetKind;
            // The tree kind's parent is mapped back to the source side so it can be compared with
            // the link kind's key kinds.
            Kind parentKind = GetSourceKind(targetTreeKind.GetParentKind(targetTransaction), sourceTransaction, targetTransaction);
            KeyKind parentKeyKind = null, otherKeyKind = null;
            int counter = 0;
            // Splits the link's key kinds into the one pointing at that parent and the other one;
            // if several match the parent, the last one wins.
            foreach (KeyKind keyKind in sourceLinkKind.KeyKinds[sourceTransaction])
            {
                if (keyKind.ParenthoodKind == parentKind) parentKeyKind = keyKind;
                else otherKeyKind = keyKind;                    
                counter++;
            }
            if (parentKeyKind == null) return null;
            // Only a two-key link can be folded into a tree kind plus one state.
            if (counter != 2) return null;
            // We search for a state that has the expected version for the state AND the kind isn't the parent kind
            List<State> selectable = new List<State>();
            // Keeps only target states that have no source counterpart of the same mapped state
            // kind and version, meaning states that are new in the target.
            foreach (State testState in targetKind.States[targetTransaction])
            {
                try
                {
                    State relatedState = sourceKind.States[GetSourceKind(testState.GetStateKind(targetTransaction), sourceTransaction, targetTransaction), testState.GetVersion(targetTransaction), sourceTransaction];
                }                
                catch (ArgumentException)
                {
                    selectable.Add(testState);
                    continue;
                }                
            }
            State selected = null;
            // Among the new states, takes the first whose state kind is the target counterpart of
            // the link's other parent.
            foreach (State state in selectable)
            {
                if (state.GetStateKind(targetTransaction) == GetTargetKind(otherKeyKind.ParenthoodKind, sourceTransaction, targetTransaction))
                {
                    selected = state;
                    break;
                }
            }
            if (selected == null) return null;
            // The rule records the kind code plus the chosen state's version and state kind code,
            // which identify the state the link was turned into.
            return new LinkKindToTreeKindWithStateRule(sourceKind.GetCode(sourceTransaction), selected.GetVersion(targetTransaction), selected.GetStateKind(targetTransaction).GetCode(targetTransaction));
        }

        /// <summary>
        /// This validates the fact that property of type sourceProperty can be renamed to targetProperty
        /// The properties must be the very same type.
        /// </summary>
        private bool looksLike(Property sourceProperty, Property targetProperty, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {
            // Properties must share a runtime class; for states, the target state's kind must also
            // be the mapped counterpart of the source state's kind.
            if (sourceProperty.GetType() != targetProperty.GetType()) return false;
            if (sourceProperty is State)
            {
                if (GetTargetKind(((State)sourceProperty).GetStateKind(sourceTransaction), sourceTransaction, targetTransaction) !=
                    ((State)targetProperty).GetStateKind(targetTransaction)) return false;
                return true;
            }
            return true;
        }

        // Matches kind descriptions pairwise in quadratic time. Each description is resolved to a
        // kind in its own node set, and any description whose lookup throws ArgumentException is
        // ignored on that side.
        private void compareKindsLists(IEnumerable<HeapNode> sourceDsetaClasses, IEnumerable<HeapNode> targetDsetaClasses, BaseTransaction sourceTransaction, BaseTransaction targetTransaction,
            out List<Kind> sourceSame, out List<Kind> targetAdded, out List<Kind> sourceRemoved)
        {
            sourceSame = new List<Kind>();
            targetAdded = new List<Kind>();
            sourceRemoved = new List<Kind>();
            foreach (HeapNode sourceHeapNode in sourceDsetaClasses)
            {
                Kind sourceKind;
                try
                {
                    // A kind description's contributor is a tree node whose key is the kind code
                    // string passed to FindKind.
                    sourceKind = sourceNodeSet.FindKind((string)((TreeNode)sourceHeapNode.GetContributor(sourceTransaction)).GetKey(sourceTransaction), sourceTransaction);
                }
                catch (ArgumentException
                    )
                {
                    continue;
                }
                bool foundTarget = false;
                foreach (HeapNode targetHeapNode in targetDsetaClasses)
                {
                    Kind targetKind;
                    try
                    {
                        targetKind = targetNodeSet.FindKind((string)((TreeNode)targetHeapNode.GetContributor(targetTransaction)).GetKey(targetTransaction), targetTransaction);
                    }
                    catch (ArgumentException)
                    {
                        continue;
                    }
                    // A match needs an equal code and equal parenthood by code.
                    if (sourceKind.GetCode(sourceTransaction) == targetKind.GetCode(targetTransaction) && sameParenthood(sourceKind, targetKind, sourceTransaction, targetTransaction))
                    {
                        foundTarget = true;
                        break;
                    }
                    // A source kind with code "Role" counts as kept even when its parents differ;
                    // the reverse loop below has no such case, so a "Role" kind with other parents
                    // is also listed as added.
                    if (sourceKind.GetCode(sourceTransaction) == targetKind.GetCode(targetTransaction) && sourceKind.GetCode(sourceTransaction) == "Role")
                    {
                        // This rule helps during the migration of MigrationWithLinkKindReplacement.dico
                        foundTarget = true;
                        break;
                    }
                }
                if (foundTarget)
                {
                    sourceSame.Add(sourceKind);
                }
                else
                {
                    sourceRemoved.Add(sourceKind);
                }
            }
            // Second pass in the other direction: target kinds with no matching source kind become
            // the added list.
            foreach (HeapNode targetHeapNode in targetDsetaClasses)
            {
                Kind targetKind;
                try
                {
                    targetKind = targetNodeSet.FindKind((string)((TreeNode)targetHeapNode.GetContributor(targetTransaction)).GetKey(targetTransaction), targetTransaction);
                }
                catch (ArgumentException)
                {
                    continue;
                }
                bool foundSource = false;
                foreach (HeapNode sourceHeapNode in sourceDsetaClasses)
                {
                    Kind sourceKind;
                    try
                    {
                        sourceKind = sourceNodeSet.FindKind((string)((TreeNode)sourceHeapNode.GetContributor(sourceTransaction)).GetKey(sourceTransaction), sourceTransaction);
                    }
                    catch (ArgumentException)
                    {
                        continue;
                    }
                    if (sourceKind.GetCode(sourceTransaction) == targetKind.GetCode(targetTransaction) && sameParenthood(sourceKind, targetKind, sourceTransaction, targetTransaction))
                    {
                        foundSource = true;
                        break;
                    }
                }
                if (!foundSource)
                {
                    targetAdded.Add(targetKind);
                }
            }
        }

        // Classifies properties by code plus looksLike, in the same two-pass way as
        // compareKindsLists; the two sequences are enumerated once per outer item.
        private void comparePropertiesLists(IEnumerable<Property> sourceProperties, IEnumerable<Property> targetProperties, BaseTransaction sourceTransaction, BaseTransaction targetTransaction,
            out List<Property> sourceSame, out List<Property> targetAdded, out List<Property> sourceRemoved)
        {
            sourceSame = new List<Property>();
            targetAdded = new List<Property>();
            sourceRemoved = new List<Property>();
            foreach (Property sourceProperty in sourceProperties)
            {
                bool foundTarget = false;
                foreach (Property targetProperty in targetProperties)
                {
                    // Equal code alone is not enough: a field that changed runtime class, or a
                    // state whose mapped state kind differs, is treated as removed and re-added.
                    if (sourceProperty.GetCode(sourceTransaction) == targetProperty.GetCode(targetTransaction) && looksLike(sourceProperty, targetProperty, sourceTransaction, targetTransaction))
                    {
                        foundTarget = true;
                        break;
                    }
                }
                if (foundTarget)
                {
                    sourceSame.Add(sourceProperty);
                }
                else
                {
                    sourceRemoved.Add(sourceProperty);
                }
            }
            foreach (Property targetProperty in targetProperties)
            {
                bool foundSource = false;
                foreach (Property sourceProperty in sourceProperties)
                {
                    if (sourceProperty.GetCode(sourceTransaction) == targetProperty.GetCode(targetTransaction) && looksLike(sourceProperty, targetProperty, sourceTransaction, targetTransaction))
                    {
                        foundSource = true;
                        break;
                    }
                }
                if (!foundSource)
                {
                    targetAdded.Add(targetProperty);
                }
            }
        }

        # region Node and Kind Management

        /// <summary>
        /// Register a Node import to maintain a cache of the migrated Node Tree, so that we know which sourceNode corresponds to a targetNode
        /// Recursive import must call this method appropriately using parameter import.SourceNode
        /// </summary>
        public void RegisterImportedNode(Node sourceNode, Node targetNode)
        {
            // Overwrites any earlier pairing in both directions, so the last registration for a
            // node wins.
            targetNodesBySource[sourceNode] = targetNode;
            sourceNodesByTarget[targetNode] = sourceNode;
        }

        // Drops the reverse entry and sets the forward entry to null instead of removing it. A
        // later GetTargetNode for that source node then finds the key and returns null without
        // rebuilding the counterpart.
        public void UnregisterImportedNodes(List<Node> targetNodes)
        {
            foreach (Node remove in targetNodes)
            {
                if (sourceNodesByTarget.ContainsKey(remove))
                {
                    targetNodesBySource[sourceNodesByTarget[remove]] = null;
                    sourceNodesByTarget.Remove(remove);
                }
            }
        }

        /// <summary>
        /// Get the target counterpart of a source Node, using the transaction of the source nodeset and the transaction of the target nodeset.
        /// A null source node returns null. Another error returns null as well.
        /// Two Methods GetTargetNode and GetSourceNode share a common behaviour :
        /// They give the counterpart Node of a Node of the other nodeset. They can recursively built up these counterparts if the wished node doesn't exist.
        /// A null source node or argument returns null. Another error returns null as well.
        /// </summary>
        public Node GetTargetNode(Node sourceNode, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {
            try
            {
                if (sourceNode == null) return null;
                // A cached null (left by UnregisterImportedNodes) is returned as is.
                if (targetNodesBySource.ContainsKey(sourceNode)) return targetNodesBySource[sourceNode];
                // A null kind mapping ends the walk, which covers removed kinds and kinds whose
                // type changed.
                Kind targetKind = GetTargetKind(sourceNode.GetKind(sourceTransaction), sourceTransaction, targetTransaction);
                if (targetKind == null) return null; // we reached top level or removed kind
                Node returnNode = null;
                // The two roots correspond directly without a key lookup.
                if (sourceNode == sourceNodeSet.Root)
                {
                    returnNode = targetNodeSet.Root;
                }
                else if (sourceNode is TreeNode)
                {
                    TreeNode sourceTreeNode = (TreeNode)sourceNode;
                    // Resolves the parent first, so a node deep in the tree resolves and caches
                    // its ancestors on the way up.
                    Node targetParent = GetTargetNode(sourceTreeNode.GetParent(sourceTransaction), sourceTransaction, targetTransaction);
                    if (targetParent == null) return null;
                    // The target child is found under the mapped parent through the target kind's
                    // parent relation, using the same key as the source node.
                    returnNode = targetParent.Child(((TreeKind)targetKind).GetParentRelation(targetTransaction), sourceTreeNode.GetKey(sourceTransaction), targetTransaction);
                }
                else if (sourceNode is OnlyNode)
                {
                    OnlyNode sourceOnlyNode = (OnlyNode)sourceNode;
                    Node targetParent = GetTargetNode(sourceOnlyNode.GetParent(sourceTransaction), sourceTransaction, targetTransaction);
                    if (targetParent == null) return null;
                    // An only node has at most one child per relation, so no key is needed.
                    returnNode = targetParent.Child(((OnlyKind)targetKind).GetParentRelation(targetTransaction), targetTransaction);
                }
                else if (sourceNode is HeapNode)
                {
                    HeapNode sourceHeapNode = (HeapNode)sourceNode;
                    Node targetContributor = GetTargetNode(sourceHeapNode.GetContributor(sourceTransaction), sourceTransaction, targetTransaction);
                    if (targetContributor == null) return null;
                    // A heap node is found under its mapped contributor through the target heap
                    // kind's contributor kinds.
                    returnNode = targetContributor.Child(((HeapKind)targetKind).GetContributorKinds(targetTransaction), targetTransaction);
                }
                else if (sourceNode is LinkNode)
                {
                    LinkNode sourceLinkNode = (LinkNode)sourceNode;
                    List<Node> targetParents = new List<Node>();
                    // Every parent of a link node must resolve; the target link is then found from
                    // the mapped parents in the source's order.
                    foreach (Node parent in sourceLinkNode.GetParents(sourceTransaction))
                    {
                        Node targetParent = GetTargetNode(parent, sourceTransaction, targetTransaction);
                        if (targetParent == null) return null;
                        targetParents.Add(targetParent);
                    }
                    returnNode = ((LinkKind)targetKind).GetNode(targetTransaction, targetParents.ToArray());
                }
                // Only found nodes are cached, so a failed lookup is tried again on the next call.
                if (returnNode != null)
                {
                    targetNodesBySource[sourceNode] = returnNode;
                    sourceNodesByTarget[returnNode] = sourceNode;
                }
                return returnNode;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Get the source counterpart of a target Node, using the transaction of the source nodeset and the transaction of the target nodeset.
        /// A null target node returns null. Another error returns null as well.
        /// Two Methods GetTargetNode and GetSourceNode share a common behaviour : 
        /// They give the counterpart Node of a Node of the other nodeset. They can recursively built up these counterparts if the wished node doesn't exist.
        /// A null target node or argument returns null. Another error returns null as well.
        /// </summary>
        public Node GetSourceNode(Node targetNode, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {
            // Unlike GetTargetNode, this does not walk parents; it rebuilds the primary-key string
            // with the source kind's code.
            if (targetNode == null) return null;
            if (sourceNodesByTarget.ContainsKey(targetNode)) return sourceNodesByTarget[targetNode];
            Kind sourceKind = GetSourceKind(targetNode.GetKind(targetTransaction), sourceTransaction, targetTransaction);
            if (sourceKind == null) return null; // we reached top level
            string targetPKString = targetNode.GetPKString(targetTransaction);
            // Keeps the target key part from the first '(' on. For example, target "NewKind(42)"
            // with source kind code "OldKind" gives "OldKind(42)".
            string sourcePKString = sourceKind.GetCode(sourceTransaction) + targetPKString.Substring(targetPKString.IndexOf("("));
            Node sourceGuessedNode = sourceNodeSet.FindNodeByPKString(sourcePKString, sourceTransaction);
            // Only found nodes are cached, in both directions.
            if (sourceGuessedNode != null)
            {
                targetNodesBySource[sourceGuessedNode] = targetNode;
                sourceNodesByTarget[targetNode] = sourceGuessedNode;
            }
            return sourceGuessedNode;
        }

        /// <summary>
        /// Get the target kind of a sourceKind. Returns null if not present in target (e.g. Removing rule). Throws an exception if no target kind can be found.
        /// </summary>
        public Kind GetTargetKind(Kind sourceKind, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {
            // The cache holds only non-null results, so removed kinds go through the rule scan
            // again on each call.
            if (targetKindsBySource.ContainsKey(sourceKind))
            {
                return targetKindsBySource[sourceKind];
            }
            // The first rule that names this kind's code decides the result.
            foreach (UpdatingRule rule in rules)
            {
                if (rule is KindRenamingRule)
                {
                    KindRenamingRule renaming = (KindRenamingRule)rule;
                    if (renaming.OldCode == sourceKind.GetCode(sourceTransaction))
                    {
                        // A renaming maps by the new code; the result is cached only when
                        // non-null.
                        Kind targetKind = targetNodeSet.FindKind(renaming.NewCode, targetTransaction);
                        if (targetKind != null)
                        {
                            sourceKindsByTarget[targetKind] = sourceKind;
                            targetKindsBySource[sourceKind] = targetKind;
                        }
                        return targetKind;
                    }
                }
                if (rule is LinkKindToTreeKindWithStateRule)
                {
                    LinkKindToTreeKindWithStateRule replace = (LinkKindToTreeKindWithStateRule)rule;
                    if (replace.KindCode == sourceKind.GetCode(sourceTransaction))
                    {
                        // A link-to-tree replacement keeps the kind's code, so the target kind is
                        // looked up under the same code.
                        Kind targetKind = targetNodeSet.FindKind(replace.KindCode, targetTransaction);
                        if (targetKind != null)
                        {
                            sourceKindsByTarget[targetKind] = sourceKind;
                            targetKindsBySource[sourceKind] = targetKind;
                        }
                        return targetKind;
                    }
                }
                if (rule is KindRemovingRule)
                {
                    KindRemovingRule removing = (KindRemovingRule)rule;
                    if (removing.OldCode == sourceKind.GetCode(sourceTransaction))
                    {
                        // Removal returns null without caching.
                        return null;
                    }
                }
            }
            try
            {
                // With no rule naming the kind, it is matched by the same code.
                Kind targetKind = targetNodeSet.TryFindKind(sourceKind.GetCode(sourceTransaction), targetTransaction);
                if (targetKind != null)
                {
                    // A kind whose class changed, such as a link kind that became a tree kind
                    // without a rule, is treated as having no counterpart and is not cached.
                    if (sourceKind.GetType() != targetKind.GetType())
                    {
                        return null;
                    }
                    sourceKindsByTarget[targetKind] = sourceKind;
                    targetKindsBySource[sourceKind] = targetKind;
                }
                return targetKind;
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns whether a source Kind will be removed in the target NodeSet
        /// </summary>        
        public bool IsRemovedKind(Kind sourceKind, BaseTransaction sourceTransaction)
        {
            // Only an explicit KindRemovingRule counts; renamed or replaced kinds are not reported
            // as removed.
            foreach (UpdatingRule rule in rules)
            {
                if (rule is KindRemovingRule)
                {
                    KindRemovingRule removing = (KindRemovingRule)rule;
                    if (removing.OldCode == sourceKind.GetCode(sourceTransaction))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Get the source kind of a targetKind. Throws an exception if no source kind can be found.
        /// </summary>
        public Kind GetSourceKind(Kind targetKind, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {
            // The same kind caches as GetTargetKind, read in the reverse direction.
            if (sourceKindsByTarget.ContainsKey(targetKind))
            {
                return sourceKindsByTarget[targetKind];
            }
            // Only renaming rules are consulted; a target kind created by a link-to-tree rule
            // shares its code with the source, so the code lookup below finds it.
            foreach (UpdatingRule rule in rules)
            {
                if (rule is KindRenamingRule)
                {
                    KindRenamingRule renaming = (KindRenamingRule)rule;
                    if (renaming.NewCode == targetKind.GetCode(targetTransaction))
                    {
                        Kind sourceKind = sourceNodeSet.FindKind(renaming.OldCode, sourceTransaction);
                        if (sourceKind != null)
                        {
                            sourceKindsByTarget[targetKind] = sourceKind;
                            targetKindsBySource[sourceKind] = targetKind;
                        }
                        return sourceKind;
                    }
                }
            }
            try
            {
                // Falls back to the same code; an ArgumentException from the lookup yields null.
                Kind sourceKind = sourceNodeSet.FindKind(targetKind.GetCode(targetTransaction), sourceTransaction);
                if (sourceKind != null)
                {
                    sourceKindsByTarget[targetKind] = sourceKind;
                    targetKindsBySource[sourceKind] = targetKind;
                }
                return sourceKind;
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        /// <summary>
        /// Get the target keyKind of a sourceKeyKind. Returns null if there's no target keykind.
        /// </summary>
        public KeyKind GetTargetKeyKind(KeyKind sourceKeyKind, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {
            // The cast assumes the source key kind's link kind maps to a link kind; a null mapping
            // returns null.
            LinkKind targetLinkKind = (LinkKind)GetTargetKind(sourceKeyKind.LinkKind, sourceTransaction, targetTransaction);
            if (targetLinkKind == null) return null;
            foreach (KeyKind targetKeyKind in targetLinkKind.KeyKinds[targetTransaction])
            {
                // A target key kind matches when its parenthood kind is the mapped source
                // parenthood kind and its version is equal.
                if (targetKeyKind.ParenthoodKind == GetTargetKind(sourceKeyKind.ParenthoodKind, sourceTransaction, targetTransaction) &&
                    targetKeyKind.GetVersion(targetTransaction) == sourceKeyKind.GetVersion(sourceTransaction))
                {
                    return targetKeyKind;
                }
            }
            return null;
        }

        /// <summary>
        /// Get the target property of a source property using transactions of the both nodesets.
        /// </summary>
        public Property GetTargetProperty(Property sourceProperty, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {
            // The cache is checked first, so a stored null returns null; otherwise the call goes
            // to the typed method for the runtime class.
            if (sourceTargetProperties.ContainsKey(sourceProperty)) return sourceTargetProperties[sourceProperty];
            if (sourceProperty is Trigger) return GetTargetTrigger((Trigger)sourceProperty, sourceTransaction, targetTransaction);
            if (sourceProperty is Field) return GetTargetField((Field)sourceProperty, sourceTransaction, targetTransaction);
            if (sourceProperty is State) return GetTargetState((State)sourceProperty, sourceTransaction, targetTransaction);
            // Properties other than triggers, fields and states are rejected.
            throw new ArgumentException("Unknown type of property encountered");
        }

        /// <summary>
        /// Get the source property of a target property using transactions of the both nodesets.
        /// </summary>
        public Property GetSourceProperty(Property targetProperty, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {
            if (targetSourceProperties.ContainsKey(targetProperty)) return targetSourceProperties[targetProperty];
            if (targetProperty is Trigger) return GetSourceTrigger((Trigger)targetProperty, sourceTransaction, targetTransaction);
            if (targetProperty is Field) return GetSourceField((Field)targetProperty, sourceTransaction, targetTransaction);
            if (targetProperty is State) return GetSourceState((State)targetProperty, sourceTransaction, targetTransaction);
            throw new ArgumentException("Unknown type of property encountered");
        }

        /// <summary>
        /// Get the target field of a source field using transactions of the both nodesets.
        /// </summary>
        public Field GetTargetField(Field sourceField, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {
            // A cached null returned here means the field was found by code but had a different
            // class.
            if (sourceTargetProperties.ContainsKey(sourceField))
                return (Field)sourceTargetProperties[sourceField];
            // A removed or unmatched owning kind means the field has no counterpart.
            Kind targetKind = GetTargetKind(sourceField.Kind, sourceTransaction, targetTransaction);
            if (targetKind == null) return null;
            foreach (UpdatingRule rule in rules)
            {
                if (rule is FieldRenamingRule)
                {
                    FieldRenamingRule nameRule = (FieldRenamingRule)rule;
                    if (nameRule.OldKindCode == sourceField.Kind.GetCode(sourceTransaction) &&
                        nameRule.OldCode == sourceField.GetCode(sourceTransaction))
                    {
                        // A renaming rule is matched on old kind code and old field code; the
                        // target is read by the new code from the mapped kind.
                        Field target = targetKind.Fields[nameRule.NewCode, targetTransaction];
                        sourceTargetProperties[sourceField] = target;
                        targetSourceProperties[target] = sourceField;
                        return target;
                    }
                }
            }
            try
            {
                // Without a rule, the field is looked up under the same code.
                Field target = targetKind.Fields[sourceField.GetCode(sourceTransaction), targetTransaction];
                if (looksLike(sourceField, target, sourceTransaction, targetTransaction))
                {
                    sourceTargetProperties[sourceField] = target;
                    targetSourceProperties[target] = sourceField;
                    return target;
                }
                // A field found by code but of another class is cached as null in the forward
                // direction only.
                sourceTargetProperties[sourceField] = null;
                return null;
            }
            catch (ArgumentException)
            {
                // No field with that code: null, and nothing is cached.
                return null;
            }
        }

        /// <summary>
        /// Get the source field of a target field using transactions of the both nodesets.
        /// </summary>
        public Field GetSourceField(Field targetField, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {
            // Reverse of GetTargetField, with the same caching of nulls.
            if (targetSourceProperties.ContainsKey(targetField))
                return (Field)targetSourceProperties[targetField];
            Kind sourceKind = GetSourceKind(targetField.Kind, sourceTransaction, targetTransaction);
            if (sourceKind == null) // removed in target version
            {
                // Caches the absence, so later calls return null without consulting the rules
                // again.
                targetSourceProperties[targetField] = null;
                return null;
            }
            foreach (UpdatingRule rule in rules)
            {
                if (rule is FieldRenamingRule)
                {
                    FieldRenamingRule nameRule = (FieldRenamingRule)rule;
                    // The rule is matched on old kind code and new field code, and the source
                    // field is read under the old code.
                    if (nameRule.OldKindCode == sourceKind.GetCode(sourceTransaction) &&
                        nameRule.NewCode == targetField.GetCode(targetTransaction))
                    {
                        Field source = sourceKind.Fields[nameRule.OldCode, sourceTransaction];
                        targetSourceProperties[targetField] = source;
                        sourceTargetProperties[source] = targetField;
                        return source;
                    }
                }
            }
            try
            {
                // Without a rule, the source field is looked up under the target field's code and
                // must pass looksLike.
                Field source = sourceKind.Fields[targetField.GetCode(targetTransaction), sourceTransaction];
                if (looksLike(source, targetField, sourceTransaction, targetTransaction))
                {
                    targetSourceProperties[targetField] = source;
                    sourceTargetProperties[source] = targetField;
                    return source;
                }
                targetSourceProperties[targetField] = null;
                return null;
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        /// <summary>
        /// Get the target trigger of a source trigger using transactions of the both nodesets.
        /// </summary>
        public Trigger GetTargetTrigger(Trigger sourceTrigger, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {
            // Triggers are paired by code alone; no looksLike check is made on them.
            if (sourceTargetProperties.ContainsKey(sourceTrigger))
                return (Trigger)sourceTargetProperties[sourceTrigger];
            Kind targetKind = GetTargetKind(sourceTrigger.Kind, sourceTransaction, targetTransaction);
            if (targetKind == null) return null;
            foreach (UpdatingRule rule in rules)
            {
                if (rule is TriggerRenamingRule)
                {
                    TriggerRenamingRule nameRule = (TriggerRenamingRule)rule;
                    if (nameRule.OldKindCode == sourceTrigger.Kind.GetCode(sourceTransaction) &&
                        nameRule.OldCode == sourceTrigger.GetCode(sourceTransaction))
                    {
                        // A renaming maps the old trigger code to the new one on the mapped target
                        // kind.
                        Trigger target = targetKind.Triggers[nameRule.NewCode, targetTransaction];
                        sourceTargetProperties[sourceTrigger] = target;
                        targetSourceProperties[target] = sourceTrigger;
                        return target;
                    }
                }
            }
            try
            {
                // Without a rule, the same code is used; a missing trigger gives null and is not
                // cached.
                Trigger target = targetKind.Triggers[sourceTrigger.GetCode(sourceTransaction), targetTransaction];
                sourceTargetProperties[sourceTrigger] = target;
                targetSourceProperties[target] = sourceTrigger;
                return target;
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        /// <summary>
        /// Get the source trigger of a target trigger using transactions of the both nodesets.
        /// </summary>
        public Trigger GetSourceTrigger(Trigger targetTrigger, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {
            if (targetSourceProperties.ContainsKey(targetTrigger))
                return (Trigger)targetSourceProperties[targetTrigger];
            // Reverse of GetTargetTrigger; a target kind with no source kind has no source
            // trigger.
            Kind sourceKind = GetSourceKind(targetTrigger.Kind, sourceTransaction, targetTransaction);
            if (sourceKind == null) return null;
            foreach (UpdatingRule rule in rules)
            {
                if (rule is TriggerRenamingRule)
                {
                    TriggerRenamingRule nameRule = (TriggerRenamingRule)rule;
                    // The rule is matched on old kind code and new trigger code.
                    if (nameRule.OldKindCode == sourceKind.GetCode(sourceTransaction) &&
                        nameRule.NewCode == targetTrigger.GetCode(targetTransaction))
                    {
                        Trigger source = sourceKind.Triggers[nameRule.OldCode, sourceTransaction];
                        sourceTargetProperties[source] = targetTrigger;
                        targetSourceProperties[targetTrigger] = source;
                        return source;
                    }
                }
            }
            try
            {
                Trigger source = sourceKind.Triggers[targetTrigger.GetCode(targetTransaction), sourceTransaction];
                sourceTargetProperties[source] = targetTrigger;
                targetSourceProperties[targetTrigger] = source;
                return source;
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        /// <summary>
        /// Get the target state of a source state using transactions of the both nodesets.
        /// </summary>
        public State GetTargetState(State sourceState, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {
            // States are identified by their state kind and version rather than by a code.
            if (sourceTargetProperties.ContainsKey(sourceState))
                return (State)sourceTargetProperties[sourceState];
            Kind targetKind = GetTargetKind(sourceState.Kind, sourceTransaction, targetTransaction);
            if (targetKind == null) return null;
            foreach (UpdatingRule rule in rules)
            {
                if (rule is StateRenamingRule)
                {
                    StateRenamingRule nameRule = (StateRenamingRule)rule;
                    // A renaming rule matches on the owning kind's code, the old state kind's code
                    // and the old version.
                    if (nameRule.OldKindCode == sourceState.Kind.GetCode(sourceTransaction) &&
                        nameRule.OldStateKindCode == sourceState.GetStateKind(sourceTransaction).GetCode(sourceTransaction) &&
                        nameRule.OldVersion == sourceState.GetVersion(sourceTransaction))
                    {
                        // The target state is fetched with the target counterpart of the old state
                        // kind and the new version from the rule.
                        State target = targetKind.States[GetTargetKind(sourceNodeSet.FindKind(nameRule.OldStateKindCode, sourceTransaction), sourceTransaction, targetTransaction), nameRule.NewVersion, targetTransaction];
                        sourceTargetProperties[sourceState] = target;
                        targetSourceProperties[target] = sourceState;
                        return target;
                    }
                }
            }
            try
            {
                // Without a rule, the mapped state kind and the same version are used, and
                // looksLike confirms the state kinds agree.
                State target = targetKind.States[GetTargetKind(sourceState.GetStateKind(sourceTransaction), sourceTransaction, targetTransaction), sourceState.GetVersion(sourceTransaction), targetTransaction];
                if (looksLike(sourceState, target, sourceTransaction, targetTransaction))
                {
                    sourceTargetProperties[sourceState] = target;
                    targetSourceProperties[target] = sourceState;
                    return target;
                }
                // As for fields, a mismatch found by lookup is cached as null in one direction
                // only.
                sourceTargetProperties[sourceState] = null;
                return null;
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        /// <summary>
        /// Get the source state of a target state using transactions of the both nodesets.
        /// </summary>
        public State GetSourceState(State targetState, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {
            if (targetSourceProperties.ContainsKey(targetState))
                return (State)targetSourceProperties[targetState];
            // Reverse of GetTargetState; a target kind with no source kind has no source state.
            Kind sourceKind = GetSourceKind(targetState.Kind, sourceTransaction, targetTransaction);
            if (sourceKind == null) return null;
            foreach (UpdatingRule rule in rules)
            {
                if (rule is StateRenamingRule)
                {
                    StateRenamingRule nameRule = (StateRenamingRule)rule;
                    // A renaming rule matches on the source kind code, the new state kind code and
                    // the new version.
                    if (nameRule.OldKindCode == sourceKind.GetCode(sourceTransaction) &&
                        nameRule.NewStateKindCode == targetState.GetStateKind(targetTransaction).GetCode(targetTransaction) &&
                        nameRule.NewVersion == targetState.GetVersion(targetTransaction))
                    {
                        // The source state is fetched with the source counterpart of the new state
                        // kind and the old version from the rule.
                        State source = sourceKind.States[GetSourceKind(targetNodeSet.FindKind(nameRule.NewStateKindCode, targetTransaction), sourceTransaction, targetTransaction), nameRule.OldVersion, sourceTransaction];
                        sourceTargetProperties[source] = targetState;
                        targetSourceProperties[targetState] = source;
                        return source;
                    }
                }
            }
            try
            {
                // Without a rule, the state is looked up by the mapped state kind and the same
                // version, then checked with looksLike.
                State source = sourceKind.States[GetSourceKind(targetState.GetStateKind(targetTransaction), sourceTransaction, targetTransaction), targetState.GetVersion(targetTransaction), sourceTransaction];
                if (looksLike(source, targetState, sourceTransaction, targetTransaction))
                {
                    sourceTargetProperties[source] = targetState;
                    targetSourceProperties[targetState] = source;
                    return source;
                }
                targetSourceProperties[targetState] = null;
                return null;
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        # endregion Node and Kind Management

        // Resolves every KindAddingRule code in the target node set on the first call and keeps
        // the list. Rules added later are not reflected until Reset clears it.
        public List<Kind> AddedKinds(BaseTransaction targetTransaction)
        {
            if (addedKinds == null)
            {
                addedKinds = new List<Kind>();
                foreach (UpdatingRule rule in rules)
                {
                    if (rule is KindAddingRule)
                    {
                        Kind target = targetNodeSet.FindKind(((KindAddingRule)rule).Code, targetTransaction);
                        addedKinds.Add(target);
                    }
                }
            }
            return addedKinds;
        }

        // Joins kind codes with commas and no spaces: kinds A and B give "A,B", and an empty
        // sequence gives "".
        public static string KindsToString(IEnumerable<Kind> kinds, BaseTransaction transaction)
        {
            StringBuilder sb = new StringBuilder("");
            bool first = true;
            foreach (Kind kind in kinds)
            {
                if (!first) sb.Append(",");
                sb.Append(kind.GetCode(transaction));
                first = false;
            }
            return sb.ToString();
        }

        // One serializer built for the class; the XmlInclude attributes on the class let it write
        // and read the listed rule subclasses inside Rules.
        private static XmlSerializer serializer = new XmlSerializer(typeof(UpdatingRulesDictionary));

        /// <summary>
        /// Searches in the given Directory for a dictionary with the given source and target versions
        /// </summary>        
        public static UpdatingRulesDictionary Find(string directory, string sourceVersion, string targetVersion)
        {
            // Loads every file in the directory in the order returned by the file system and
            // returns the first whose versions both match. Files that fail to load are skipped,
            // and a missing directory or no match gives null.
            if (Directory.Exists(directory))
            {
                string[] fileNames = Directory.GetFiles(directory);
                foreach (string fileName in fileNames)
                {
                    try
                    {
                        UpdatingRulesDictionary dictionary = Load(fileName);
                        if (dictionary.SourceVersion == sourceVersion && dictionary.TargetVersion == targetVersion)
                        {
                            return dictionary;
                        }
                    }
                    catch (System.Xml.XmlException) { }
                    catch (Exception) { }
                }
                return null;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Searches in the given Directory for a path of dictionaries with the given source and target versions
        /// </summary>        
        public static List<UpdatingRulesDictionary> FindPath(string directory, string sourceVersion, string targetVersion)
        {
            // Loads every readable dictionary in the directory, then chains them from
            // sourceVersion by following each TargetVersion until one ends at targetVersion.
            List<UpdatingRulesDictionary> dictionaries = new List<UpdatingRulesDictionary>();
            List<UpdatingRulesDictionary> path = new List<UpdatingRulesDictionary>();
            if (Directory.Exists(directory))
            {
                string[] fileNames = Directory.GetFiles(directory);
                foreach (string fileName in fileNames)
                {
                    try
                    {
                        UpdatingRulesDictionary dictionary = Load(fileName);
                        dictionaries.Add(dictionary);
                    }
                    catch (System.Xml.XmlException) { }
                    catch (Exception) { }
                }
            }
            else
            {
                return null;
            }
            // Example: with A to B and B to C loaded and the target C, the path is A to B, then B
            // to C. curVersion changes inside the inner loop, so later dictionaries in the same
            // pass are compared with the new version.
            string curVersion = sourceVersion;
            bool reached = false;
            List<string> visitedVersions = new List<string>();
            while (!reached)
            {
                // Returning to an already seen version means the chain loops, so no path is
                // returned.
                if (visitedVersions.Contains(curVersion)) return null;
                visitedVersions.Add(curVersion);
                bool found = false;
                foreach (UpdatingRulesDictionary dictionary in dictionaries)
                {
                    if (dictionary.SourceVersion == curVersion)
                    {
                        path.Add(dictionary);
                        found = true;
                        if (dictionary.TargetVersion == targetVersion) reached = true;
                        else curVersion = dictionary.TargetVersion;
                    }
                }
                // A version with no outgoing dictionary ends the search with null.
                if (!found) return null;
            }
            return path;
        }

        public string GetFilename()
        {
            // Builds a name of the form "From X To Y.dico", with each version passed through
            // StringTools.ToFileName first.
            return "From " + StringTools.ToFileName(SourceVersion) + " To " + StringTools.ToFileName(TargetVersion) + ".dico";
        }

        // Confirms that, for each dictionary in the path, the directory holds a file named after
        // its target version with the suffix ".emptyNodeSet" or ".emptyNodeSet.gz". A missing
        // directory gives false.
        public static bool CheckEmptyNodeSets(string directory, List<UpdatingRulesDictionary> path)
        {
            if (Directory.Exists(directory))
            {
                string[] fileNames = Directory.GetFiles(directory);
                foreach (UpdatingRulesDictionary dictionary in path)
                {
                    if (dictionary.TargetVersion == "2011-02-07.0") continue; // Initialization in DsetaTestCase because it takes so long
                    bool found = false;
                    foreach (String f in fileNames)
                    {
                        // Compares only the file name after the last directory separator, and the
                        // comparison is exact and case-sensitive.
                        if (f.Substring(f.LastIndexOf(Path.DirectorySeparatorChar) + 1) == (dictionary.TargetVersion + ".emptyNodeSet") ||
                            f.Substring(f.LastIndexOf(Path.DirectorySeparatorChar) + 1) == (dictionary.TargetVersion + ".emptyNodeSet.gz"))
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found) return false;
                }
                return true;
            }
            else
            {
                return false;
            }

        }

        public void Save(string fileName)
        {
            // Deleting first means the new XML never keeps trailing bytes from a longer previous
            // file, since OpenWrite does not truncate.
            if (File.Exists(fileName)) File.Delete(fileName);
            FileStream fstream = File.OpenWrite(fileName);
            try
            {
                // Writes only public members: the two version strings and the rules. Node sets and
                // caches are not stored.
                serializer.Serialize(fstream, this);
            }
            finally
            {
                // Closed in finally, so the file handle is released even if serialization throws.
                fstream.Close();
            }
        }

        // The result has no node sets and empty caches; SetNodeSets must be called before kind,
        // node or property lookups.
        public static UpdatingRulesDictionary Load(string fileName)
        {
            FileStream fstream = File.OpenRead(fileName);
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                // DTD processing is prohibited and no resolver is set, so the reader neither
                // processes a DTD nor fetches external resources while parsing.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(fstream, settings))
                {
                    // Deserialization goes through the shared static serializer; malformed input
                    // throws, which Find and FindPath catch.
                    return (UpdatingRulesDictionary)serializer.Deserialize(reader);
                }
            }
            finally
            {
                fstream.Close();
            }
        }

        /// <summary>
        /// Releases the resources held, actually the NodeSets held
        /// </summary>
        public void Dispose()
        {
            // Suppressing finalization is harmless here; the class declares no finalizer, and
            // Dispose only drops references.
            Dispose(true);
            GC.SuppressFinalize(this);            
        }
        
        // Drops the node-set references and empties the rules and caches; a Save after this writes
        // no rules.
        protected virtual void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                sourceNodeSet = null;
                targetNodeSet = null;
                rules.Clear();
                sourceKindsByTarget.Clear();
                targetKindsBySource.Clear();
                targetNodesBySource.Clear();
                sourceNodesByTarget.Clear();
                sourceTargetProperties.Clear();
                targetSourceProperties.Clear();                
            }
        }

        // The clone shares the same node-set objects, copies the version strings, clones each
        // rule, and starts with empty caches.
        public Object Clone()
        {
            UpdatingRulesDictionary dico = new UpdatingRulesDictionary();
            dico.sourceNodeSet = sourceNodeSet;
            dico.targetNodeSet = targetNodeSet;
            dico.SourceVersion = SourceVersion;
            dico.TargetVersion = TargetVersion;
            foreach (UpdatingRule rule in rules)
            {
                dico.rules.Add((UpdatingRule)(rule.Clone()));
            }
            return dico;
        }
    }
}
