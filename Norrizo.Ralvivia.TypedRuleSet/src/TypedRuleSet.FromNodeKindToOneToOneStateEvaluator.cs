/*
 * Turns a generic WritableNodeSet node into the matching typed rule-set object, with one accessor
 * per node type in this part of the partial TypedRuleSet class. Every accessor returns null for a
 * null node and throws an ArgumentException when the node's Is check against the matching
 * Structure entry fails. Otherwise it narrows the node to the concrete node class the target
 * expects: TreeNode, LinkNode, OnlyNode or HeapNode. Construction then goes one of two ways: some
 * accessors call a static New on the typed class, others ask the shared _InterfaceManager for a
 * Kind, vertex, typed edge or typed node action and cast the result down. In both paths this rule
 * set is handed over as the owner of the new object.
 */
using System;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public partial class TypedRuleSet : IDisposable
    {
        public Kind Kind(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            // Null in, null out, so callers can pass an optional node straight through without
            // checking it first; the Is test below is never reached for null.
            if (writableNode == null) return null;
            // The Structure check comes before the cast, so a node of another type is stopped here
            // with an ArgumentException naming the expected type instead of reaching the factory.
            if (!writableNode.Is(Structure.Kind))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'Kind' Node as expected.");
            // Unlike the other factory accessors, the result of _InterfaceManager.KindNew is
            // returned without a cast, so the factory's return type is already usable as Kind;
            // LinkKind, ModeKind and the other factory-built kinds call the same method and cast
            // down.
            return _InterfaceManager.KindNew(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
        }
        public LabelColumnTextStyle LabelColumnTextStyle(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.LabelColumnTextStyle))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'LabelColumnTextStyle' Node as expected.");
            // The type is written with its full namespace because, inside this class, the bare
            // name LabelColumnTextStyle binds to this accessor method rather than to the type, so
            // calling New on it would not compile. The same holds for every static New call in
            // this file.
            return Norrizo.Ralvivia.TypedRuleSet.LabelColumnTextStyle.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
        }
        public LazyLoading LazyLoading(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.LazyLoading))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'LazyLoading' Node as expected.");
            // The cast assumes a node that passed the Is check is a TreeNode; if it is not at
            // runtime, the explicit cast throws InvalidCastException before New is reached.
            return Norrizo.Ralvivia.TypedRuleSet.LazyLoading.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
        }
        public LinkBetweenAccessAndRole LinkBetweenAccessAndRole(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.LinkBetweenAccessAndRole))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'LinkBetweenAccessAndRole' Node as expected.");
            // Link-style targets take a LinkNode rather than a TreeNode, and the cast here has to
            // match the node class that this type's New accepts.
            return Norrizo.Ralvivia.TypedRuleSet.LinkBetweenAccessAndRole.New(this, (Norrizo.Ralvivia.WritableNodeSet.LinkNode)writableNode);
        }
        public LinkBetweenModeAndCore LinkBetweenModeAndCore(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.LinkBetweenModeAndCore))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'LinkBetweenModeAndCore' Node as expected.");
            // The base link and its _Link_Link, _MandatoryOnly_MandatoryOnly,
            // _OptionalOnly_OptionalOnly and _Tree_Tree variants each test their own Structure
            // entry and call their own New, so picking the accessor picks which check the node
            // must pass.
            return Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore.New(this, (Norrizo.Ralvivia.WritableNodeSet.LinkNode)writableNode);
        }
        public LinkBetweenModeAndCore_Link_Link LinkBetweenModeAndCore_Link_Link(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.LinkBetweenModeAndCore_Link_Link))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'LinkBetweenModeAndCore_Link_Link' Node as expected.");
            // Same LinkNode path as the base link; a null node returns null before
            // Structure.LinkBetweenModeAndCore_Link_Link is consulted.
            return Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore_Link_Link.New(this, (Norrizo.Ralvivia.WritableNodeSet.LinkNode)writableNode);
        }
        public LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly' Node as expected.");
            // Example: a node for which
            // Is(Structure.LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly) is false ends in an
            // ArgumentException here, whatever its result for the base link entry.
            return Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly.New(this, (Norrizo.Ralvivia.WritableNodeSet.LinkNode)writableNode);
        }
        public LinkBetweenModeAndCore_OptionalOnly_OptionalOnly LinkBetweenModeAndCore_OptionalOnly_OptionalOnly(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.LinkBetweenModeAndCore_OptionalOnly_OptionalOnly))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'LinkBetweenModeAndCore_OptionalOnly_OptionalOnly' Node as expected.");
            // Built from a LinkNode through this variant's own New, after the check against its
            // own Structure entry.
            return Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore_OptionalOnly_OptionalOnly.New(this, (Norrizo.Ralvivia.WritableNodeSet.LinkNode)writableNode);
        }
        public LinkBetweenModeAndCore_Tree_Tree LinkBetweenModeAndCore_Tree_Tree(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.LinkBetweenModeAndCore_Tree_Tree))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'LinkBetweenModeAndCore_Tree_Tree' Node as expected.");
            // The last of the mode-and-core link variants; like the others it never calls
            // _InterfaceManager.
            return Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore_Tree_Tree.New(this, (Norrizo.Ralvivia.WritableNodeSet.LinkNode)writableNode);
        }
        public LinkEdge LinkEdge(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.LinkEdge))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'LinkEdge' Node as expected.");
            // The only accessor here that goes through TypedEdgeNew. It narrows the node to
            // OnlyNode, and the cast to LinkEdge throws InvalidCastException if the factory yields
            // some other typed edge, while a null result passes through the cast as null.
            return (LinkEdge)_InterfaceManager.TypedEdgeNew(this, (Norrizo.Ralvivia.WritableNodeSet.OnlyNode)writableNode);
        }
        public LinkGuiVertex LinkGuiVertex(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.LinkGuiVertex))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'LinkGuiVertex' Node as expected.");
            // LinkGuiVertex is built by its own New from a TreeNode, whereas LinkVertex and the
            // MonoParent vertices below are produced by _InterfaceManager.VertexNew.
            return Norrizo.Ralvivia.TypedRuleSet.LinkGuiVertex.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
        }
        public LinkKind LinkKind(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.LinkKind))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'LinkKind' Node as expected.");
            // Shares KindNew with the Kind accessor; the returned object must actually be a
            // LinkKind, otherwise the cast throws InvalidCastException.
            return (LinkKind)_InterfaceManager.KindNew(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
        }
        public LinkNodeAction LinkNodeAction(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.LinkNodeAction))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'LinkNodeAction' Node as expected.");
            // The only accessor that uses TypedNodeActionNew; like LinkEdge it hands the factory
            // an OnlyNode, and the result is cast to LinkNodeAction.
            return (LinkNodeAction)_InterfaceManager.TypedNodeActionNew(this, (Norrizo.Ralvivia.WritableNodeSet.OnlyNode)writableNode);
        }
        public LinkVertex LinkVertex(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.LinkVertex))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'LinkVertex' Node as expected.");
            // Goes through VertexNew with a TreeNode and casts down to LinkVertex; a null factory
            // result comes back as null.
            return (LinkVertex)_InterfaceManager.VertexNew(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
        }
        public LinkView LinkView(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.LinkView))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'LinkView' Node as expected.");
            // LinkView takes a LinkNode, unlike the vertex accessors on either side of it, which
            // take a TreeNode.
            return Norrizo.Ralvivia.TypedRuleSet.LinkView.New(this, (Norrizo.Ralvivia.WritableNodeSet.LinkNode)writableNode);
        }
        public LinkWayVertex LinkWayVertex(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.LinkWayVertex))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'LinkWayVertex' Node as expected.");
            // LinkWayVertex is built by its own New from a TreeNode, whereas MonoParentWayVertex
            // goes through the vertex factory.
            return Norrizo.Ralvivia.TypedRuleSet.LinkWayVertex.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
        }
        public MandatoryOnlyKind MandatoryOnlyKind(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.MandatoryOnlyKind))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'MandatoryOnlyKind' Node as expected.");
            // Another KindNew caller; the cast requires the factory to return a MandatoryOnlyKind
            // for this node.
            return (MandatoryOnlyKind)_InterfaceManager.KindNew(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
        }
        public Message Message(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.Message))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'Message' Node as expected.");
            // Message nodes are treated as TreeNode and wrapped through Message.New with this rule
            // set as owner.
            return Norrizo.Ralvivia.TypedRuleSet.Message.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
        }
        public MigrationBehaviour MigrationBehaviour(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.MigrationBehaviour))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'MigrationBehaviour' Node as expected.");
            // Follows the plain New path with a TreeNode; only the Is check against
            // Structure.MigrationBehaviour guards the cast.
            return Norrizo.Ralvivia.TypedRuleSet.MigrationBehaviour.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
        }
        public ModeGenesis ModeGenesis(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.ModeGenesis))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'ModeGenesis' Node as expected.");
            // ModeGenesis and its three suffixed variants each take a LinkNode and go through
            // their own New, in the same way as the mode-and-core links above.
            return Norrizo.Ralvivia.TypedRuleSet.ModeGenesis.New(this, (Norrizo.Ralvivia.WritableNodeSet.LinkNode)writableNode);
        }
        public ModeGenesis_MandatoryOnly_MandatoryOnly ModeGenesis_MandatoryOnly_MandatoryOnly(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.ModeGenesis_MandatoryOnly_MandatoryOnly))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'ModeGenesis_MandatoryOnly_MandatoryOnly' Node as expected.");
            // Checked against its own Structure entry before the LinkNode cast, so a node of
            // another ModeGenesis variant is rejected here if its Is check fails.
            return Norrizo.Ralvivia.TypedRuleSet.ModeGenesis_MandatoryOnly_MandatoryOnly.New(this, (Norrizo.Ralvivia.WritableNodeSet.LinkNode)writableNode);
        }
        public ModeGenesis_OptionalOnly_OptionalOnly ModeGenesis_OptionalOnly_OptionalOnly(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.ModeGenesis_OptionalOnly_OptionalOnly))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'ModeGenesis_OptionalOnly_OptionalOnly' Node as expected.");
            // Same LinkNode path as the other ModeGenesis variants, differing only in the
            // Structure entry and the target type.
            return Norrizo.Ralvivia.TypedRuleSet.ModeGenesis_OptionalOnly_OptionalOnly.New(this, (Norrizo.Ralvivia.WritableNodeSet.LinkNode)writableNode);
        }
        public ModeGenesis_Tree_Tree ModeGenesis_Tree_Tree(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.ModeGenesis_Tree_Tree))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'ModeGenesis_Tree_Tree' Node as expected.");
            // Last ModeGenesis variant; the result is whatever ModeGenesis_Tree_Tree.New builds
            // for this rule set and node.
            return Norrizo.Ralvivia.TypedRuleSet.ModeGenesis_Tree_Tree.New(this, (Norrizo.Ralvivia.WritableNodeSet.LinkNode)writableNode);
        }
        public ModeKind ModeKind(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.ModeKind))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'ModeKind' Node as expected.");
            // ModeKind comes from the shared KindNew factory and is cast down, so the factory
            // decides the concrete object for the node.
            return (ModeKind)_InterfaceManager.KindNew(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
        }
        public ModeLinkKind ModeLinkKind(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.ModeLinkKind))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'ModeLinkKind' Node as expected.");
            // Despite the Kind suffix, ModeLinkKind is built by its own New, as are
            // ModeMandatoryOnlyKind, ModeOptionalOnlyKind and ModeTreeKind, while ModeKind,
            // ModeMonoParentKind and ModeOnlyKind go through KindNew.
            return Norrizo.Ralvivia.TypedRuleSet.ModeLinkKind.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
        }
        public ModeMandatoryOnlyKind ModeMandatoryOnlyKind(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.ModeMandatoryOnlyKind))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'ModeMandatoryOnlyKind' Node as expected.");
            // Uses the static New path with a TreeNode, not the kind factory.
            return Norrizo.Ralvivia.TypedRuleSet.ModeMandatoryOnlyKind.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
        }
        public ModeMonoParentKind ModeMonoParentKind(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.ModeMonoParentKind))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'ModeMonoParentKind' Node as expected.");
            // Factory path: KindNew builds the object and the cast to ModeMonoParentKind must
            // succeed for this node.
            return (ModeMonoParentKind)_InterfaceManager.KindNew(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
        }
        public ModeOnlyKind ModeOnlyKind(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.ModeOnlyKind))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'ModeOnlyKind' Node as expected.");
            // Factory path as well; a node that passes Structure.ModeOnlyKind is handed to KindNew
            // as a TreeNode.
            return (ModeOnlyKind)_InterfaceManager.KindNew(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
        }
        public ModeOptionalOnlyKind ModeOptionalOnlyKind(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.ModeOptionalOnlyKind))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'ModeOptionalOnlyKind' Node as expected.");
            // Static New path; the checks and the TreeNode cast match those of
            // ModeMandatoryOnlyKind.
            return Norrizo.Ralvivia.TypedRuleSet.ModeOptionalOnlyKind.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
        }
        public ModePrefix ModePrefix(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.ModePrefix))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'ModePrefix' Node as expected.");
            // The only accessor that narrows to HeapNode, so ModePrefix.New receives that node
            // class rather than a TreeNode or LinkNode.
            return Norrizo.Ralvivia.TypedRuleSet.ModePrefix.New(this, (Norrizo.Ralvivia.WritableNodeSet.HeapNode)writableNode);
        }
        public ModeTreeKind ModeTreeKind(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.ModeTreeKind))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'ModeTreeKind' Node as expected.");
            // Static New path with a TreeNode, the same as ModeLinkKind and the other New-built
            // mode kinds.
            return Norrizo.Ralvivia.TypedRuleSet.ModeTreeKind.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
        }
        public ModifyingColumn ModifyingColumn(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.ModifyingColumn))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'ModifyingColumn' Node as expected.");
            // Column-like targets built from tree nodes follow this plain pattern; contrast
            // NodeListGetterExpressionColumn, which takes a LinkNode.
            return Norrizo.Ralvivia.TypedRuleSet.ModifyingColumn.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
        }
        public MonoParentGuiVertex MonoParentGuiVertex(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.MonoParentGuiVertex))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'MonoParentGuiVertex' Node as expected.");
            // The GUI vertex variant goes through VertexNew here, unlike LinkGuiVertex, which uses
            // its own New.
            return (MonoParentGuiVertex)_InterfaceManager.VertexNew(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
        }
        public MonoParentKind MonoParentKind(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.MonoParentKind))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'MonoParentKind' Node as expected.");
            // KindNew again; the Structure check ensures only MonoParentKind nodes reach the
            // factory through this accessor.
            return (MonoParentKind)_InterfaceManager.KindNew(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
        }
        public MonoParentVertex MonoParentVertex(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.MonoParentVertex))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'MonoParentVertex' Node as expected.");
            // VertexNew produces the object and the cast narrows it to MonoParentVertex.
            return (MonoParentVertex)_InterfaceManager.VertexNew(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
        }
        public MonoParentWayVertex MonoParentWayVertex(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.MonoParentWayVertex))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'MonoParentWayVertex' Node as expected.");
            // Same factory as the other MonoParent vertices; the cast to MonoParentWayVertex
            // throws InvalidCastException if the factory returns a different vertex type.
            return (MonoParentWayVertex)_InterfaceManager.VertexNew(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
        }
        public NodeFiltering NodeFiltering(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.NodeFiltering))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'NodeFiltering' Node as expected.");
            // Filtering, getter and sorting targets below all take a TreeNode and use their own
            // New.
            return Norrizo.Ralvivia.TypedRuleSet.NodeFiltering.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
        }
        public NodeGetter NodeGetter(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.NodeGetter))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'NodeGetter' Node as expected.");
            // A single-node getter; only the Structure check and the TreeNode cast stand between
            // the input and NodeGetter.New.
            return Norrizo.Ralvivia.TypedRuleSet.NodeGetter.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
        }
        public NodeListGetter NodeListGetter(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.NodeListGetter))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'NodeListGetter' Node as expected.");
            // NodeListGetter is a TreeNode target, while the related
            // NodeListGetterExpressionColumn below is a LinkNode target.
            return Norrizo.Ralvivia.TypedRuleSet.NodeListGetter.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
        }
        public NodeListGetterExpressionColumn NodeListGetterExpressionColumn(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.NodeListGetterExpressionColumn))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'NodeListGetterExpressionColumn' Node as expected.");
            // Requires a LinkNode, so the Is check must pass and the node must be a LinkNode at
            // runtime for the cast to succeed.
            return Norrizo.Ralvivia.TypedRuleSet.NodeListGetterExpressionColumn.New(this, (Norrizo.Ralvivia.WritableNodeSet.LinkNode)writableNode);
        }
        public NodeSorting NodeSorting(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.NodeSorting))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'NodeSorting' Node as expected.");
            // Plain New path with a TreeNode, the same as NodeFiltering.
            return Norrizo.Ralvivia.TypedRuleSet.NodeSorting.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
        }
        public OneToOneAttributeEvaluator OneToOneAttributeEvaluator(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.OneToOneAttributeEvaluator))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'OneToOneAttributeEvaluator' Node as expected.");
            // Every OneToOne evaluator accessor from here to the end of the file takes a LinkNode
            // and builds the object through the type's own New.
            return Norrizo.Ralvivia.TypedRuleSet.OneToOneAttributeEvaluator.New(this, (Norrizo.Ralvivia.WritableNodeSet.LinkNode)writableNode);
        }
        public OneToOneEvaluator OneToOneEvaluator(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.OneToOneEvaluator))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'OneToOneEvaluator' Node as expected.");
            // Same shape as the attribute evaluator; only the Structure entry and target type
            // differ.
            return Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(this, (Norrizo.Ralvivia.WritableNodeSet.LinkNode)writableNode);
        }
        public OneToOneFieldEvaluator OneToOneFieldEvaluator(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.OneToOneFieldEvaluator))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'OneToOneFieldEvaluator' Node as expected.");
            // Null returns null; otherwise the node must satisfy Structure.OneToOneFieldEvaluator
            // before the LinkNode cast.
            return Norrizo.Ralvivia.TypedRuleSet.OneToOneFieldEvaluator.New(this, (Norrizo.Ralvivia.WritableNodeSet.LinkNode)writableNode);
        }
        public OneToOneStateEvaluator OneToOneStateEvaluator(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == null) return null;
            if (!writableNode.Is(Structure.OneToOneStateEvaluator))
                throw new ArgumentException("The provided WritableNodeSet Node is not a 'OneToOneStateEvaluator' Node as expected.");
            // Final accessor: a matching node is wrapped as a OneToOneStateEvaluator owned by this
            // rule set.
            return Norrizo.Ralvivia.TypedRuleSet.OneToOneStateEvaluator.New(this, (Norrizo.Ralvivia.WritableNodeSet.LinkNode)writableNode);
        }
    }
}
