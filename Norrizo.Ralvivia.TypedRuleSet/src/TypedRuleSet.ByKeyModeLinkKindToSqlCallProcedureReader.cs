/*
 * Resolves typed wrappers over nodes of the rule tree from the parts of their primary keys. Each
 * accessor passes its arguments, unchanged and in order, to the finder on the matching Structure
 * entry: FindTreeNodeByPK, FindLinkNodeByPK or FindOnlyNodeByPK. It then wraps the found node
 * together with this rule set, either through the type's static New or through a factory on
 * _InterfaceManager whose result is cast down to the return type. ModePrefix and Role instead
 * convert a single string with WritableNodeSet.ConvertToNode and cast the result to HeapNode.
 * RootPrivate, RsaPublicKey and ServiceInformation take no key at all. The methods read Structure,
 * _InterfaceManager and WritableNodeSet but write no state of their own.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    /// <summary>The writable rule tree</summary>
    public partial class TypedRuleSet : IDisposable
    {
        /// <summary>
        /// Looks up a link-kind node by a two-part key, a config contributor string and then a
        /// code, and wraps it through ModeLinkKind.New. ModeMonoParentKind and ModeOnlyKind below
        /// go through _InterfaceManager.KindNew instead, so each kind type is bound to one of two
        /// factory paths; keep that choice when copying an accessor for a new kind.
        /// </summary>
        public ModeLinkKind ModeLinkKind(String configContributorToString0, String modeLinkKindCode1)
        {
            // Both key parts are plain strings, so swapping them still compiles but searches for a
            // different key. The argument order must match the finder's parameter order exactly,
            // and the same holds for every accessor in this class.
            TreeNode result = Structure.ModeLinkKind.FindTreeNodeByPK(configContributorToString0, modeLinkKindCode1);
            // New is given this rule set as well as the found node, so the wrapper can refer back
            // to the instance that resolved it.
            Norrizo.Ralvivia.TypedRuleSet.ModeLinkKind by = Norrizo.Ralvivia.TypedRuleSet.ModeLinkKind.New(this, result);
            return by;
        }

        /// <summary>
        /// Uses the same two-part key shape and the same direct New path as ModeLinkKind.
        /// </summary>
        public ModeMandatoryOnlyKind ModeMandatoryOnlyKind(String configContributorToString0, String modeMandatoryOnlyKindCode1)
        {
            TreeNode result = Structure.ModeMandatoryOnlyKind.FindTreeNodeByPK(configContributorToString0, modeMandatoryOnlyKindCode1);
            Norrizo.Ralvivia.TypedRuleSet.ModeMandatoryOnlyKind by = Norrizo.Ralvivia.TypedRuleSet.ModeMandatoryOnlyKind.New(this, result);
            return by;
        }

        /// <summary>
        /// Uses the same two-part key as ModeLinkKind but builds the wrapper through the shared
        /// kind factory rather than through the type's own New.
        /// </summary>
        public ModeMonoParentKind ModeMonoParentKind(String configContributorToString0, String modeMonoParentKindCode1)
        {
            TreeNode result = Structure.ModeMonoParentKind.FindTreeNodeByPK(configContributorToString0, modeMonoParentKindCode1);
            // KindNew returns a general type, so this explicit cast is what narrows it to
            // ModeMonoParentKind. If the factory yields a different kind for this node, the cast
            // throws InvalidCastException. A null result passes through the cast as null.
            Norrizo.Ralvivia.TypedRuleSet.ModeMonoParentKind by = (Norrizo.Ralvivia.TypedRuleSet.ModeMonoParentKind)_InterfaceManager.KindNew(this, result);
            return by;
        }

        public ModeOnlyKind ModeOnlyKind(String configContributorToString0, String modeOnlyKindCode1)
        {
            TreeNode result = Structure.ModeOnlyKind.FindTreeNodeByPK(configContributorToString0, modeOnlyKindCode1);
            // Casts the KindNew result exactly as ModeMonoParentKind does, so it has the same
            // InvalidCastException and null behaviour.
            Norrizo.Ralvivia.TypedRuleSet.ModeOnlyKind by = (Norrizo.Ralvivia.TypedRuleSet.ModeOnlyKind)_InterfaceManager.KindNew(this, result);
            return by;
        }

        /// <summary>
        /// Like ModeLinkKind, this uses direct New even though the non-mode OptionalOnlyKind
        /// further down goes through KindNew.
        /// </summary>
        public ModeOptionalOnlyKind ModeOptionalOnlyKind(String configContributorToString0, String modeOptionalOnlyKindCode1)
        {
            TreeNode result = Structure.ModeOptionalOnlyKind.FindTreeNodeByPK(configContributorToString0, modeOptionalOnlyKindCode1);
            Norrizo.Ralvivia.TypedRuleSet.ModeOptionalOnlyKind by = Norrizo.Ralvivia.TypedRuleSet.ModeOptionalOnlyKind.New(this, result);
            return by;
        }

        /// <summary>
        /// Takes one string rather than a set of key parts, and finds no node through Structure.
        /// </summary>
        public ModePrefix ModePrefix(String modePrefixContributorToString)
        {
            // ConvertToNode turns the string straight into a node. The cast then requires a
            // HeapNode, so a string that converts to any other node kind raises
            // InvalidCastException here before ModePrefix.New runs.
            HeapNode result = (HeapNode)WritableNodeSet.ConvertToNode(modePrefixContributorToString);
            Norrizo.Ralvivia.TypedRuleSet.ModePrefix by = Norrizo.Ralvivia.TypedRuleSet.ModePrefix.New(this, result);
            return by;
        }

        /// <summary>
        /// Uses the same two-part config-plus-code key as the other mode kinds, wrapped with direct
        /// New.
        /// </summary>
        public ModeTreeKind ModeTreeKind(String configContributorToString0, String modeTreeKindCode1)
        {
            TreeNode result = Structure.ModeTreeKind.FindTreeNodeByPK(configContributorToString0, modeTreeKindCode1);
            Norrizo.Ralvivia.TypedRuleSet.ModeTreeKind by = Norrizo.Ralvivia.TypedRuleSet.ModeTreeKind.New(this, result);
            return by;
        }

        /// <summary>
        /// Takes a seven-part key. The first six parts (config, kind, way-vertex path, config,
        /// kind, config) have the same shape as the leading parts of NodeFiltering and NodeSorting.
        /// Here the last part is an int creation order rather than a name.
        /// </summary>
        public ModifyingColumn ModifyingColumn(String configContributorToString0, String kindCode1, String wayVertexPath2, String configContributorToString3, String kindCode4, String configContributorToString5, int modifyingColumnCreationOrder6)
        {
            TreeNode result = Structure.ModifyingColumn.FindTreeNodeByPK(configContributorToString0, kindCode1, wayVertexPath2, configContributorToString3, kindCode4, configContributorToString5, modifyingColumnCreationOrder6);
            Norrizo.Ralvivia.TypedRuleSet.ModifyingColumn by = Norrizo.Ralvivia.TypedRuleSet.ModifyingColumn.New(this, result);
            return by;
        }

        /// <summary>
        /// Takes a three-part key: config, kind and a path.
        /// </summary>
        public MonoParentGuiVertex MonoParentGuiVertex(String configContributorToString0, String kindCode1, String monoParentGuiVertexPath2)
        {
            TreeNode result = Structure.MonoParentGuiVertex.FindTreeNodeByPK(configContributorToString0, kindCode1, monoParentGuiVertexPath2);
            // Vertex types resolved through VertexNew are cast the same way as kinds from KindNew.
            // OnlyGuiVertex and OnlyWayVertex, however, use their own New, so not every vertex
            // accessor goes through this factory.
            Norrizo.Ralvivia.TypedRuleSet.MonoParentGuiVertex by = (Norrizo.Ralvivia.TypedRuleSet.MonoParentGuiVertex)_InterfaceManager.VertexNew(this, result);
            return by;
        }

        /// <summary>
        /// Builds the wrapper through KindNew like ModeMonoParentKind, keyed by config and a
        /// mono-parent kind code.
        /// </summary>
        public MonoParentKind MonoParentKind(String configContributorToString0, String monoParentKindCode1)
        {
            TreeNode result = Structure.MonoParentKind.FindTreeNodeByPK(configContributorToString0, monoParentKindCode1);
            Norrizo.Ralvivia.TypedRuleSet.MonoParentKind by = (Norrizo.Ralvivia.TypedRuleSet.MonoParentKind)_InterfaceManager.KindNew(this, result);
            return by;
        }

        /// <summary>
        /// Takes the same three-part key shape as MonoParentGuiVertex and goes through the same
        /// VertexNew factory and cast.
        /// </summary>
        public MonoParentVertex MonoParentVertex(String configContributorToString0, String kindCode1, String monoParentVertexPath2)
        {
            TreeNode result = Structure.MonoParentVertex.FindTreeNodeByPK(configContributorToString0, kindCode1, monoParentVertexPath2);
            Norrizo.Ralvivia.TypedRuleSet.MonoParentVertex by = (Norrizo.Ralvivia.TypedRuleSet.MonoParentVertex)_InterfaceManager.VertexNew(this, result);
            return by;
        }

        public MonoParentWayVertex MonoParentWayVertex(String configContributorToString0, String kindCode1, String monoParentWayVertexPath2)
        {
            TreeNode result = Structure.MonoParentWayVertex.FindTreeNodeByPK(configContributorToString0, kindCode1, monoParentWayVertexPath2);
            Norrizo.Ralvivia.TypedRuleSet.MonoParentWayVertex by = (Norrizo.Ralvivia.TypedRuleSet.MonoParentWayVertex)_InterfaceManager.VertexNew(this, result);
            return by;
        }

        /// <summary>
        /// Shares the six-part prefix with ModifyingColumn and ends with a string name. For
        /// example, NodeFiltering("c","k","p","c2","k2","c3","f") differs from the matching
        /// NodeSorting call only in which Structure entry is searched.
        /// </summary>
        public NodeFiltering NodeFiltering(String configContributorToString0, String kindCode1, String wayVertexPath2, String configContributorToString3, String kindCode4, String configContributorToString5, String nodeFilteringName6)
        {
            TreeNode result = Structure.NodeFiltering.FindTreeNodeByPK(configContributorToString0, kindCode1, wayVertexPath2, configContributorToString3, kindCode4, configContributorToString5, nodeFilteringName6);
            Norrizo.Ralvivia.TypedRuleSet.NodeFiltering by = Norrizo.Ralvivia.TypedRuleSet.NodeFiltering.New(this, result);
            return by;
        }

        /// <summary>
        /// Takes a four-part key shaped as config, kind, config, code. Property, RankField and
        /// SingleNodeGetter use the same shape, so only the Structure entry tells these lookups
        /// apart.
        /// </summary>
        public NodeGetter NodeGetter(String configContributorToString0, String kindCode1, String configContributorToString2, String nodeGetterCode3)
        {
            TreeNode result = Structure.NodeGetter.FindTreeNodeByPK(configContributorToString0, kindCode1, configContributorToString2, nodeGetterCode3);
            Norrizo.Ralvivia.TypedRuleSet.NodeGetter by = Norrizo.Ralvivia.TypedRuleSet.NodeGetter.New(this, result);
            return by;
        }

        /// <summary>
        /// Uses the four-part key shape of NodeGetter, searched in its own Structure entry.
        /// </summary>
        public NodeListGetter NodeListGetter(String configContributorToString0, String kindCode1, String configContributorToString2, String nodeListGetterCode3)
        {
            TreeNode result = Structure.NodeListGetter.FindTreeNodeByPK(configContributorToString0, kindCode1, configContributorToString2, nodeListGetterCode3);
            Norrizo.Ralvivia.TypedRuleSet.NodeListGetter by = Norrizo.Ralvivia.TypedRuleSet.NodeListGetter.New(this, result);
            return by;
        }

        /// <summary>
        /// Takes a nine-part key. The first five parts have the shape of the OnlyView and
        /// OnlyParentNodeColumn keys, and the last four have the shape of the Property key (config,
        /// kind, config, property code).
        /// </summary>
        public NodeListGetterExpressionColumn NodeListGetterExpressionColumn(String configContributorToString0, String kindCode1, String wayVertexPath2, String configContributorToString3, String kindCode4, String configContributorToString5, String kindCode6, String configContributorToString7, String propertyCode8)
        {
            // FindLinkNodeByPK returns a LinkNode, so the local must be typed LinkNode rather than
            // TreeNode. The wrapper's New accordingly takes a link node.
            LinkNode result = Structure.NodeListGetterExpressionColumn.FindLinkNodeByPK(configContributorToString0, kindCode1, wayVertexPath2, configContributorToString3, kindCode4, configContributorToString5, kindCode6, configContributorToString7, propertyCode8);
            Norrizo.Ralvivia.TypedRuleSet.NodeListGetterExpressionColumn by = Norrizo.Ralvivia.TypedRuleSet.NodeListGetterExpressionColumn.New(this, result);
            return by;
        }

        /// <summary>
        /// The seven parts here are exactly the first seven parts of the SortingColumn key, which
        /// adds an int rank.
        /// </summary>
        public NodeSorting NodeSorting(String configContributorToString0, String kindCode1, String wayVertexPath2, String configContributorToString3, String kindCode4, String configContributorToString5, String nodeSortingName6)
        {
            TreeNode result = Structure.NodeSorting.FindTreeNodeByPK(configContributorToString0, kindCode1, wayVertexPath2, configContributorToString3, kindCode4, configContributorToString5, nodeSortingName6);
            Norrizo.Ralvivia.TypedRuleSet.NodeSorting by = Norrizo.Ralvivia.TypedRuleSet.NodeSorting.New(this, result);
            return by;
        }

        /// <summary>
        /// Takes an eight-part key. It starts with the incoming-event string and int evaluation
        /// order that alone identify an OnlyNodeAction, continues with a config and kind, and ends
        /// with config, kind, config and attribute code.
        /// </summary>
        public OneToOneAttributeEvaluator OneToOneAttributeEvaluator(String incomingEventContributorToString0, int insertingUpdatingOutgoingNodeActionEvaluationOrder1, String configContributorToString2, String kindCode3, String configContributorToString4, String kindCode5, String configContributorToString6, String attributeCode7)
        {
            LinkNode result = Structure.OneToOneAttributeEvaluator.FindLinkNodeByPK(incomingEventContributorToString0, insertingUpdatingOutgoingNodeActionEvaluationOrder1, configContributorToString2, kindCode3, configContributorToString4, kindCode5, configContributorToString6, attributeCode7);
            Norrizo.Ralvivia.TypedRuleSet.OneToOneAttributeEvaluator by = Norrizo.Ralvivia.TypedRuleSet.OneToOneAttributeEvaluator.New(this, result);
            return by;
        }

        /// <summary>
        /// Takes only the four leading components shared by the longer evaluator keys: event,
        /// order, config and kind.
        /// </summary>
        public OneToOneEvaluator OneToOneEvaluator(String incomingEventContributorToString0, int insertingUpdatingOutgoingNodeActionEvaluationOrder1, String configContributorToString2, String kindCode3)
        {
            LinkNode result = Structure.OneToOneEvaluator.FindLinkNodeByPK(incomingEventContributorToString0, insertingUpdatingOutgoingNodeActionEvaluationOrder1, configContributorToString2, kindCode3);
            Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator by = Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(this, result);
            return by;
        }

        /// <summary>
        /// Has the same eight-part key shape as OneToOneAttributeEvaluator but reads a different
        /// Structure entry.
        /// </summary>
        public OneToOneFieldEvaluator OneToOneFieldEvaluator(String incomingEventContributorToString0, int insertingUpdatingOutgoingNodeActionEvaluationOrder1, String configContributorToString2, String kindCode3, String configContributorToString4, String kindCode5, String configContributorToString6, String attributeCode7)
        {
            LinkNode result = Structure.OneToOneFieldEvaluator.FindLinkNodeByPK(incomingEventContributorToString0, insertingUpdatingOutgoingNodeActionEvaluationOrder1, configContributorToString2, kindCode3, configContributorToString4, kindCode5, configContributorToString6, attributeCode7);
            Norrizo.Ralvivia.TypedRuleSet.OneToOneFieldEvaluator by = Norrizo.Ralvivia.TypedRuleSet.OneToOneFieldEvaluator.New(this, result);
            return by;
        }

        /// <summary>
        /// Has the same eight-part key shape as OneToOneFieldEvaluator, searched in its own entry.
        /// </summary>
        public OneToOneStateEvaluator OneToOneStateEvaluator(String incomingEventContributorToString0, int insertingUpdatingOutgoingNodeActionEvaluationOrder1, String configContributorToString2, String kindCode3, String configContributorToString4, String kindCode5, String configContributorToString6, String attributeCode7)
        {
            LinkNode result = Structure.OneToOneStateEvaluator.FindLinkNodeByPK(incomingEventContributorToString0, insertingUpdatingOutgoingNodeActionEvaluationOrder1, configContributorToString2, kindCode3, configContributorToString4, kindCode5, configContributorToString6, attributeCode7);
            Norrizo.Ralvivia.TypedRuleSet.OneToOneStateEvaluator by = Norrizo.Ralvivia.TypedRuleSet.OneToOneStateEvaluator.New(this, result);
            return by;
        }

        /// <summary>
        /// Takes a six-part key made of two config, kind and path triples, where the first part of
        /// the second triple is labelled previous.
        /// </summary>
        public OnlyEdge OnlyEdge(String configContributorToString0, String kindCode1, String vertexPath2, String previousConfigContributorToString3, String kindCode4, String vertexPath5)
        {
            OnlyNode result = Structure.OnlyEdge.FindOnlyNodeByPK(configContributorToString0, kindCode1, vertexPath2, previousConfigContributorToString3, kindCode4, vertexPath5);
            // FindOnlyNodeByPK yields an OnlyNode, which is handed to TypedEdgeNew. As with the
            // other factories, the cast throws if the product is not an OnlyEdge.
            Norrizo.Ralvivia.TypedRuleSet.OnlyEdge by = (Norrizo.Ralvivia.TypedRuleSet.OnlyEdge)_InterfaceManager.TypedEdgeNew(this, result);
            return by;
        }

        /// <summary>
        /// Has the same four-part key as OneToOneEvaluator, wrapped through direct New.
        /// </summary>
        public OnlyEvaluator OnlyEvaluator(String incomingEventContributorToString0, int insertingUpdatingOutgoingNodeActionEvaluationOrder1, String configContributorToString2, String kindCode3)
        {
            LinkNode result = Structure.OnlyEvaluator.FindLinkNodeByPK(incomingEventContributorToString0, insertingUpdatingOutgoingNodeActionEvaluationOrder1, configContributorToString2, kindCode3);
            Norrizo.Ralvivia.TypedRuleSet.OnlyEvaluator by = Norrizo.Ralvivia.TypedRuleSet.OnlyEvaluator.New(this, result);
            return by;
        }

        /// <summary>
        /// Uses the eight-part evaluator key shape and a LinkNode lookup.
        /// </summary>
        public OnlyFieldEvaluator OnlyFieldEvaluator(String incomingEventContributorToString0, int insertingUpdatingOutgoingNodeActionEvaluationOrder1, String configContributorToString2, String kindCode3, String configContributorToString4, String kindCode5, String configContributorToString6, String attributeCode7)
        {
            LinkNode result = Structure.OnlyFieldEvaluator.FindLinkNodeByPK(incomingEventContributorToString0, insertingUpdatingOutgoingNodeActionEvaluationOrder1, configContributorToString2, kindCode3, configContributorToString4, kindCode5, configContributorToString6, attributeCode7);
            Norrizo.Ralvivia.TypedRuleSet.OnlyFieldEvaluator by = Norrizo.Ralvivia.TypedRuleSet.OnlyFieldEvaluator.New(this, result);
            return by;
        }

        /// <summary>
        /// Unlike MonoParentGuiVertex, wraps through direct New rather than VertexNew.
        /// </summary>
        public OnlyGuiVertex OnlyGuiVertex(String configContributorToString0, String kindCode1, String onlyGuiVertexPath2)
        {
            TreeNode result = Structure.OnlyGuiVertex.FindTreeNodeByPK(configContributorToString0, kindCode1, onlyGuiVertexPath2);
            Norrizo.Ralvivia.TypedRuleSet.OnlyGuiVertex by = Norrizo.Ralvivia.TypedRuleSet.OnlyGuiVertex.New(this, result);
            return by;
        }

        /// <summary>
        /// Wraps through KindNew with a two-part key, cast to OnlyKind.
        /// </summary>
        public OnlyKind OnlyKind(String configContributorToString0, String onlyKindCode1)
        {
            TreeNode result = Structure.OnlyKind.FindTreeNodeByPK(configContributorToString0, onlyKindCode1);
            Norrizo.Ralvivia.TypedRuleSet.OnlyKind by = (Norrizo.Ralvivia.TypedRuleSet.OnlyKind)_InterfaceManager.KindNew(this, result);
            return by;
        }

        /// <summary>
        /// Takes a two-part key: the incoming-event string and an int evaluation order. The
        /// evaluator accessors reuse this same pair as their first two key parts.
        /// </summary>
        public OnlyNodeAction OnlyNodeAction(String incomingEventContributorToString0, int insertingUpdatingOutgoingNodeActionEvaluationOrder1)
        {
            OnlyNode result = Structure.OnlyNodeAction.FindOnlyNodeByPK(incomingEventContributorToString0, insertingUpdatingOutgoingNodeActionEvaluationOrder1);
            // TypedNodeActionNew is the fourth factory on _InterfaceManager used in this class,
            // and its result is cast like the others.
            Norrizo.Ralvivia.TypedRuleSet.OnlyNodeAction by = (Norrizo.Ralvivia.TypedRuleSet.OnlyNodeAction)_InterfaceManager.TypedNodeActionNew(this, result);
            return by;
        }

        /// <summary>
        /// Takes a five-part key and searches with FindOnlyNodeByPK, so the result is an OnlyNode,
        /// not a TreeNode.
        /// </summary>
        public OnlyParentNodeColumn OnlyParentNodeColumn(String configContributorToString0, String kindCode1, String wayVertexPath2, String configContributorToString3, String kindCode4)
        {
            OnlyNode result = Structure.OnlyParentNodeColumn.FindOnlyNodeByPK(configContributorToString0, kindCode1, wayVertexPath2, configContributorToString3, kindCode4);
            Norrizo.Ralvivia.TypedRuleSet.OnlyParentNodeColumn by = Norrizo.Ralvivia.TypedRuleSet.OnlyParentNodeColumn.New(this, result);
            return by;
        }

        /// <summary>
        /// Uses the eight-part evaluator key, like OnlyFieldEvaluator.
        /// </summary>
        public OnlyStateEvaluator OnlyStateEvaluator(String incomingEventContributorToString0, int insertingUpdatingOutgoingNodeActionEvaluationOrder1, String configContributorToString2, String kindCode3, String configContributorToString4, String kindCode5, String configContributorToString6, String attributeCode7)
        {
            LinkNode result = Structure.OnlyStateEvaluator.FindLinkNodeByPK(incomingEventContributorToString0, insertingUpdatingOutgoingNodeActionEvaluationOrder1, configContributorToString2, kindCode3, configContributorToString4, kindCode5, configContributorToString6, attributeCode7);
            Norrizo.Ralvivia.TypedRuleSet.OnlyStateEvaluator by = Norrizo.Ralvivia.TypedRuleSet.OnlyStateEvaluator.New(this, result);
            return by;
        }

        /// <summary>
        /// Goes through VertexNew with the same three-part key as MonoParentVertex.
        /// </summary>
        public OnlyVertex OnlyVertex(String configContributorToString0, String kindCode1, String onlyVertexPath2)
        {
            TreeNode result = Structure.OnlyVertex.FindTreeNodeByPK(configContributorToString0, kindCode1, onlyVertexPath2);
            Norrizo.Ralvivia.TypedRuleSet.OnlyVertex by = (Norrizo.Ralvivia.TypedRuleSet.OnlyVertex)_InterfaceManager.VertexNew(this, result);
            return by;
        }

        /// <summary>
        /// Has the same five-part key shape as OnlyParentNodeColumn but uses FindLinkNodeByPK, so
        /// identical arguments search a different entry and node type.
        /// </summary>
        public OnlyView OnlyView(String configContributorToString0, String kindCode1, String wayVertexPath2, String configContributorToString3, String kindCode4)
        {
            LinkNode result = Structure.OnlyView.FindLinkNodeByPK(configContributorToString0, kindCode1, wayVertexPath2, configContributorToString3, kindCode4);
            Norrizo.Ralvivia.TypedRuleSet.OnlyView by = Norrizo.Ralvivia.TypedRuleSet.OnlyView.New(this, result);
            return by;
        }

        /// <summary>
        /// Like OnlyGuiVertex, uses direct New rather than VertexNew.
        /// </summary>
        public OnlyWayVertex OnlyWayVertex(String configContributorToString0, String kindCode1, String onlyWayVertexPath2)
        {
            TreeNode result = Structure.OnlyWayVertex.FindTreeNodeByPK(configContributorToString0, kindCode1, onlyWayVertexPath2);
            Norrizo.Ralvivia.TypedRuleSet.OnlyWayVertex by = Norrizo.Ralvivia.TypedRuleSet.OnlyWayVertex.New(this, result);
            return by;
        }

        /// <summary>
        /// Goes through KindNew, whereas ModeOptionalOnlyKind uses direct New.
        /// </summary>
        public OptionalOnlyKind OptionalOnlyKind(String configContributorToString0, String optionalOnlyKindCode1)
        {
            TreeNode result = Structure.OptionalOnlyKind.FindTreeNodeByPK(configContributorToString0, optionalOnlyKindCode1);
            Norrizo.Ralvivia.TypedRuleSet.OptionalOnlyKind by = (Norrizo.Ralvivia.TypedRuleSet.OptionalOnlyKind)_InterfaceManager.KindNew(this, result);
            return by;
        }

        /// <summary>
        /// Keyed by the incoming-event string and an int order, the same shape as OnlyNodeAction,
        /// but searched as a TreeNode in its own entry.
        /// </summary>
        public OutgoingAction OutgoingAction(String incomingEventContributorToString0, int outgoingActionEvaluationOrder1)
        {
            TreeNode result = Structure.OutgoingAction.FindTreeNodeByPK(incomingEventContributorToString0, outgoingActionEvaluationOrder1);
            Norrizo.Ralvivia.TypedRuleSet.OutgoingAction by = Norrizo.Ralvivia.TypedRuleSet.OutgoingAction.New(this, result);
            return by;
        }

        /// <summary>
        /// Shares the event-and-order key shape with OutgoingAction, read from a different entry.
        /// </summary>
        public OutgoingNodeAction OutgoingNodeAction(String incomingEventContributorToString0, int outgoingNodeActionEvaluationOrder1)
        {
            TreeNode result = Structure.OutgoingNodeAction.FindTreeNodeByPK(incomingEventContributorToString0, outgoingNodeActionEvaluationOrder1);
            Norrizo.Ralvivia.TypedRuleSet.OutgoingNodeAction by = Norrizo.Ralvivia.TypedRuleSet.OutgoingNodeAction.New(this, result);
            return by;
        }

        /// <summary>
        /// Takes a single-part key, the event name.
        /// </summary>
        public PeriodBasedIncomingEvent PeriodBasedIncomingEvent(String periodBasedIncomingEventName0)
        {
            TreeNode result = Structure.PeriodBasedIncomingEvent.FindTreeNodeByPK(periodBasedIncomingEventName0);
            Norrizo.Ralvivia.TypedRuleSet.PeriodBasedIncomingEvent by = Norrizo.Ralvivia.TypedRuleSet.PeriodBasedIncomingEvent.New(this, result);
            return by;
        }

        /// <summary>
        /// Takes a single-part key, the plug-in code. PlugInRoleKind prefixes this same code to a
        /// config-and-kind pair.
        /// </summary>
        public PlugIn PlugIn(String plugInCode0)
        {
            TreeNode result = Structure.PlugIn.FindTreeNodeByPK(plugInCode0);
            Norrizo.Ralvivia.TypedRuleSet.PlugIn by = Norrizo.Ralvivia.TypedRuleSet.PlugIn.New(this, result);
            return by;
        }

        /// <summary>
        /// Takes a three-part key: the plug-in code followed by the two parts that on their own key
        /// PublicRoleKind.
        /// </summary>
        public PlugInRoleKind PlugInRoleKind(String plugInCode0, String configContributorToString1, String kindCode2)
        {
            LinkNode result = Structure.PlugInRoleKind.FindLinkNodeByPK(plugInCode0, configContributorToString1, kindCode2);
            Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind by = Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(this, result);
            return by;
        }

        /// <summary>
        /// Takes a three-part key: config, kind and a printing name.
        /// </summary>
        public Printing Printing(String configContributorToString0, String kindCode1, String printingName2)
        {
            TreeNode result = Structure.Printing.FindTreeNodeByPK(configContributorToString0, kindCode1, printingName2);
            Norrizo.Ralvivia.TypedRuleSet.Printing by = Norrizo.Ralvivia.TypedRuleSet.Printing.New(this, result);
            return by;
        }

        /// <summary>
        /// Takes the four-part key (config, kind, config, property code) whose shape forms the tail
        /// of the column and evaluator keys.
        /// </summary>
        public Property Property(String configContributorToString0, String kindCode1, String configContributorToString2, String propertyCode3)
        {
            TreeNode result = Structure.Property.FindTreeNodeByPK(configContributorToString0, kindCode1, configContributorToString2, propertyCode3);
            Norrizo.Ralvivia.TypedRuleSet.Property by = Norrizo.Ralvivia.TypedRuleSet.Property.New(this, result);
            return by;
        }

        /// <summary>
        /// Has the same nine-part shape as NodeListGetterExpressionColumn and
        /// SingleNodeGetterExpressionColumn. The Structure entry decides which of them is searched.
        /// </summary>
        public PropertyColumn PropertyColumn(String configContributorToString0, String kindCode1, String wayVertexPath2, String configContributorToString3, String kindCode4, String configContributorToString5, String kindCode6, String configContributorToString7, String propertyCode8)
        {
            LinkNode result = Structure.PropertyColumn.FindLinkNodeByPK(configContributorToString0, kindCode1, wayVertexPath2, configContributorToString3, kindCode4, configContributorToString5, kindCode6, configContributorToString7, propertyCode8);
            Norrizo.Ralvivia.TypedRuleSet.PropertyColumn by = Norrizo.Ralvivia.TypedRuleSet.PropertyColumn.New(this, result);
            return by;
        }

        /// <summary>
        /// Takes six parts: the event-and-order pair, a config and kind, then a config and property
        /// code.
        /// </summary>
        public PropertyEvaluator PropertyEvaluator(String incomingEventContributorToString0, int insertingUpdatingOutgoingNodeActionEvaluationOrder1, String configContributorToString2, String kindCode3, String configContributorToString4, String propertyCode5)
        {
            LinkNode result = Structure.PropertyEvaluator.FindLinkNodeByPK(incomingEventContributorToString0, insertingUpdatingOutgoingNodeActionEvaluationOrder1, configContributorToString2, kindCode3, configContributorToString4, propertyCode5);
            Norrizo.Ralvivia.TypedRuleSet.PropertyEvaluator by = Norrizo.Ralvivia.TypedRuleSet.PropertyEvaluator.New(this, result);
            return by;
        }

        /// <summary>
        /// A three-part link key: config, kind, config.
        /// </summary>
        public PropertyGroup PropertyGroup(String configContributorToString0, String kindCode1, String configContributorToString2)
        {
            LinkNode result = Structure.PropertyGroup.FindLinkNodeByPK(configContributorToString0, kindCode1, configContributorToString2);
            Norrizo.Ralvivia.TypedRuleSet.PropertyGroup by = Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(this, result);
            return by;
        }

        /// <summary>
        /// A two-part link key, config then kind, searched as a LinkNode.
        /// </summary>
        public PublicRoleKind PublicRoleKind(String configContributorToString0, String kindCode1)
        {
            LinkNode result = Structure.PublicRoleKind.FindLinkNodeByPK(configContributorToString0, kindCode1);
            Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind by = Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(this, result);
            return by;
        }

        /// <summary>
        /// Uses the four-part key shape of Property and NodeGetter.
        /// </summary>
        public RankField RankField(String configContributorToString0, String kindCode1, String configContributorToString2, String rankFieldCode3)
        {
            TreeNode result = Structure.RankField.FindTreeNodeByPK(configContributorToString0, kindCode1, configContributorToString2, rankFieldCode3);
            Norrizo.Ralvivia.TypedRuleSet.RankField by = Norrizo.Ralvivia.TypedRuleSet.RankField.New(this, result);
            return by;
        }

        /// <summary>
        /// Takes a single string code as its whole key.
        /// </summary>
        public RankFieldEditor RankFieldEditor(String rankFieldEditorCode0)
        {
            TreeNode result = Structure.RankFieldEditor.FindTreeNodeByPK(rankFieldEditorCode0);
            Norrizo.Ralvivia.TypedRuleSet.RankFieldEditor by = Norrizo.Ralvivia.TypedRuleSet.RankFieldEditor.New(this, result);
            return by;
        }

        /// <summary>
        /// Goes through KindNew and a cast, like the other non-mode kinds that use the factory.
        /// </summary>
        public RankTreeKind RankTreeKind(String configContributorToString0, String rankTreeKindCode1)
        {
            TreeNode result = Structure.RankTreeKind.FindTreeNodeByPK(configContributorToString0, rankTreeKindCode1);
            Norrizo.Ralvivia.TypedRuleSet.RankTreeKind by = (Norrizo.Ralvivia.TypedRuleSet.RankTreeKind)_InterfaceManager.KindNew(this, result);
            return by;
        }

        /// <summary>
        /// Converts a single string like ModePrefix. The HeapNode cast throws for any other node
        /// kind.
        /// </summary>
        public Role Role(String roleContributorToString)
        {
            HeapNode result = (HeapNode)WritableNodeSet.ConvertToNode(roleContributorToString);
            Norrizo.Ralvivia.TypedRuleSet.Role by = Norrizo.Ralvivia.TypedRuleSet.Role.New(this, result);
            return by;
        }

        /// <summary>
        /// No key parts are passed; FindOnlyNodeByPK is called with no arguments.
        /// </summary>
        public RootPrivate RootPrivate()
        {
            OnlyNode result = Structure.RootPrivate.FindOnlyNodeByPK();
            Norrizo.Ralvivia.TypedRuleSet.RootPrivate by = Norrizo.Ralvivia.TypedRuleSet.RootPrivate.New(this, result);
            return by;
        }

        /// <summary>
        /// Takes no key, the same as RootPrivate, and wraps through direct New.
        /// </summary>
        public RsaPublicKey RsaPublicKey()
        {
            OnlyNode result = Structure.RsaPublicKey.FindOnlyNodeByPK();
            Norrizo.Ralvivia.TypedRuleSet.RsaPublicKey by = Norrizo.Ralvivia.TypedRuleSet.RsaPublicKey.New(this, result);
            return by;
        }

        /// <summary>
        /// The only key part is an int rank, so there is no argument order to get wrong.
        /// </summary>
        public ServerAddOn ServerAddOn(int serverAddOnRank0)
        {
            TreeNode result = Structure.ServerAddOn.FindTreeNodeByPK(serverAddOnRank0);
            Norrizo.Ralvivia.TypedRuleSet.ServerAddOn by = Norrizo.Ralvivia.TypedRuleSet.ServerAddOn.New(this, result);
            return by;
        }

        /// <summary>
        /// Takes no key, looked up like RootPrivate.
        /// </summary>
        public ServiceInformation ServiceInformation()
        {
            OnlyNode result = Structure.ServiceInformation.FindOnlyNodeByPK();
            Norrizo.Ralvivia.TypedRuleSet.ServiceInformation by = Norrizo.Ralvivia.TypedRuleSet.ServiceInformation.New(this, result);
            return by;
        }

        /// <summary>
        /// Uses the four-part getter key shape, the same as NodeGetter.
        /// </summary>
        public SingleNodeGetter SingleNodeGetter(String configContributorToString0, String kindCode1, String configContributorToString2, String singleNodeGetterCode3)
        {
            TreeNode result = Structure.SingleNodeGetter.FindTreeNodeByPK(configContributorToString0, kindCode1, configContributorToString2, singleNodeGetterCode3);
            Norrizo.Ralvivia.TypedRuleSet.SingleNodeGetter by = Norrizo.Ralvivia.TypedRuleSet.SingleNodeGetter.New(this, result);
            return by;
        }

        /// <summary>
        /// Uses the nine-part column key shape, searched as a LinkNode.
        /// </summary>
        public SingleNodeGetterExpressionColumn SingleNodeGetterExpressionColumn(String configContributorToString0, String kindCode1, String wayVertexPath2, String configContributorToString3, String kindCode4, String configContributorToString5, String kindCode6, String configContributorToString7, String propertyCode8)
        {
            LinkNode result = Structure.SingleNodeGetterExpressionColumn.FindLinkNodeByPK(configContributorToString0, kindCode1, wayVertexPath2, configContributorToString3, kindCode4, configContributorToString5, kindCode6, configContributorToString7, propertyCode8);
            Norrizo.Ralvivia.TypedRuleSet.SingleNodeGetterExpressionColumn by = Norrizo.Ralvivia.TypedRuleSet.SingleNodeGetterExpressionColumn.New(this, result);
            return by;
        }

        /// <summary>
        /// The first seven values are the NodeSorting key and the eighth is an int rank. For
        /// example, SortingColumn("c","k","p","c2","k2","c3","s",2) uses the key of
        /// NodeSorting("c","k","p","c2","k2","c3","s") plus 2.
        /// </summary>
        public SortingColumn SortingColumn(String configContributorToString0, String kindCode1, String wayVertexPath2, String configContributorToString3, String kindCode4, String configContributorToString5, String nodeSortingName6, int sortingColumnRank7)
        {
            TreeNode result = Structure.SortingColumn.FindTreeNodeByPK(configContributorToString0, kindCode1, wayVertexPath2, configContributorToString3, kindCode4, configContributorToString5, nodeSortingName6, sortingColumnRank7);
            Norrizo.Ralvivia.TypedRuleSet.SortingColumn by = Norrizo.Ralvivia.TypedRuleSet.SortingColumn.New(this, result);
            return by;
        }

        /// <summary>
        /// Takes four parts: config, external service base name, procedure name and argument name.
        /// </summary>
        public SqlArgument SqlArgument(String configContributorToString0, String externalServiceBaseName1, String sqlProcedureName2, String sqlArgumentName3)
        {
            TreeNode result = Structure.SqlArgument.FindTreeNodeByPK(configContributorToString0, externalServiceBaseName1, sqlProcedureName2, sqlArgumentName3);
            Norrizo.Ralvivia.TypedRuleSet.SqlArgument by = Norrizo.Ralvivia.TypedRuleSet.SqlArgument.New(this, result);
            return by;
        }

        /// <summary>
        /// Takes eight parts: a service-info contributor string, then a config, service base and
        /// function name, then four parts shaped like the SqlArgument key.
        /// </summary>
        public SqlArgumentInfo SqlArgumentInfo(String sqlServiceInfoContributorToString0, String configContributorToString1, String externalServiceBaseName2, String sqlFunctionName3, String configContributorToString4, String externalServiceBaseName5, String sqlProcedureName6, String sqlArgumentName7)
        {
            LinkNode result = Structure.SqlArgumentInfo.FindLinkNodeByPK(sqlServiceInfoContributorToString0, configContributorToString1, externalServiceBaseName2, sqlFunctionName3, configContributorToString4, externalServiceBaseName5, sqlProcedureName6, sqlArgumentName7);
            Norrizo.Ralvivia.TypedRuleSet.SqlArgumentInfo by = Norrizo.Ralvivia.TypedRuleSet.SqlArgumentInfo.New(this, result);
            return by;
        }

        /// <summary>
        /// SqlCall and the three SqlCallProcedure accessors below all take the same event-and-order
        /// pair. The same two values therefore resolve through four separate Structure entries.
        /// </summary>
        public SqlCall SqlCall(String incomingEventContributorToString0, int sqlCallEvaluationOrder1)
        {
            TreeNode result = Structure.SqlCall.FindTreeNodeByPK(incomingEventContributorToString0, sqlCallEvaluationOrder1);
            Norrizo.Ralvivia.TypedRuleSet.SqlCall by = Norrizo.Ralvivia.TypedRuleSet.SqlCall.New(this, result);
            return by;
        }

        public SqlCallProcedure SqlCallProcedure(String incomingEventContributorToString0, int sqlCallProcedureEvaluationOrder1)
        {
            TreeNode result = Structure.SqlCallProcedure.FindTreeNodeByPK(incomingEventContributorToString0, sqlCallProcedureEvaluationOrder1);
            Norrizo.Ralvivia.TypedRuleSet.SqlCallProcedure by = Norrizo.Ralvivia.TypedRuleSet.SqlCallProcedure.New(this, result);
            return by;
        }

        public SqlCallProcedureNonQuery SqlCallProcedureNonQuery(String incomingEventContributorToString0, int sqlCallProcedureNonQueryEvaluationOrder1)
        {
            TreeNode result = Structure.SqlCallProcedureNonQuery.FindTreeNodeByPK(incomingEventContributorToString0, sqlCallProcedureNonQueryEvaluationOrder1);
            Norrizo.Ralvivia.TypedRuleSet.SqlCallProcedureNonQuery by = Norrizo.Ralvivia.TypedRuleSet.SqlCallProcedureNonQuery.New(this, result);
            return by;
        }

        /// <summary>
        /// Reads its own entry with the shared event-and-order key, and wraps the result through
        /// direct New like its siblings.
        /// </summary>
        public SqlCallProcedureReader SqlCallProcedureReader(String incomingEventContributorToString0, int sqlCallProcedureReaderEvaluationOrder1)
        {
            TreeNode result = Structure.SqlCallProcedureReader.FindTreeNodeByPK(incomingEventContributorToString0, sqlCallProcedureReaderEvaluationOrder1);
            Norrizo.Ralvivia.TypedRuleSet.SqlCallProcedureReader by = Norrizo.Ralvivia.TypedRuleSet.SqlCallProcedureReader.New(this, result);
            return by;
        }
    }
}
