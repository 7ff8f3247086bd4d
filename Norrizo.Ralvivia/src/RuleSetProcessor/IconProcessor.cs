/*
 * Works out which icon cell to show for a node or a kind, using the typed rule set, the GUI vertex
 * or edge, and the relation the item was reached through. Icon conditions on kinds and on views
 * are parsed into BoolRoleSourceExpression objects and cached, per kind code or per view key. Init
 * fills both caches up front and Invalidate empties them; after that, GetIcon refills missing
 * entries one at a time and only logs parse errors. GetIcon and GetPluralIcon each try a fixed
 * chain of sources and return the first hit. When nothing matches they fall back to the rule set's
 * default icons, which may be null. Every condition is evaluated with the role node that was
 * passed to the constructor.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
    public class IconProcessor : IDisposable
    {
        #region Fields

        /// <summary>
        /// Key passed to ruleSet.Root.Icon by getDefaultRuleSetIcon, the last fallback for
        /// single-node icons.
        /// </summary>
        public const string DefaultIconKey = "default";
        /// <summary>
        /// Key passed to ruleSet.Root.Icon by getDefaultPluralRuleSetIcon, the last fallback for
        /// grouping icons.
        /// </summary>
        public const string DefaultPluralIconKey = "defaultPlural";

        private readonly TypedRuleSet.TypedRuleSet ruleSet;
        /// <summary>
        /// Role node passed to every IsTrue call as the role context; GetPluralIcon also casts its
        /// Node_ to Data.HeapNode to look up relevant parent kinds.
        /// </summary>
        private readonly WritableNodeSet.HeapNode wRoleNode;

        /// <summary>
        /// Cache keyed by kind code. A key that is present with an empty list means the kind was
        /// processed and has no usable conditional icon, so GetIcon does not parse it again.
        /// </summary>
        private readonly Dictionary<string, List<ParsedConditionalNodeIcon>> parsedConditionalNodeIcons;
        /// <summary>
        /// Cache keyed by the string from RuleSetTools.GetViewKey, so every view that yields the
        /// same key shares one parsed list.
        /// </summary>
        private readonly Dictionary<string, List<ParsedViewConditionalNodeIcon>> parsedViewConditionalNodeIcons;

        #endregion

        #region properties

        /// <summary>
        /// Read through ruleSet on each access, so it always reflects the rule set's current node
        /// set.
        /// </summary>
        private WritableNodeSet.WritableNodeSet writableNodeSet => ruleSet.WritableNodeSet;

        private ExpressionParser expressionParser => ruleSet.ExpressionParser;

        public WritableNodeSet.WritableNodeSet WritableNodeSet => ruleSet.WritableNodeSet;

        #endregion

        #region constructors and destructors

        /// <summary>
        /// Only stores the references and creates empty caches; nothing is parsed until Init or the
        /// first GetIcon call.
        /// </summary>
        public IconProcessor(TypedRuleSet.TypedRuleSet ruleSet, WritableNodeSet.HeapNode wRoleNode)
        {
            this.ruleSet = ruleSet;
            this.wRoleNode = wRoleNode;
            this.parsedConditionalNodeIcons = new Dictionary<string, List<ParsedConditionalNodeIcon>>();
            this.parsedViewConditionalNodeIcons = new Dictionary<string, List<ParsedViewConditionalNodeIcon>>();
        }

        #endregion

        #region methods

        /// <summary>
        /// Kind-level conditions are parsed before view-level ones. If errorBehavior is not
        /// JustPrint, the first ParsingException propagates, leaving the kind cache partly filled
        /// and the view cache as it was.
        /// </summary>
        public void Init(IEnumerable<BaseKind> rsBaseKinds, ErrorBehavior errorBehavior)
        {
            this.initConditionalIcons(rsBaseKinds, errorBehavior);
            this.initViewConditionalIcons(rsBaseKinds, errorBehavior);
        }

        /// <summary>
        /// after a change of the rule set, call this method for a complete new preparation of icon expressions.
        /// But this is time-consuming, so it is not called immediately after a change.
        /// </summary>
        public void Invalidate()
        {
            // With both caches empty, GetIcon rebuilds entries lazily for just the kinds and views
            // it meets, with parse errors only logged.
            this.parsedConditionalNodeIcons.Clear();
            this.parsedViewConditionalNodeIcons.Clear();
        }

        private void initConditionalIcons(IEnumerable<BaseKind> rsBaseKinds, ErrorBehavior errorBehavior)
        {
            // Cleared first so that repeated Init calls do not collide with codes already added by
            // Dictionary.Add.
            this.parsedConditionalNodeIcons.Clear();

            Norrizo.Ralvivia.WritableNodeSet.Kind wRoleKind = this.writableNodeSet.FindKind("Role");

            foreach (BaseKind rsBaseKind in rsBaseKinds)
            {
                foreach (TypedRuleSet.Kind rsKind in RuleSetTools.GetAllModeKinds(rsBaseKind))
                {
                    // Only implemented kinds get an entry here; GetIcon fills in any other code
                    // lazily on first use.
                    if (RuleSetTools.IsImplementedKind(rsKind))
                    {
                        this.initConditionalIcons(rsKind, errorBehavior);
                    }
                }
            }
        }

        /// <summary>
        /// Parses the conditional icons of one kind into the cache entry for its code. Callers
        /// outside Init check ContainsKey first, because Add throws if the code is already cached.
        /// </summary>
        private void initConditionalIcons(TypedRuleSet.Kind rsKind, ErrorBehavior errorBehavior)
        {
            Norrizo.Ralvivia.WritableNodeSet.Kind wRoleKind = this.writableNodeSet.FindKind("Role");
            Norrizo.Ralvivia.WritableNodeSet.Kind wKind = this.writableNodeSet.FindKind(rsKind.Code);
            // The list is registered before parsing, so a kind whose conditions all fail under
            // JustPrint still gets an empty entry and is not parsed again.
            this.parsedConditionalNodeIcons.Add(rsKind.Code, new List<ParsedConditionalNodeIcon>());

            foreach(ConditionalNodeIcon rsIcon in rsKind.ConditionalNodeIcons)
            {
                try
                {
                    // The condition is parsed against the role kind and the node's own kind,
                    // matching the role node and source node that are later passed to IsTrue.
                    BoolRoleSourceExpression expression = new BoolRoleSourceExpression(this.expressionParser, rsIcon.Condition, 
                        wRoleKind, wKind);
                    // Entries keep the order of rsKind.ConditionalNodeIcons, which is the order
                    // GetIcon tests them; the first true one wins.
                    this.parsedConditionalNodeIcons[rsKind.Code].Add(new ParsedConditionalNodeIcon(rsIcon, expression));
                }
                catch(Norrizo.Ralvivia.Expression.Parsing.ParsingException exception)
                {
                    // JustPrint logs the failure with the node's log link and the field name
                    // "Condition", then moves on to the next icon. Any other behaviour prefixes
                    // the exception with the message key, node and field, and rethrows it with its
                    // stack trace.
                    if (errorBehavior == ErrorBehavior.JustPrint)
                    {
                        Log.DsetaError(string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.NodeExpressionParsingFailedMessage,
                            rsIcon.Node.Node_.LogLink, "Condition"), exception.Message);
                    }
                    else
                    {
                        exception.Prefix("NodeExpressionParsingFailedMessage", rsIcon.Node.Node_, "Condition");
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// Unlike the kind-level pass, every mode kind is processed here, with no IsImplementedKind
        /// filter.
        /// </summary>
        private void initViewConditionalIcons(IEnumerable<BaseKind> rsBaseKinds, ErrorBehavior errorBehavior)
        {
            this.parsedViewConditionalNodeIcons.Clear();

            Norrizo.Ralvivia.WritableNodeSet.Kind wRoleKind = this.writableNodeSet.FindKind("Role");

            foreach (BaseKind rsBaseKind in rsBaseKinds)
            {
                foreach (TypedRuleSet.Kind rsKind in RuleSetTools.GetAllModeKinds(rsBaseKind))
                {
                    this.initViewConditionalIcons(rsKind, errorBehavior);
                }
            }
        }


        /// <summary>
        /// Parses the view conditional icons of every view of the kind. The ContainsKey guard means
        /// that when several views share a key, only the first one seen fills the list, and
        /// repeated calls add nothing.
        /// </summary>
        private void initViewConditionalIcons(TypedRuleSet.Kind rsKind, ErrorBehavior errorBehavior)
        {
            Norrizo.Ralvivia.WritableNodeSet.Kind wRoleKind = this.writableNodeSet.FindKind("Role");

            foreach (View rsView in rsKind.Views)
            {
                string k = RuleSetTools.GetViewKey(rsView);

                if (!this.parsedViewConditionalNodeIcons.ContainsKey(k))
                {
                    this.parsedViewConditionalNodeIcons.Add(k, new List<ParsedViewConditionalNodeIcon>());

                    foreach (ViewConditionalNodeIcon rsIcon in rsView.ViewConditionalNodeIcons)
                    {
                        try
                        {
                            // The view's own kind is used here, not rsKind, so the condition is
                            // parsed against the kind the view shows.
                            Norrizo.Ralvivia.WritableNodeSet.Kind wKind = this.writableNodeSet.FindKind(rsView.Kind.Code);
                            BoolRoleSourceExpression expression 
                                = new BoolRoleSourceExpression(this.expressionParser, rsIcon.Condition, wRoleKind, wKind);
                            this.parsedViewConditionalNodeIcons[k]
                                .Add(new ParsedViewConditionalNodeIcon(rsIcon, expression));
                        }
                        catch(Norrizo.Ralvivia.Expression.Parsing.ParsingException exception)
                        {
                            if (errorBehavior == ErrorBehavior.JustPrint)
                            {
                                Log.DsetaError(string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.NodeExpressionParsingFailedMessage,
                                    rsIcon.Node.Node_.LogLink, "Condition"), exception.Message);
                            }
                            else
                            {
                                exception.Prefix("NodeExpressionParsingFailedMessage", rsIcon.Node.Node_, "Condition");
                                throw;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Without a vertex or parent relation, only the kind-based steps and the configured node
        /// icon apply.
        /// </summary>
        public NodeSetWriter.Cell GetIcon(WritableNodeSet.Node sourceNode, BaseTransaction transaction)
        {
            return this.GetIcon(sourceNode, null, null, transaction);
        }

        /// <summary>
        /// Resolves a node's icon in a fixed order: view conditional icons of a rule-set vertex,
        /// the vertex's alternative icon, conditional icons over the core kinds, an icon field
        /// marked as node icon, the kind's configured node icon, an icon borrowed from a related
        /// node through fromParent, and finally the default icon.
        /// </summary>
        public NodeSetWriter.Cell GetIcon(WritableNodeSet.Node sourceNode, IGuiVertex vertex, Norrizo.Ralvivia.Data.IKindRelation fromParent, BaseTransaction transaction)
        {
            // RedundancyMarker: ICON_GENERATOR_1
            if(sourceNode == null)
            {
                // no element focused
                return this.getDefaultRuleSetIcon();
            }

            if (vertex != null)
            {
                // use icon of this element if there is some user-defined rule
                if (vertex is RuleSetGuiVertex
                    || (vertex is SubVertex && ((SubVertex)vertex).GuiVertex is RuleSetGuiVertex))
                {
                    // A SubVertex is unwrapped to the RuleSetGuiVertex it wraps, so both forms use
                    // the same view lookup.
                    RuleSetGuiVertex ruleSetGuiVertex = vertex is RuleSetGuiVertex
                        ? (RuleSetGuiVertex)vertex
                        : (RuleSetGuiVertex)((SubVertex)vertex).GuiVertex;

                    List<View> views = ruleSetGuiVertex.GetViews(sourceNode, transaction);
                    foreach (View view in views)
                    {
                        string k = RuleSetTools.GetViewKey(view);
                        // Views without a key are skipped and have no conditional icons.
                        if (k != null)
                        {
                            if (!this.parsedViewConditionalNodeIcons.ContainsKey(k))
                            {
                                // Lazy fill for views missed by Init or dropped by Invalidate. It
                                // parses every view of view.Kind, which also sets the key checked
                                // next.
                                this.initViewConditionalIcons(view.Kind, ErrorBehavior.JustPrint);
                            }
                            // A view whose list is empty is passed over, so the search moves on to
                            // the next view returned by GetViews.
                            if (this.parsedViewConditionalNodeIcons[k].Count != 0)
                            {
                                foreach (ParsedViewConditionalNodeIcon parsedViewCondNodeIcon in this.parsedViewConditionalNodeIcons[k])
                                {
                                    if (parsedViewCondNodeIcon.IsTrue(this.wRoleNode, sourceNode, transaction))
                                    {
                                        return parsedViewCondNodeIcon.Cell;
                                    }
                                }
                                // Leaving the loop here does not return; control goes on to the
                                // vertex's alternative icon and then to the kind-based steps.
                                break;
                                // do not search the icon in deeper concept levels
                                // (e.g. look first if there is any "Phase_Sprint" icon, then search a "Phase" icon)
                            }
                        }
                    }
                }

                // Also reached for vertices that are not rule-set vertices, which can supply their
                // own icon.
                NodeSetWriter.Cell alternativeIcon = vertex.GetAlternativeNodeIcon(sourceNode, transaction);
                if (alternativeIcon != null)
                {
                    return alternativeIcon;
                }
            }

            // Only kinds that appear in the rule set configuration have conditional icons or icon
            // fields.
            if (this.ruleSet.Root.Config.Kind(sourceNode.Kind.Code) != null)
            {
                // Kinds are tried in the order GetAllCoreKindsTopologicReverse returns them; the
                // first true condition across all of them wins.
                foreach (Data.Kind sourceNodeKind in sourceNode.Kind.Kind_.GetAllCoreKindsTopologicReverse(transaction))
                {
                    if (!this.parsedConditionalNodeIcons.ContainsKey(sourceNodeKind.GetCode(transaction)))
                    {
                        // Lazy parse with errors only logged, so building an icon never throws a
                        // ParsingException.
                        this.initConditionalIcons(this.ruleSet.Root.Config.Kind(sourceNodeKind.GetCode(transaction)),
                            ErrorBehavior.JustPrint);
                    }

                    foreach (ParsedConditionalNodeIcon parsedCondNodeIcon 
                        in this.parsedConditionalNodeIcons[sourceNodeKind.GetCode(transaction)])
                    {
                        if (parsedCondNodeIcon.IsTrue(this.wRoleNode, sourceNode, transaction))
                        {
                            return parsedCondNodeIcon.Cell;
                        }
                    }
                }
            }

            // Node_ must be present because the icon is read from a field of the node's data kind.
            if (this.ruleSet.Root.Config.Kind(sourceNode.Kind.Code) != null && sourceNode.Node_ != null)
            {
                foreach (Data.Kind sourceNodeKind in sourceNode.Kind.Kind_.GetAllCoreKindsTopologicReverse(transaction))
                {
                    foreach (PropertyGroup propertyGroup in this.ruleSet.Root.Config.Kind(sourceNodeKind.GetCode(transaction))
                        .PropertyGroups)
                    {
                        foreach (IconField iconField in propertyGroup.IconFields)
                        {
                            if (iconField.UseAsNodeIcon)
                            {
                                // The cell points at this node's own value of the icon field with
                                // the matching code; the first field flagged UseAsNodeIcon in any
                                // property group wins.
                                return new Norrizo.Ralvivia.NodeSetWriter.Cell(sourceNode.NodeGuid, 
                                    sourceNode.Node_.GetKind(transaction).Fields[iconField.Code, transaction]);
                            }
                        }
                    }
                }
            }

            // this place is reached only when there is no alternative icon, no conditional icon and no icon field icon

            NodeSetWriter.Cell nodeIcon = this.getNodeIcon(sourceNode.Kind, transaction);
            // getNodeIcon returns null when neither the kind nor any of its core kinds configures
            // a NodeIcon.
            if (nodeIcon != null)
            {
                // icon of node kind exists
                return nodeIcon;
            }
            else
            {
                // With no configured icon, the node may borrow the icon of a related node,
                // depending on which relation it was reached through.
                if (fromParent != null)
                {
                    // first, this try to get kind icon of some other element
                    if (sourceNode.Node_ is Data.LinkNode && fromParent is Data.KeyKind)
                    {
                        Data.LinkNode linkNode = (Data.LinkNode)sourceNode.Node_;
                        Data.LinkKind linkKind = linkNode.GetLinkKind(transaction);
                        // Only links with exactly two key kinds are handled. For example, a link
                        // with keys [A, B] reached through A shows the icon of the node it holds
                        // under B.
                        if (linkKind.KeyKinds.GetCount(transaction) == 2)
                        {
                            Data.KeyKind otherRelation = null;

                            if (linkKind.KeyKinds[0, transaction].Equals(fromParent))
                            {
                                otherRelation = linkKind.KeyKinds[1, transaction];
                            }
                            else if (linkKind.KeyKinds[1, transaction].Equals(fromParent))
                            {
                                otherRelation = linkKind.KeyKinds[0, transaction];
                            }

                            if (otherRelation != null)
                            {
                                // The two-argument overload passes no vertex and no fromParent, so
                                // this borrowing goes at most one level deep.
                                return this.GetIcon(linkNode.GetNode(otherRelation, transaction), transaction);
                            }
                        }
                    }
                    if (sourceNode.Node_ is Data.OnlyNode)
                    {
                        Data.OnlyNode onlyNode = (Data.OnlyNode)sourceNode.Node_;
                        Data.OnlyKind onlyKind = onlyNode.GetOnlyKind(transaction);
                        // When the node was reached through something other than its parent
                        // relation, its parent's icon is shown.
                        if (!onlyKind.GetParentRelation(transaction).Equals(fromParent))
                        {
                            return this.GetIcon(onlyNode.GetParent(transaction), transaction);
                        }
                    }
                    if (sourceNode.Node_ is Data.HeapNode)
                    {
                        Data.HeapNode heapNode = (Data.HeapNode)sourceNode.Node_;
                        Data.HeapKind heapKind = heapNode.GetHeapKind(transaction);
                        // When fromParent does not equal the contributor kinds, the contributor's
                        // icon is shown.
                        if (!heapKind.GetContributorKinds(transaction).Equals(fromParent))
                        {
                            return this.GetIcon(heapNode.GetContributor(transaction), transaction);
                        }
                    }
                }

                // May return null if the rule set defines no icon under DefaultIconKey.
                return this.getDefaultRuleSetIcon();
            }
        }

        /// <summary>
        /// Converts a data node to its writable counterpart and takes the kind-only path.
        /// </summary>
        public NodeSetWriter.Cell GetIcon(Norrizo.Ralvivia.Data.Node sourceNode, BaseTransaction transaction)
        {
            return this.GetIcon(this.writableNodeSet.Convert(sourceNode), transaction);
        }

        public NodeSetWriter.Cell GetNodeIcon(Norrizo.Ralvivia.Data.Kind sourceKind, BaseTransaction transaction)
        {
            return this.GetNodeIcon(this.writableNodeSet.Convert(sourceKind), transaction);
        }

        /// <summary>
        /// Same lookup as the private method, but falls back to the default icon instead of
        /// returning null.
        /// </summary>
        public NodeSetWriter.Cell GetNodeIcon(WritableNodeSet.Kind sourceKind, BaseTransaction transaction)
        {
            return this.getNodeIcon(sourceKind, transaction) ?? this.getDefaultRuleSetIcon();
        }

        /// <summary>
        /// Checks the kind's own NodeIcon first, then the first NodeIcon found over its core kinds
        /// in GetAllCoreKindsTopologicReverse order; returns null if none is set.
        /// </summary>
        private NodeSetWriter.Cell getNodeIcon(WritableNodeSet.Kind sourceKind, BaseTransaction transaction)
        {
            if (this.ruleSet.Root.Config.Kind(sourceKind.Code) != null)
            {
                if (this.ruleSet.Root.Config.Kind(sourceKind.Code).NodeIcon != null)
                {
                    return RuleSetTools.GetCellFromRuleSetIcon(this.ruleSet.Root.Config.Kind(sourceKind.Code).NodeIcon);
                }
            }

            if (this.ruleSet.Root.Config.Kind(sourceKind.Code) != null)
            {
                foreach (Norrizo.Ralvivia.Data.Kind sourceNodeKind in sourceKind.Kind_.GetAllCoreKindsTopologicReverse(transaction))
                {
                    if (this.ruleSet.Root.Config.Kind(sourceNodeKind.GetCode(transaction)).NodeIcon != null)
                    {
                        return RuleSetTools.GetCellFromRuleSetIcon(this.ruleSet.Root.Config.Kind(sourceNodeKind.GetCode(transaction)).NodeIcon);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Resolves the icon of a grouping node for a kind. The edge's alternative grouping icon
        /// comes first, then configured grouping and node icons over the core kinds, then a parent
        /// kind's plural icon chosen through fromParent, and finally the default plural icon.
        /// </summary>
        public NodeSetWriter.Cell GetPluralIcon(WritableNodeSet.Kind sourceKind, IGuiEdge edge, Norrizo.Ralvivia.Data.IKindRelation fromParent, BaseTransaction transaction)
        {
            if (edge != null && edge.GetAlternativeGroupingNodeIcon() != null)
            {
                // icon which is given by the edge with priority
                return edge.GetAlternativeGroupingNodeIcon();
            }
            
            if (this.ruleSet.Root.Config.Kind(sourceKind.Code) != null)
            {
                // For each core kind, its GroupingNodeIcon is preferred over its NodeIcon before
                // the next kind is tried.
                foreach (Norrizo.Ralvivia.Data.Kind sourceNodeKind in sourceKind.Kind_.GetAllCoreKindsTopologicReverse(transaction))
                {
                    if (this.ruleSet.Root.Config.Kind(sourceNodeKind.GetCode(transaction)).GroupingNodeIcon != null)
                    {
                        return RuleSetTools.GetCellFromRuleSetIcon(
                            this.ruleSet.Root.Config.Kind(sourceNodeKind.GetCode(transaction)).GroupingNodeIcon);
                    }
                    if(this.ruleSet.Root.Config.Kind(sourceNodeKind.GetCode(transaction)).NodeIcon != null)
                    {
                        return RuleSetTools.GetCellFromRuleSetIcon(
                            this.ruleSet.Root.Config.Kind(sourceNodeKind.GetCode(transaction)).NodeIcon);
                    }
                }
            }

            if (fromParent != null)
            {
                // For a link kind reached through a key kind, the parent kind that fromParent does
                // not already cover decides the icon. For example, relevant parents {P, Q} with
                // fromParent covering {Q} yield P's plural icon.
                if(sourceKind.Kind_ is Data.LinkKind && fromParent is Data.KeyKind)
                {
                    // link kinds with not exactly two relevant parents 
                    // are strange, so their plural icon is none special
                    UniqueList<Norrizo.Ralvivia.Data.Kind> linkRelevantParents
                        = LinkRelevantParents.GetRelevantParentKinds((Data.HeapNode)wRoleNode.Node_, sourceKind.Kind_, transaction);
                    if (linkRelevantParents == null)
                    {
                        return this.getDefaultPluralRuleSetIcon();
                    }
                    // to prevent exception because linkRelevantParents contains no fromParent kind in some configurations 
                    UniqueList<Norrizo.Ralvivia.Data.Kind> fromParentRelevantParents
                        = LinkRelevantParents.GetRelevantParentKinds((Data.HeapNode)wRoleNode.Node_, ((Data.KeyKind)fromParent).ParenthoodKind,
                            transaction);
                    if(fromParentRelevantParents == null)
                    {
                        return this.getDefaultPluralRuleSetIcon();
                    }
                    Norrizo.Ralvivia.Data.Kind interestingParent = null;
                    foreach(Norrizo.Ralvivia.Data.Kind parentKind in linkRelevantParents)
                    {
                        // Parents that fromParent's side also has are ignored. A second uncovered
                        // parent makes the choice ambiguous, so the default plural icon is used.
                        if(!fromParentRelevantParents.Contains(parentKind))
                        {
                            if (interestingParent != null)
                            {
                                return this.getDefaultPluralRuleSetIcon();
                            }
                            interestingParent = parentKind;
                        }
                    }
                    // If every parent is covered, no borrowing happens and control falls through
                    // to the OnlyKind check and then to the default.
                    if(interestingParent != null)
                    {
                        // The recursive call passes no edge and no fromParent, so it goes at most
                        // one level deep.
                        return this.GetPluralIcon(sourceKind.WritableNodeSet.Convert(interestingParent), transaction);
                    }
                }

                if (sourceKind.Kind_ is Data.OnlyKind)
                {
                    Data.OnlyKind onlyKind = (Data.OnlyKind)sourceKind.Kind_;
                    // An only kind reached through something other than its parent relation shows
                    // its parent kind's plural icon.
                    if (!onlyKind.GetParentRelation(transaction).Equals(fromParent))
                    {
                        return this.GetPluralIcon(sourceKind.WritableNodeSet.Convert(onlyKind.GetParentKind(transaction)), 
                            transaction);
                    }
                }
            }
            
            // May return null if the rule set defines no icon under DefaultPluralIconKey.
            return this.getDefaultPluralRuleSetIcon();
        }

        public NodeSetWriter.Cell GetPluralIcon(WritableNodeSet.Kind sourceKind, BaseTransaction transaction)
        {
            return this.GetPluralIcon(sourceKind, null, null, transaction);
        }

        public NodeSetWriter.Cell GetPluralIcon(Norrizo.Ralvivia.Data.Kind sourceKind, BaseTransaction transaction)
        {
            return this.GetPluralIcon(this.writableNodeSet.Convert(sourceKind), transaction);
        }

        /// <summary>
        /// Looks up DefaultIconKey in the rule set root and converts it to a cell, or returns null
        /// when the key is absent.
        /// </summary>
        private NodeSetWriter.Cell getDefaultRuleSetIcon()
        {
            if (this.ruleSet.Root.Icon(IconProcessor.DefaultIconKey) == null)
            {
                return null;
            }

            return RuleSetTools.GetCellFromRuleSetIcon(this.ruleSet.Root.Icon(IconProcessor.DefaultIconKey));
        }

        /// <summary>
        /// Same as getDefaultRuleSetIcon but for DefaultPluralIconKey.
        /// </summary>
        private NodeSetWriter.Cell getDefaultPluralRuleSetIcon()
        {
            if (this.ruleSet.Root.Icon(IconProcessor.DefaultPluralIconKey) == null)
            {
                return null;
            }

            return RuleSetTools.GetCellFromRuleSetIcon(this.ruleSet.Root.Icon(IconProcessor.DefaultPluralIconKey));
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppresses finalization because disposal has already run.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposing only empties both caches; the rule set and role node are left untouched. A
        /// later GetIcon call would parse its entries again.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if(disposing)
            {
                this.parsedConditionalNodeIcons.Clear();
                this.parsedViewConditionalNodeIcons.Clear();
            }
        }

        #endregion
    }
}
