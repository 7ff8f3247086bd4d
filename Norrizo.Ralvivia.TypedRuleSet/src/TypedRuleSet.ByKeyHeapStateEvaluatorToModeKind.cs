/*
 * Turns primary-key values into typed wrapper objects for records held in the rule set. Each
 * accessor passes its key parts, in declared order, to a lookup on a per-type member of Structure.
 * That lookup yields a LinkNode, TreeNode or OnlyNode, which is then wrapped either by the target
 * type's static New or by a factory on _InterfaceManager followed by a cast. None of these methods
 * keeps state of its own. They only read Structure and _InterfaceManager, and IncomingEvent reads
 * WritableNodeSet.
 */
using System;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet {
    public partial class TypedRuleSet: IDisposable {
        /// <summary>
        /// Resolves a link record from an eight-part key: an incoming-event string and an int
        /// evaluation order, then three configContributorToString/code pairs. All eight values
        /// reach FindLinkNodeByPK in declared order. Since seven of them are strings, swapping two
        /// arguments compiles and quietly addresses a different key.
        /// </summary>
        public HeapStateEvaluator HeapStateEvaluator(string incomingEventContributorToString0, int insertingUpdatingOutgoingNodeActionEvaluationOrder1, string configContributorToString2, string kindCode3, string configContributorToString4, string kindCode5, string configContributorToString6, string attributeCode7) {
	        LinkNode linkNodeFound = Structure.HeapStateEvaluator.FindLinkNodeByPK(incomingEventContributorToString0, insertingUpdatingOutgoingNodeActionEvaluationOrder1, configContributorToString2, kindCode3, configContributorToString4, kindCode5, configContributorToString6, attributeCode7);
	        // The found node goes straight to New with no null check here, so whatever the lookup
	        // yields for an absent key reaches the constructor unchanged.
	        HeapStateEvaluator heapStateEvaluator = Norrizo.Ralvivia.TypedRuleSet.HeapStateEvaluator.New(this, linkNodeFound);
 	        return heapStateEvaluator;
        }
        /// <summary>
        /// Keyed by config string, kind code and vertex path. Unlike HeapWayVertex, construction is
        /// delegated to the interface manager's VertexNew rather than a type-specific New.
        /// </summary>
        public HeapVertex HeapVertex(string configContributorToString0, string kindCode1, string heapVertexPath2) {
 	        TreeNode treeNodeFound = Structure.HeapVertex.FindTreeNodeByPK(configContributorToString0, kindCode1, heapVertexPath2);
 	        // The explicit cast throws InvalidCastException if VertexNew hands back an object that
 	        // is not a HeapVertex. A null result passes the cast and is returned as null.
 	        HeapVertex heapVertex = (HeapVertex)_InterfaceManager.VertexNew(this, treeNodeFound);
 	        return heapVertex;
        }
        /// <summary>
        /// The five-part key is a way-vertex triple (config, kind, path) followed by a second
        /// config/kind pair. LinkView takes the same five parts in the same order but searches
        /// Structure.LinkView, so identical values can name different records in the two tables.
        /// </summary>
        public HeapView HeapView(string configContributorToString0, string kindCode1, string wayVertexPath2, string configContributorToString3, string kindCode4) {
	        LinkNode linkNodeFound = Structure.HeapView.FindLinkNodeByPK(configContributorToString0, kindCode1, wayVertexPath2, configContributorToString3, kindCode4);
	        HeapView heapView = Norrizo.Ralvivia.TypedRuleSet.HeapView.New(this, linkNodeFound);
 	        return heapView;
        }
        /// <summary>
        /// Built through HeapWayVertex.New directly, so this path never goes through the interface
        /// manager's type selection used for HeapVertex and LinkVertex.
        /// </summary>
        public HeapWayVertex HeapWayVertex(string configContributorToString0, string kindCode1, string heapWayVertexPath2) {
 	        TreeNode treeNodeFound = Structure.HeapWayVertex.FindTreeNodeByPK(configContributorToString0, kindCode1, heapWayVertexPath2);
 	        HeapWayVertex heapWayVertex = Norrizo.Ralvivia.TypedRuleSet.HeapWayVertex.New(this, treeNodeFound);
 	        return heapWayVertex;
        }
        /// <summary>
        /// The first five key parts follow HeapView's layout, then come one more config string and
        /// an int creation order. For example, orders 1 and 2 with equal leading strings address
        /// two separate hiding columns.
        /// </summary>
        public HidingColumn HidingColumn(string configContributorToString0, string kindCode1, string wayVertexPath2, string configContributorToString3, string kindCode4, string configContributorToString5, int hidingColumnCreationOrder6) {
 	        TreeNode treeNodeFound = Structure.HidingColumn.FindTreeNodeByPK(configContributorToString0, kindCode1, wayVertexPath2, configContributorToString3, kindCode4, configContributorToString5, hidingColumnCreationOrder6);
 	        HidingColumn hidingColumn = Norrizo.Ralvivia.TypedRuleSet.HidingColumn.New(this, treeNodeFound);
 	        return hidingColumn;
        }
        /// <summary>
        /// The six-part key is two config/kind/path triples, the second beginning with
        /// previousConfigContributorToString3. LinkEdge shares this layout but is built through
        /// TypedEdgeNew and a cast, while this accessor calls HugeEdge.New.
        /// </summary>
        public HugeEdge HugeEdge(string configContributorToString0, string kindCode1, string vertexPath2, string previousConfigContributorToString3, string kindCode4, string vertexPath5) {
 	        OnlyNode onlyNodeFound = Structure.HugeEdge.FindOnlyNodeByPK(configContributorToString0, kindCode1, vertexPath2, previousConfigContributorToString3, kindCode4, vertexPath5);
 	        HugeEdge hugeEdge = Norrizo.Ralvivia.TypedRuleSet.HugeEdge.New(this, onlyNodeFound);
 	        return hugeEdge;
        }
        /// <summary>
        /// Single-part key: the icon code alone locates the tree node, so no config string takes
        /// part in the lookup.
        /// </summary>
        public Icon Icon(string iconCode0) {
	        TreeNode treeNodeFound = Structure.Icon.FindTreeNodeByPK(iconCode0);
 	        Icon icon = Norrizo.Ralvivia.TypedRuleSet.Icon.New(this, treeNodeFound);
 	        return icon;
        }
        /// <summary>
        /// Four-part key: a config/kind pair, a further config string, then the field's own code.
        /// ImageField and IntField use the same shape against their own Structure members.
        /// </summary>
        public IconField IconField(string configContributorToString0, string kindCode1, string configContributorToString2, string iconFieldCode3) {
	        TreeNode treeNodeFound = Structure.IconField.FindTreeNodeByPK(configContributorToString0, kindCode1, configContributorToString2, iconFieldCode3);
	        IconField iconField = Norrizo.Ralvivia.TypedRuleSet.IconField.New(this, treeNodeFound);
 	        return iconField;
        }
        /// <summary>
        /// Single-code key, like IconFilter, ImageFieldEditor and IntFieldEditor. Each of these
        /// searches its own Structure member, so equal code strings can name different records
        /// across them.
        /// </summary>
        public IconFieldEditor IconFieldEditor(string iconFieldEditorCode0) {
 	        TreeNode treeNodeFound = Structure.IconFieldEditor.FindTreeNodeByPK(iconFieldEditorCode0);
 	        IconFieldEditor iconFieldEditor = Norrizo.Ralvivia.TypedRuleSet.IconFieldEditor.New(this, treeNodeFound);
 	        return iconFieldEditor;
        }
        public IconFilter IconFilter(string iconFilterCode0) {
 	        TreeNode treeNodeFound = Structure.IconFilter.FindTreeNodeByPK(iconFilterCode0);
 	        IconFilter iconFilter = Norrizo.Ralvivia.TypedRuleSet.IconFilter.New(this, treeNodeFound);
 	        return iconFilter;
        }
        /// <summary>
        /// Link record keyed by two strings named after the single keys of Icon and IconFilter,
        /// passed in that order: icon first, filter second.
        /// </summary>
        public IconFiltering IconFiltering(string iconCode0, string iconFilterCode1) {
	        LinkNode linkNodeFound = Structure.IconFiltering.FindLinkNodeByPK(iconCode0, iconFilterCode1);
	        IconFiltering iconFiltering = Norrizo.Ralvivia.TypedRuleSet.IconFiltering.New(this, linkNodeFound);
 	        return iconFiltering;
        }
        /// <summary>
        /// Keyed by a name rather than a code, and resolved to a tree node wrapped by IconSize.New.
        /// </summary>
        public IconSize IconSize(string iconSizeName0) {
	        TreeNode treeNodeFound = Structure.IconSize.FindTreeNodeByPK(iconSizeName0);
	        IconSize iconSize = Norrizo.Ralvivia.TypedRuleSet.IconSize.New(this, treeNodeFound);
 	        return iconSize;
        }
        /// <summary>
        /// Same four-part key shape as IconField, but the lookup runs against Structure.ImageField.
        /// </summary>
        public ImageField ImageField(string configContributorToString0, string kindCode1, string configContributorToString2, string imageFieldCode3) {
	        TreeNode treeNodeFound = Structure.ImageField.FindTreeNodeByPK(configContributorToString0, kindCode1, configContributorToString2, imageFieldCode3);
	        ImageField imageField = Norrizo.Ralvivia.TypedRuleSet.ImageField.New(this, treeNodeFound);
 	        return imageField;
        }
        public ImageFieldEditor ImageFieldEditor(string imageFieldEditorCode0) {
 	        TreeNode treeNodeFound = Structure.ImageFieldEditor.FindTreeNodeByPK(imageFieldEditorCode0);
 	        ImageFieldEditor imageFieldEditor = Norrizo.Ralvivia.TypedRuleSet.ImageFieldEditor.New(this, treeNodeFound);
 	        return imageFieldEditor;
        }
        /// <summary>
        /// Single-name key, as with IconSize and MigrationBehaviour.
        /// </summary>
        public ImageLayout ImageLayout(string imageLayoutName0) {
	        TreeNode treeNodeFound = Structure.ImageLayout.FindTreeNodeByPK(imageLayoutName0);
	        ImageLayout imageLayout = Norrizo.Ralvivia.TypedRuleSet.ImageLayout.New(this, treeNodeFound);
 	        return imageLayout;
        }
        /// <summary>
        /// The one accessor with no Structure key lookup. WritableNodeSet.ConvertToNode turns the
        /// string into a node directly, and the same kind of string is the first key part of
        /// InfoMessage, Message and the inserting-action accessors.
        /// </summary>
        public IncomingEvent IncomingEvent(string incomingEventContributorToString) {
	        // The cast throws InvalidCastException when the converted node is not a HeapNode,
	        // before IncomingEvent.New is reached.
	        HeapNode node = (HeapNode)WritableNodeSet.ConvertToNode(incomingEventContributorToString);
 	        IncomingEvent incomingEvent = Norrizo.Ralvivia.TypedRuleSet.IncomingEvent.New(this, node);
 	        return incomingEvent;
        }
        /// <summary>
        /// Keyed by an incoming-event string plus an int evaluation order. Several messages can
        /// hang off one event, told apart only by that int.
        /// </summary>
        public InfoMessage InfoMessage(string incomingEventContributorToString0, int infoMessageEvaluationOrder1) {
 	        TreeNode treeNodeFound = Structure.InfoMessage.FindTreeNodeByPK(incomingEventContributorToString0, infoMessageEvaluationOrder1);
 	        InfoMessage infoMessage = Norrizo.Ralvivia.TypedRuleSet.InfoMessage.New(this, treeNodeFound);
 	        return infoMessage;
        }
        /// <summary>
        /// Two-part key: config string and the layer's own code. ModeGenesis uses this same pair as
        /// its last two key parts.
        /// </summary>
        public InheritanceLayer InheritanceLayer(string configContributorToString0, string inheritanceLayerCode1) {
 	        TreeNode treeNodeFound = Structure.InheritanceLayer.FindTreeNodeByPK(configContributorToString0, inheritanceLayerCode1);
 	        InheritanceLayer inheritanceLayer = Norrizo.Ralvivia.TypedRuleSet.InheritanceLayer.New(this, treeNodeFound);
 	        return inheritanceLayer;
        }
        /// <summary>
        /// Keyed by incoming-event string and int evaluation order, resolved to an OnlyNode. The
        /// sibling accessors up to InsertingTreeNodeAction take the same two parts but each queries
        /// its own Structure member.
        /// </summary>
        public InsertingHeapNodeAction InsertingHeapNodeAction(string incomingEventContributorToString0, int insertingUpdatingOutgoingNodeActionEvaluationOrder1) {
	        OnlyNode onlyNodeFound = Structure.InsertingHeapNodeAction.FindOnlyNodeByPK(incomingEventContributorToString0, insertingUpdatingOutgoingNodeActionEvaluationOrder1);
	        InsertingHeapNodeAction insertingHeapNodeAction = Norrizo.Ralvivia.TypedRuleSet.InsertingHeapNodeAction.New(this, onlyNodeFound);
 	        return insertingHeapNodeAction;
        }
        /// <summary>
        /// Config/kind pair resolved to an OnlyNode, so this event record is addressed by kind
        /// rather than by an incoming-event string.
        /// </summary>
        public InsertingIncomingEvent InsertingIncomingEvent(string configContributorToString0, string kindCode1) {
	        OnlyNode onlyNodeFound = Structure.InsertingIncomingEvent.FindOnlyNodeByPK(configContributorToString0, kindCode1);
	        InsertingIncomingEvent insertingIncomingEvent = Norrizo.Ralvivia.TypedRuleSet.InsertingIncomingEvent.New(this, onlyNodeFound);
 	        return insertingIncomingEvent;
        }
        public InsertingLinkNodeAction InsertingLinkNodeAction(string incomingEventContributorToString0, int insertingUpdatingOutgoingNodeActionEvaluationOrder1) {
	        OnlyNode onlyNodeFound = Structure.InsertingLinkNodeAction.FindOnlyNodeByPK(incomingEventContributorToString0, insertingUpdatingOutgoingNodeActionEvaluationOrder1);
	        InsertingLinkNodeAction insertingLinkNodeAction = Norrizo.Ralvivia.TypedRuleSet.InsertingLinkNodeAction.New(this, onlyNodeFound);
 	        return insertingLinkNodeAction;
        }
        /// <summary>
        /// Unlike its sibling inserting actions, this goes through TypedNodeActionNew, which
        /// chooses the concrete object. The cast then requires it to be an InsertingNodeAction or
        /// null, and throws otherwise.
        /// </summary>
        public InsertingNodeAction InsertingNodeAction(string incomingEventContributorToString0, int insertingUpdatingOutgoingNodeActionEvaluationOrder1) {
	        OnlyNode onlyNodeFound = Structure.InsertingNodeAction.FindOnlyNodeByPK(incomingEventContributorToString0, insertingUpdatingOutgoingNodeActionEvaluationOrder1);
 	        InsertingNodeAction insertingNodeAction = (InsertingNodeAction)_InterfaceManager.TypedNodeActionNew(this, onlyNodeFound);
 	        return insertingNodeAction;
        }
        public InsertingOnlyNodeAction InsertingOnlyNodeAction(string incomingEventContributorToString0, int insertingUpdatingOutgoingNodeActionEvaluationOrder1) {
	        OnlyNode onlyNodeFound = Structure.InsertingOnlyNodeAction.FindOnlyNodeByPK(incomingEventContributorToString0, insertingUpdatingOutgoingNodeActionEvaluationOrder1);
	        InsertingOnlyNodeAction insertingOnlyNodeAction = Norrizo.Ralvivia.TypedRuleSet.InsertingOnlyNodeAction.New(this, onlyNodeFound);
 	        return insertingOnlyNodeAction;
        }
        /// <summary>
        /// Resolves a TreeNode rather than the OnlyNode the neighbouring inserting actions use. Its
        /// int parameter is named insertingOutgoingNodeActionEvaluationOrder1, not the shared
        /// insertingUpdatingOutgoingNodeActionEvaluationOrder1.
        /// </summary>
        public InsertingOutgoingNodeAction InsertingOutgoingNodeAction(string incomingEventContributorToString0, int insertingOutgoingNodeActionEvaluationOrder1) {
	        TreeNode treeNodeFound = Structure.InsertingOutgoingNodeAction.FindTreeNodeByPK(incomingEventContributorToString0, insertingOutgoingNodeActionEvaluationOrder1);
	        InsertingOutgoingNodeAction insertingOutgoingNodeAction = Norrizo.Ralvivia.TypedRuleSet.InsertingOutgoingNodeAction.New(this, treeNodeFound);
 	        return insertingOutgoingNodeAction;
        }
        public InsertingTreeNodeAction InsertingTreeNodeAction(string incomingEventContributorToString0, int insertingUpdatingOutgoingNodeActionEvaluationOrder1) {
	        OnlyNode onlyNodeFound = Structure.InsertingTreeNodeAction.FindOnlyNodeByPK(incomingEventContributorToString0, insertingUpdatingOutgoingNodeActionEvaluationOrder1);
	        InsertingTreeNodeAction insertingTreeNodeAction = Norrizo.Ralvivia.TypedRuleSet.InsertingTreeNodeAction.New(this, onlyNodeFound);
 	        return insertingTreeNodeAction;
        }
        /// <summary>
        /// Also a TreeNode lookup. Its two key parts carry the same names as the OnlyNode-based
        /// action accessors, but the search is confined to
        /// Structure.InsertingUpdatingOutgoingNodeAction.
        /// </summary>
        public InsertingUpdatingOutgoingNodeAction InsertingUpdatingOutgoingNodeAction(string incomingEventContributorToString0, int insertingUpdatingOutgoingNodeActionEvaluationOrder1) {
	        TreeNode treeNodeFound = Structure.InsertingUpdatingOutgoingNodeAction.FindTreeNodeByPK(incomingEventContributorToString0, insertingUpdatingOutgoingNodeActionEvaluationOrder1);
	        InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction = Norrizo.Ralvivia.TypedRuleSet.InsertingUpdatingOutgoingNodeAction.New(this, treeNodeFound);
 	        return insertingUpdatingOutgoingNodeAction;
        }
        /// <summary>
        /// Same four-part shape as IconField and ImageField, against Structure.IntField.
        /// </summary>
        public IntField IntField(string configContributorToString0, string kindCode1, string configContributorToString2, string intFieldCode3) {
	        TreeNode treeNodeFound = Structure.IntField.FindTreeNodeByPK(configContributorToString0, kindCode1, configContributorToString2, intFieldCode3);
	        IntField intField = Norrizo.Ralvivia.TypedRuleSet.IntField.New(this, treeNodeFound);
 	        return intField;
        }
        public IntFieldEditor IntFieldEditor(string intFieldEditorCode0) {
 	        TreeNode treeNodeFound = Structure.IntFieldEditor.FindTreeNodeByPK(intFieldEditorCode0);
 	        IntFieldEditor intFieldEditor = Norrizo.Ralvivia.TypedRuleSet.IntFieldEditor.New(this, treeNodeFound);
 	        return intFieldEditor;
        }
        /// <summary>
        /// The tree node goes to the general KindNew factory, and the cast narrows its result. A
        /// node that yields another Kind subtype makes the cast throw InvalidCastException.
        /// </summary>
        public IntTreeKind IntTreeKind(string configContributorToString0, string intTreeKindCode1) {
 	        TreeNode treeNodeFound = Structure.IntTreeKind.FindTreeNodeByPK(configContributorToString0, intTreeKindCode1);
 	        IntTreeKind intTreeKind = (IntTreeKind)_InterfaceManager.KindNew(this, treeNodeFound);
 	        return intTreeKind;
        }
        /// <summary>
        /// Keyed by an ipFilteringCode and an int rank. IpAddress, IpRange and IpSubnet share this
        /// shape, so each rank is unique only within its own table under one filtering code.
        /// </summary>
        public Ip Ip(string ipFilteringCode0, int ipRank1) {
	        TreeNode treeNodeFound = Structure.Ip.FindTreeNodeByPK(ipFilteringCode0, ipRank1);
	        Ip ip = Norrizo.Ralvivia.TypedRuleSet.Ip.New(this, treeNodeFound);
 	        return ip;
        }
        public IpAddress IpAddress(string ipFilteringCode0, int ipAddressRank1) {
	        TreeNode treeNodeFound = Structure.IpAddress.FindTreeNodeByPK(ipFilteringCode0, ipAddressRank1);
	        IpAddress ipAddress = Norrizo.Ralvivia.TypedRuleSet.IpAddress.New(this, treeNodeFound);
 	        return ipAddress;
        }
        /// <summary>
        /// Single-code key whose value is the first key part of Ip, IpAddress, IpRange and
        /// IpSubnet.
        /// </summary>
        public IpFiltering IpFiltering(string ipFilteringCode0) {
	        TreeNode treeNodeFound = Structure.IpFiltering.FindTreeNodeByPK(ipFilteringCode0);
	        IpFiltering ipFiltering = Norrizo.Ralvivia.TypedRuleSet.IpFiltering.New(this, treeNodeFound);
 	        return ipFiltering;
        }
        public IpRange IpRange(string ipFilteringCode0, int ipRangeRank1) {
	        TreeNode treeNodeFound = Structure.IpRange.FindTreeNodeByPK(ipFilteringCode0, ipRangeRank1);
	        IpRange ipRange = Norrizo.Ralvivia.TypedRuleSet.IpRange.New(this, treeNodeFound);
 	        return ipRange;
        }
        public IpSubnet IpSubnet(string ipFilteringCode0, int ipSubnetRank1) {
	        TreeNode treeNodeFound = Structure.IpSubnet.FindTreeNodeByPK(ipFilteringCode0, ipSubnetRank1);
	        IpSubnet ipSubnet = Norrizo.Ralvivia.TypedRuleSet.IpSubnet.New(this, treeNodeFound);
 	        return ipSubnet;
        }
        /// <summary>
        /// Three-part key: config string, base link kind code, key kind code. KeyKindConstraint,
        /// KeyKindEvaluator and KeyParentNodeColumn end with these same three parts.
        /// </summary>
        public KeyKind KeyKind(string configContributorToString0, string baseLinkKindCode1, string keyKindCode2) {
 	        TreeNode treeNodeFound = Structure.KeyKind.FindTreeNodeByPK(configContributorToString0, baseLinkKindCode1, keyKindCode2);
 	        KeyKind keyKind = Norrizo.Ralvivia.TypedRuleSet.KeyKind.New(this, treeNodeFound);
 	        return keyKind;
        }
        /// <summary>
        /// A config/mode-link-kind pair followed by the three KeyKind key parts, so the record
        /// links a mode link kind to one key kind.
        /// </summary>
        public KeyKindConstraint KeyKindConstraint(string configContributorToString0, string modeLinkKindCode1, string configContributorToString2, string baseLinkKindCode3, string keyKindCode4) {
	        LinkNode linkNodeFound = Structure.KeyKindConstraint.FindLinkNodeByPK(configContributorToString0, modeLinkKindCode1, configContributorToString2, baseLinkKindCode3, keyKindCode4);
	        KeyKindConstraint keyKindConstraint = Norrizo.Ralvivia.TypedRuleSet.KeyKindConstraint.New(this, linkNodeFound);
 	        return keyKindConstraint;
        }
        /// <summary>
        /// Incoming-event string and int evaluation order, the same leading parts as the inserting
        /// actions, followed by the three KeyKind key parts.
        /// </summary>
        public KeyKindEvaluator KeyKindEvaluator(string incomingEventContributorToString0, int insertingUpdatingOutgoingNodeActionEvaluationOrder1, string configContributorToString2, string baseLinkKindCode3, string keyKindCode4) {
	        LinkNode linkNodeFound = Structure.KeyKindEvaluator.FindLinkNodeByPK(incomingEventContributorToString0, insertingUpdatingOutgoingNodeActionEvaluationOrder1, configContributorToString2, baseLinkKindCode3, keyKindCode4);
	        KeyKindEvaluator keyKindEvaluator = Norrizo.Ralvivia.TypedRuleSet.KeyKindEvaluator.New(this, linkNodeFound);
 	        return keyKindEvaluator;
        }
        /// <summary>
        /// Eight parts: HeapView's five-part layout followed by the three KeyKind parts. Because
        /// all eight are strings, argument order alone decides which record is addressed.
        /// </summary>
        public KeyParentNodeColumn KeyParentNodeColumn(string configContributorToString0, string kindCode1, string wayVertexPath2, string configContributorToString3, string kindCode4, string configContributorToString5, string baseLinkKindCode6, string keyKindCode7) {
	        LinkNode linkNodeFound = Structure.KeyParentNodeColumn.FindLinkNodeByPK(configContributorToString0, kindCode1, wayVertexPath2, configContributorToString3, kindCode4, configContributorToString5, baseLinkKindCode6, keyKindCode7);
	        KeyParentNodeColumn keyParentNodeColumn = Norrizo.Ralvivia.TypedRuleSet.KeyParentNodeColumn.New(this, linkNodeFound);
 	        return keyParentNodeColumn;
        }
        /// <summary>
        /// Config string plus a tree kind code, resolved to an OnlyNode.
        /// </summary>
        public KeyUpdatingIncomingEvent KeyUpdatingIncomingEvent(string configContributorToString0, string treeKindCode1) {
	        OnlyNode onlyNodeFound = Structure.KeyUpdatingIncomingEvent.FindOnlyNodeByPK(configContributorToString0, treeKindCode1);
	        KeyUpdatingIncomingEvent keyUpdatingIncomingEvent = Norrizo.Ralvivia.TypedRuleSet.KeyUpdatingIncomingEvent.New(this, onlyNodeFound);
 	        return keyUpdatingIncomingEvent;
        }
        /// <summary>
        /// No cast here: KindNew's result is assigned directly, which compiles only because its
        /// return type is assignable to Kind. IntTreeKind, LinkKind, MandatoryOnlyKind and ModeKind
        /// narrow the same factory result with a cast.
        /// </summary>
        public Kind Kind(string configContributorToString0, string kindCode1) {
	        TreeNode treeNodeFound = Structure.Kind.FindTreeNodeByPK(configContributorToString0, kindCode1);
 	        Kind kind = _InterfaceManager.KindNew(this, treeNodeFound);
 	        return kind;
        }
        /// <summary>
        /// Keyed by a column string and an int evaluation order, resolved to a TreeNode.
        /// </summary>
        public LabelColumnTextStyle LabelColumnTextStyle(string columnContributorToString0, int labelColumnTextStyleEvaluationOrder1) {
 	        TreeNode treeNodeFound = Structure.LabelColumnTextStyle.FindTreeNodeByPK(columnContributorToString0, labelColumnTextStyleEvaluationOrder1);
 	        LabelColumnTextStyle labelColumnTextStyle = Norrizo.Ralvivia.TypedRuleSet.LabelColumnTextStyle.New(this, treeNodeFound);
 	        return labelColumnTextStyle;
        }
        /// <summary>
        /// Single key given as a mode string.
        /// </summary>
        public LazyLoading LazyLoading(string lazyLoadingMode0) {
 	        TreeNode treeNodeFound = Structure.LazyLoading.FindTreeNodeByPK(lazyLoadingMode0);
 	        LazyLoading lazyLoading = Norrizo.Ralvivia.TypedRuleSet.LazyLoading.New(this, treeNodeFound);
 	        return lazyLoading;
        }
        /// <summary>
        /// Two-part link key: an access login string then a role string, in that order.
        /// </summary>
        public LinkBetweenAccessAndRole LinkBetweenAccessAndRole(string accessLogin0, string roleContributorToString1) {
	        LinkNode linkNodeFound = Structure.LinkBetweenAccessAndRole.FindLinkNodeByPK(accessLogin0, roleContributorToString1);
	        LinkBetweenAccessAndRole linkBetweenAccessAndRole = Norrizo.Ralvivia.TypedRuleSet.LinkBetweenAccessAndRole.New(this, linkNodeFound);
 	        return linkBetweenAccessAndRole;
        }
        /// <summary>
        /// Four-part key of config/mode-kind then config/kind. The four _Link_Link,
        /// _MandatoryOnly_MandatoryOnly, _OptionalOnly_OptionalOnly and _Tree_Tree accessors take
        /// the same parameters, but each searches its own Structure member.
        /// </summary>
        public LinkBetweenModeAndCore LinkBetweenModeAndCore(string configContributorToString0, string modeKindCode1, string configContributorToString2, string kindCode3) {
	        LinkNode linkNodeFound = Structure.LinkBetweenModeAndCore.FindLinkNodeByPK(configContributorToString0, modeKindCode1, configContributorToString2, kindCode3);
	        LinkBetweenModeAndCore linkBetweenModeAndCore = Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore.New(this, linkNodeFound);
 	        return linkBetweenModeAndCore;
        }
        public LinkBetweenModeAndCore_Link_Link LinkBetweenModeAndCore_Link_Link(string configContributorToString0, string modeKindCode1, string configContributorToString2, string kindCode3) {
	        LinkNode linkNodeFound = Structure.LinkBetweenModeAndCore_Link_Link.FindLinkNodeByPK(configContributorToString0, modeKindCode1, configContributorToString2, kindCode3);
	        LinkBetweenModeAndCore_Link_Link linkBetweenModeAndCore_Link_Link = Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore_Link_Link.New(this, linkNodeFound);
 	        return linkBetweenModeAndCore_Link_Link;
        }
        public LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly(string configContributorToString0, string modeKindCode1, string configContributorToString2, string kindCode3) {
	        LinkNode linkNodeFound = Structure.LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly.FindLinkNodeByPK(configContributorToString0, modeKindCode1, configContributorToString2, kindCode3);
	        LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly linkBetweenModeAndCore_MandatoryOnly_MandatoryOnly = Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly.New(this, linkNodeFound);
 	        return linkBetweenModeAndCore_MandatoryOnly_MandatoryOnly;
        }
        public LinkBetweenModeAndCore_OptionalOnly_OptionalOnly LinkBetweenModeAndCore_OptionalOnly_OptionalOnly(string configContributorToString0, string modeKindCode1, string configContributorToString2, string kindCode3) {
	        LinkNode linkNodeFound = Structure.LinkBetweenModeAndCore_OptionalOnly_OptionalOnly.FindLinkNodeByPK(configContributorToString0, modeKindCode1, configContributorToString2, kindCode3);
	        LinkBetweenModeAndCore_OptionalOnly_OptionalOnly linkBetweenModeAndCore_OptionalOnly_OptionalOnly = Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore_OptionalOnly_OptionalOnly.New(this, linkNodeFound);
 	        return linkBetweenModeAndCore_OptionalOnly_OptionalOnly;
        }
        public LinkBetweenModeAndCore_Tree_Tree LinkBetweenModeAndCore_Tree_Tree(string configContributorToString0, string modeKindCode1, string configContributorToString2, string kindCode3) {
	        LinkNode linkNodeFound = Structure.LinkBetweenModeAndCore_Tree_Tree.FindLinkNodeByPK(configContributorToString0, modeKindCode1, configContributorToString2, kindCode3);
	        LinkBetweenModeAndCore_Tree_Tree linkBetweenModeAndCore_Tree_Tree = Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore_Tree_Tree.New(this, linkNodeFound);
 	        return linkBetweenModeAndCore_Tree_Tree;
        }
        /// <summary>
        /// Same six-part key as HugeEdge. Construction goes through TypedEdgeNew, and the cast
        /// throws if that factory returns something other than a LinkEdge.
        /// </summary>
        public LinkEdge LinkEdge(string configContributorToString0, string kindCode1, string vertexPath2, string previousConfigContributorToString3, string kindCode4, string vertexPath5) {
 	        OnlyNode onlyNodeFound = Structure.LinkEdge.FindOnlyNodeByPK(configContributorToString0, kindCode1, vertexPath2, previousConfigContributorToString3, kindCode4, vertexPath5);
 	        LinkEdge linkEdge = (LinkEdge)_InterfaceManager.TypedEdgeNew(this, onlyNodeFound);
 	        return linkEdge;
        }
        /// <summary>
        /// Keyed by config, kind and path, and built through LinkGuiVertex.New rather than
        /// VertexNew.
        /// </summary>
        public LinkGuiVertex LinkGuiVertex(string configContributorToString0, string kindCode1, string linkGuiVertexPath2) {
 	        TreeNode treeNodeFound = Structure.LinkGuiVertex.FindTreeNodeByPK(configContributorToString0, kindCode1, linkGuiVertexPath2);
 	        LinkGuiVertex linkGuiVertex = Norrizo.Ralvivia.TypedRuleSet.LinkGuiVertex.New(this, treeNodeFound);
 	        return linkGuiVertex;
        }
        /// <summary>
        /// Narrows KindNew's result with a cast, as IntTreeKind does. The key is config plus link
        /// kind code.
        /// </summary>
        public LinkKind LinkKind(string configContributorToString0, string linkKindCode1) {
 	        TreeNode treeNodeFound = Structure.LinkKind.FindTreeNodeByPK(configContributorToString0, linkKindCode1);
 	        LinkKind linkKind = (LinkKind)_InterfaceManager.KindNew(this, treeNodeFound);
 	        return linkKind;
        }
        /// <summary>
        /// Same two-part key as the inserting actions. TypedNodeActionNew chooses the object, and
        /// the cast demands a LinkNodeAction.
        /// </summary>
        public LinkNodeAction LinkNodeAction(string incomingEventContributorToString0, int insertingUpdatingOutgoingNodeActionEvaluationOrder1) {
	        OnlyNode onlyNodeFound = Structure.LinkNodeAction.FindOnlyNodeByPK(incomingEventContributorToString0, insertingUpdatingOutgoingNodeActionEvaluationOrder1);
 	        LinkNodeAction linkNodeAction = (LinkNodeAction)_InterfaceManager.TypedNodeActionNew(this, onlyNodeFound);
 	        return linkNodeAction;
        }
        /// <summary>
        /// Built through VertexNew with a cast, as HeapVertex is. A vertex of another type under
        /// this key throws InvalidCastException.
        /// </summary>
        public LinkVertex LinkVertex(string configContributorToString0, string kindCode1, string linkVertexPath2) {
 	        TreeNode treeNodeFound = Structure.LinkVertex.FindTreeNodeByPK(configContributorToString0, kindCode1, linkVertexPath2);
 	        LinkVertex linkVertex = (LinkVertex)_InterfaceManager.VertexNew(this, treeNodeFound);
 	        return linkVertex;
        }
        /// <summary>
        /// Same five-part layout as HeapView, searched in Structure.LinkView.
        /// </summary>
        public LinkView LinkView(string configContributorToString0, string kindCode1, string wayVertexPath2, string configContributorToString3, string kindCode4) {
	        LinkNode linkNodeFound = Structure.LinkView.FindLinkNodeByPK(configContributorToString0, kindCode1, wayVertexPath2, configContributorToString3, kindCode4);
	        LinkView linkView = Norrizo.Ralvivia.TypedRuleSet.LinkView.New(this, linkNodeFound);
 	        return linkView;
        }
        /// <summary>
        /// Keyed by config, kind and path, built directly by LinkWayVertex.New.
        /// </summary>
        public LinkWayVertex LinkWayVertex(string configContributorToString0, string kindCode1, string linkWayVertexPath2) {
 	        TreeNode treeNodeFound = Structure.LinkWayVertex.FindTreeNodeByPK(configContributorToString0, kindCode1, linkWayVertexPath2);
 	        LinkWayVertex linkWayVertex = Norrizo.Ralvivia.TypedRuleSet.LinkWayVertex.New(this, treeNodeFound);
 	        return linkWayVertex;
        }
        /// <summary>
        /// KindNew plus a cast, so the node found must produce a MandatoryOnlyKind or null.
        /// </summary>
        public MandatoryOnlyKind MandatoryOnlyKind(string configContributorToString0, string mandatoryOnlyKindCode1) {
 	        TreeNode treeNodeFound = Structure.MandatoryOnlyKind.FindTreeNodeByPK(configContributorToString0, mandatoryOnlyKindCode1);
 	        MandatoryOnlyKind mandatoryOnlyKind = (MandatoryOnlyKind)_InterfaceManager.KindNew(this, treeNodeFound);
 	        return mandatoryOnlyKind;
        }
        /// <summary>
        /// Incoming-event string with an int evaluation order, the same shape as InfoMessage but a
        /// separate table.
        /// </summary>
        public Message Message(string incomingEventContributorToString0, int messageEvaluationOrder1) {
 	        TreeNode treeNodeFound = Structure.Message.FindTreeNodeByPK(incomingEventContributorToString0, messageEvaluationOrder1);
 	        Message message = Norrizo.Ralvivia.TypedRuleSet.Message.New(this, treeNodeFound);
 	        return message;
        }
        public MigrationBehaviour MigrationBehaviour(string migrationBehaviourName0) {
	        TreeNode treeNodeFound = Structure.MigrationBehaviour.FindTreeNodeByPK(migrationBehaviourName0);
	        MigrationBehaviour migrationBehaviour = Norrizo.Ralvivia.TypedRuleSet.MigrationBehaviour.New(this, treeNodeFound);
 	        return migrationBehaviour;
        }
        /// <summary>
        /// Six-part key: config/mode-mono-parent-kind pair, config/base-mono-parent-kind pair, then
        /// config/inheritance-layer pair. The three suffixed ModeGenesis accessors take the
        /// identical parameter list and differ only in which Structure member they search.
        /// </summary>
        public ModeGenesis ModeGenesis(string configContributorToString0, string modeMonoParentKindCode1, string configContributorToString2, string baseMonoParentKindCode3, string configContributorToString4, string inheritanceLayerCode5) {
	        LinkNode linkNodeFound = Structure.ModeGenesis.FindLinkNodeByPK(configContributorToString0, modeMonoParentKindCode1, configContributorToString2, baseMonoParentKindCode3, configContributorToString4, inheritanceLayerCode5);
	        ModeGenesis modeGenesis = Norrizo.Ralvivia.TypedRuleSet.ModeGenesis.New(this, linkNodeFound);
 	        return modeGenesis;
        }
        public ModeGenesis_MandatoryOnly_MandatoryOnly ModeGenesis_MandatoryOnly_MandatoryOnly(string configContributorToString0, string modeMonoParentKindCode1, string configContributorToString2, string baseMonoParentKindCode3, string configContributorToString4, string inheritanceLayerCode5) {
	        LinkNode linkNodeFound = Structure.ModeGenesis_MandatoryOnly_MandatoryOnly.FindLinkNodeByPK(configContributorToString0, modeMonoParentKindCode1, configContributorToString2, baseMonoParentKindCode3, configContributorToString4, inheritanceLayerCode5);
	        ModeGenesis_MandatoryOnly_MandatoryOnly modeGenesis_MandatoryOnly_MandatoryOnly = Norrizo.Ralvivia.TypedRuleSet.ModeGenesis_MandatoryOnly_MandatoryOnly.New(this, linkNodeFound);
 	        return modeGenesis_MandatoryOnly_MandatoryOnly;
        }
        public ModeGenesis_OptionalOnly_OptionalOnly ModeGenesis_OptionalOnly_OptionalOnly(string configContributorToString0, string modeMonoParentKindCode1, string configContributorToString2, string baseMonoParentKindCode3, string configContributorToString4, string inheritanceLayerCode5) {
	        LinkNode linkNodeFound = Structure.ModeGenesis_OptionalOnly_OptionalOnly.FindLinkNodeByPK(configContributorToString0, modeMonoParentKindCode1, configContributorToString2, baseMonoParentKindCode3, configContributorToString4, inheritanceLayerCode5);
	        ModeGenesis_OptionalOnly_OptionalOnly modeGenesis_OptionalOnly_OptionalOnly = Norrizo.Ralvivia.TypedRuleSet.ModeGenesis_OptionalOnly_OptionalOnly.New(this, linkNodeFound);
 	        return modeGenesis_OptionalOnly_OptionalOnly;
        }
        public ModeGenesis_Tree_Tree ModeGenesis_Tree_Tree(string configContributorToString0, string modeMonoParentKindCode1, string configContributorToString2, string baseMonoParentKindCode3, string configContributorToString4, string inheritanceLayerCode5) {
	        LinkNode linkNodeFound = Structure.ModeGenesis_Tree_Tree.FindLinkNodeByPK(configContributorToString0, modeMonoParentKindCode1, configContributorToString2, baseMonoParentKindCode3, configContributorToString4, inheritanceLayerCode5);
	        ModeGenesis_Tree_Tree modeGenesis_Tree_Tree = Norrizo.Ralvivia.TypedRuleSet.ModeGenesis_Tree_Tree.New(this, linkNodeFound);
 	        return modeGenesis_Tree_Tree;
        }
        /// <summary>
        /// KindNew plus a cast to ModeKind. ModeKind's config/code pair has the same shape as the
        /// first two key parts of LinkBetweenModeAndCore.
        /// </summary>
        public ModeKind ModeKind(string configContributorToString0, string modeKindCode1) {
 	        TreeNode treeNodeFound = Structure.ModeKind.FindTreeNodeByPK(configContributorToString0, modeKindCode1);
 	        ModeKind modeKind = (ModeKind)_InterfaceManager.KindNew(this, treeNodeFound);
 	        return modeKind;
        }
    }
}
