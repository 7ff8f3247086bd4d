/*
 * Turns a generic stored node into its typed rule-set object. Convert tests the node against each
 * Structure kind in alphabetical order of kind name, casts it to the node shape that kind expects
 * (TreeNode, OnlyNode, LinkNode or HeapNode) and passes it, with this rule set, to that type's
 * static New. Kind, TypedEdge, TypedNodeAction and Vertex are built through _InterfaceManager
 * instead. The method keeps no state of its own, and every object it builds receives the
 * TypedRuleSet instance it was called on.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public partial class TypedRuleSet : IDisposable
    {

        /// <summary>
        /// Maps a stored node to its typed rule object by testing its kind against each Structure
        /// entry in turn; the first match wins, so a node that satisfies several Is checks gets the
        /// earliest branch. Returns null when no kind matches, so callers must handle null for
        /// unknown kinds. A null writableNode is not checked here and the first Is call is made on
        /// it directly.
        /// </summary>
        public __TypedRuleSetObject Convert(Node writableNode)
        {
            // Each branch casts to the concrete node shape its kind is stored as (TreeNode,
            // OnlyNode, LinkNode or HeapNode). If a node of a matching kind has a different
            // runtime shape, the cast throws InvalidCastException instead of falling through to
            // later checks.
            if(writableNode.Is(Structure.Access))
                return Norrizo.Ralvivia.TypedRuleSet.Access.New(this, (TreeNode)writableNode);

            // OnlyNode kinds such as this one are cast to OnlyNode before their constructor is
            // called.
            if(writableNode.Is(Structure.AddOnManager))
                return Norrizo.Ralvivia.TypedRuleSet.AddOnManager.New(this, (OnlyNode)writableNode);

            // Administrator is cast to TreeNode, the same shape as Access. TreeNode is the shape
            // used most often in this method, by about half of the kinds.
            if(writableNode.Is(Structure.Administrator))
                return Norrizo.Ralvivia.TypedRuleSet.Administrator.New(this, (TreeNode)writableNode);

            // AppliArchitect also takes a TreeNode. The branches follow the kind names in
            // alphabetical order, so a new kind goes in at its sorted position. That position only
            // affects the result when Is is true for the new kind and an earlier kind at the same
            // time.
            if(writableNode.Is(Structure.AppliArchitect))
                return Norrizo.Ralvivia.TypedRuleSet.AppliArchitect.New(this, (TreeNode)writableNode);

            // Link-kind entries take a LinkNode; adding a kind means choosing the node shape it is
            // stored as, or this cast fails at run time.
            if(writableNode.Is(Structure.ApplyingOfInheritance))
                return Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance.New(this, (LinkNode)writableNode);

            // AutoIncrementTreeKeyProperties is cast to OnlyNode, like the tree-key kinds
            // TreeKeyColumn and TreeKeyEvaluator further down.
            if(writableNode.Is(Structure.AutoIncrementTreeKeyProperties))
                return Norrizo.Ralvivia.TypedRuleSet.AutoIncrementTreeKeyProperties.New(this, (OnlyNode)writableNode);

            // ChildLinkNodesColumn takes a LinkNode, while the Column kind below takes a HeapNode.
            // Column-like kinds use four different shapes in this method, so a name ending in
            // Column does not tell which cast applies.
            if(writableNode.Is(Structure.ChildLinkNodesColumn))
                return Norrizo.Ralvivia.TypedRuleSet.ChildLinkNodesColumn.New(this, (LinkNode)writableNode);

            // ClientAddOn is a TreeNode kind, but its role-kind companion in the next branch is a
            // LinkNode kind.
            if(writableNode.Is(Structure.ClientAddOn))
                return Norrizo.Ralvivia.TypedRuleSet.ClientAddOn.New(this, (TreeNode)writableNode);

            // ClientAddOnRoleKind takes a LinkNode, as do PlugInRoleKind and PublicRoleKind later
            // on.
            if(writableNode.Is(Structure.ClientAddOnRoleKind))
                return Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.Color))
                return Norrizo.Ralvivia.TypedRuleSet.Color.New(this, (TreeNode)writableNode);

            // Column nodes are HeapNodes; the cast here must agree with how Column.New reads the
            // node.
            if(writableNode.Is(Structure.Column))
                return Norrizo.Ralvivia.TypedRuleSet.Column.New(this, (HeapNode)writableNode);

            if(writableNode.Is(Structure.ComboBoxBehavior))
                return Norrizo.Ralvivia.TypedRuleSet.ComboBoxBehavior.New(this, (TreeNode)writableNode);

            // The two conditional node kinds here take TreeNodes, and so do their view-specific
            // variants, ViewConditionalNodeIcon and ViewConditionalNodeLabelStyle, near the end.
            if(writableNode.Is(Structure.ConditionalNodeIcon))
                return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.ConditionalNodeLabelStyle))
                return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(this, (TreeNode)writableNode);

            // Config is a HeapNode kind, whereas ConfigPriority in the next branch is a TreeNode
            // kind, so these two related kinds cannot share a cast.
            if(writableNode.Is(Structure.Config))
                return Norrizo.Ralvivia.TypedRuleSet.Config.New(this, (HeapNode)writableNode);

            if(writableNode.Is(Structure.ConfigPriority))
                return Norrizo.Ralvivia.TypedRuleSet.ConfigPriority.New(this, (TreeNode)writableNode);

            // ConfiguredColumn takes a TreeNode, and ConfiguredView below takes a LinkNode.
            if(writableNode.Is(Structure.ConfiguredColumn))
                return Norrizo.Ralvivia.TypedRuleSet.ConfiguredColumn.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.ConfiguredView))
                return Norrizo.Ralvivia.TypedRuleSet.ConfiguredView.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.ContentColumnTextStyle))
                return Norrizo.Ralvivia.TypedRuleSet.ContentColumnTextStyle.New(this, (TreeNode)writableNode);

            // ContributionLink, ContributorNodeColumn and ContributorNodeColumnContributor take a
            // LinkNode, an OnlyNode and a LinkNode, in that order.
            if(writableNode.Is(Structure.ContributionLink))
                return Norrizo.Ralvivia.TypedRuleSet.ContributionLink.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.ContributorNodeColumn))
                return Norrizo.Ralvivia.TypedRuleSet.ContributorNodeColumn.New(this, (OnlyNode)writableNode);

            if(writableNode.Is(Structure.ContributorNodeColumnContributor))
                return Norrizo.Ralvivia.TypedRuleSet.ContributorNodeColumnContributor.New(this, (LinkNode)writableNode);

            // DataProcessingLocation, DataSupervisor and DataType are all cast to TreeNode.
            if(writableNode.Is(Structure.DataProcessingLocation))
                return Norrizo.Ralvivia.TypedRuleSet.DataProcessingLocation.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.DataSupervisor))
                return Norrizo.Ralvivia.TypedRuleSet.DataSupervisor.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.DataType))
                return Norrizo.Ralvivia.TypedRuleSet.DataType.New(this, (TreeNode)writableNode);

            // DateTimeTreeKindAccuracy is a TreeNode kind, unlike the OnlyNode tree-key kinds.
            if(writableNode.Is(Structure.DateTimeTreeKindAccuracy))
                return Norrizo.Ralvivia.TypedRuleSet.DateTimeTreeKindAccuracy.New(this, (TreeNode)writableNode);

            // DeletingIncomingEvent is one of four event kinds cast to OnlyNode. The others are
            // InsertingIncomingEvent, KeyUpdatingIncomingEvent and UpdatingIncomingEvent. The base
            // IncomingEvent takes a HeapNode, and SystemIncomingEvent and TimeBasedIncomingEvent
            // take TreeNodes.
            if(writableNode.Is(Structure.DeletingIncomingEvent))
                return Norrizo.Ralvivia.TypedRuleSet.DeletingIncomingEvent.New(this, (OnlyNode)writableNode);

            // Heap-shaped like Column, Config, IncomingEvent, ModePrefix, Role and the Sql service
            // and function kinds.
            if(writableNode.Is(Structure.DsetaClass))
                return Norrizo.Ralvivia.TypedRuleSet.DsetaClass.New(this, (HeapNode)writableNode);

            // A filter kind takes a TreeNode, while the matching filtering kind in the next branch
            // takes a LinkNode. IconFilter and IconFiltering follow the same pairing.
            if(writableNode.Is(Structure.DsetaClassFilter))
                return Norrizo.Ralvivia.TypedRuleSet.DsetaClassFilter.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.DsetaClassFiltering))
                return Norrizo.Ralvivia.TypedRuleSet.DsetaClassFiltering.New(this, (LinkNode)writableNode);

            // Edge is a LinkNode kind; HugeEdge, further down, is cast to OnlyNode instead.
            if(writableNode.Is(Structure.Edge))
                return Norrizo.Ralvivia.TypedRuleSet.Edge.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.Editor))
                return Norrizo.Ralvivia.TypedRuleSet.Editor.New(this, (TreeNode)writableNode);

            // ExternalServiceBase, like Editor above it, is a TreeNode kind.
            if(writableNode.Is(Structure.ExternalServiceBase))
                return Norrizo.Ralvivia.TypedRuleSet.ExternalServiceBase.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.FontFamily))
                return Norrizo.Ralvivia.TypedRuleSet.FontFamily.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.FontStyle))
                return Norrizo.Ralvivia.TypedRuleSet.FontStyle.New(this, (TreeNode)writableNode);

            // Function is a TreeNode kind. The Sql function kinds near the end take LinkNodes or
            // HeapNodes instead.
            if(writableNode.Is(Structure.Function))
                return Norrizo.Ralvivia.TypedRuleSet.Function.New(this, (TreeNode)writableNode);

            // GuiWayBuilder and WayBuilder both take an OnlyNode.
            if(writableNode.Is(Structure.GuiWayBuilder))
                return Norrizo.Ralvivia.TypedRuleSet.GuiWayBuilder.New(this, (OnlyNode)writableNode);

            if(writableNode.Is(Structure.HugeEdge))
                return Norrizo.Ralvivia.TypedRuleSet.HugeEdge.New(this, (OnlyNode)writableNode);

            // Icon, IconFilter, IconSize and ImageLayout take TreeNodes; IconFiltering is the only
            // LinkNode kind in this group.
            if(writableNode.Is(Structure.Icon))
                return Norrizo.Ralvivia.TypedRuleSet.Icon.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.IconFilter))
                return Norrizo.Ralvivia.TypedRuleSet.IconFilter.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.IconFiltering))
                return Norrizo.Ralvivia.TypedRuleSet.IconFiltering.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.IconSize))
                return Norrizo.Ralvivia.TypedRuleSet.IconSize.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.ImageLayout))
                return Norrizo.Ralvivia.TypedRuleSet.ImageLayout.New(this, (TreeNode)writableNode);

            // IncomingEvent is the only HeapNode kind in the incoming-event family.
            if(writableNode.Is(Structure.IncomingEvent))
                return Norrizo.Ralvivia.TypedRuleSet.IncomingEvent.New(this, (HeapNode)writableNode);

            if(writableNode.Is(Structure.InheritanceLayer))
                return Norrizo.Ralvivia.TypedRuleSet.InheritanceLayer.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.InsertingIncomingEvent))
                return Norrizo.Ralvivia.TypedRuleSet.InsertingIncomingEvent.New(this, (OnlyNode)writableNode);

            // Ip and IpFiltering both take TreeNodes. IpFiltering therefore does not follow the
            // LinkNode pattern of the DsetaClass and Icon filtering kinds.
            if(writableNode.Is(Structure.Ip))
                return Norrizo.Ralvivia.TypedRuleSet.Ip.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.IpFiltering))
                return Norrizo.Ralvivia.TypedRuleSet.IpFiltering.New(this, (TreeNode)writableNode);

            // KeyKind takes a TreeNode, while KeyKindConstraint and KeyKindEvaluator in the next
            // two branches take LinkNodes.
            if(writableNode.Is(Structure.KeyKind))
                return Norrizo.Ralvivia.TypedRuleSet.KeyKind.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.KeyKindConstraint))
                return Norrizo.Ralvivia.TypedRuleSet.KeyKindConstraint.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.KeyKindEvaluator))
                return Norrizo.Ralvivia.TypedRuleSet.KeyKindEvaluator.New(this, (LinkNode)writableNode);

            // KeyParentNodeColumn takes a LinkNode, while OnlyParentNodeColumn and
            // TreeParentNodeColumn take OnlyNodes.
            if(writableNode.Is(Structure.KeyParentNodeColumn))
                return Norrizo.Ralvivia.TypedRuleSet.KeyParentNodeColumn.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.KeyUpdatingIncomingEvent))
                return Norrizo.Ralvivia.TypedRuleSet.KeyUpdatingIncomingEvent.New(this, (OnlyNode)writableNode);

            // Kind is built through _InterfaceManager instead of a static New, and the result is
            // cast to __TypedRuleSetObject; that cast throws if the returned object is not one.
            if(writableNode.Is(Structure.Kind))
                return (__TypedRuleSetObject)_InterfaceManager.KindNew(this, (TreeNode)writableNode);

            // LabelColumnTextStyle, like ContentColumnTextStyle and TextStyle, is a TreeNode kind.
            if(writableNode.Is(Structure.LabelColumnTextStyle))
                return Norrizo.Ralvivia.TypedRuleSet.LabelColumnTextStyle.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.LazyLoading))
                return Norrizo.Ralvivia.TypedRuleSet.LazyLoading.New(this, (TreeNode)writableNode);

            // Both LinkBetween kinds take LinkNodes.
            if(writableNode.Is(Structure.LinkBetweenAccessAndRole))
                return Norrizo.Ralvivia.TypedRuleSet.LinkBetweenAccessAndRole.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.LinkBetweenModeAndCore))
                return Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore.New(this, (LinkNode)writableNode);

            // MigrationBehaviour, like LazyLoading above it, is a TreeNode kind.
            if(writableNode.Is(Structure.MigrationBehaviour))
                return Norrizo.Ralvivia.TypedRuleSet.MigrationBehaviour.New(this, (TreeNode)writableNode);

            // ModeGenesis takes a LinkNode, and ModePrefix in the next branch takes a HeapNode.
            if(writableNode.Is(Structure.ModeGenesis))
                return Norrizo.Ralvivia.TypedRuleSet.ModeGenesis.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.ModePrefix))
                return Norrizo.Ralvivia.TypedRuleSet.ModePrefix.New(this, (HeapNode)writableNode);

            // NodeFiltering and NodeSorting take TreeNodes.
            if(writableNode.Is(Structure.NodeFiltering))
                return Norrizo.Ralvivia.TypedRuleSet.NodeFiltering.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.NodeSorting))
                return Norrizo.Ralvivia.TypedRuleSet.NodeSorting.New(this, (TreeNode)writableNode);

            // Both one-to-one evaluators take LinkNodes, like KeyKindEvaluator and
            // PropertyEvaluator. TreeKeyEvaluator is the only evaluator cast to OnlyNode.
            if(writableNode.Is(Structure.OneToOneAttributeEvaluator))
                return Norrizo.Ralvivia.TypedRuleSet.OneToOneAttributeEvaluator.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.OneToOneEvaluator))
                return Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.OnlyParentNodeColumn))
                return Norrizo.Ralvivia.TypedRuleSet.OnlyParentNodeColumn.New(this, (OnlyNode)writableNode);

            // OutgoingAction and PlugIn are TreeNode kinds.
            if(writableNode.Is(Structure.OutgoingAction))
                return Norrizo.Ralvivia.TypedRuleSet.OutgoingAction.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.PlugIn))
                return Norrizo.Ralvivia.TypedRuleSet.PlugIn.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.PlugInRoleKind))
                return Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.Printing))
                return Norrizo.Ralvivia.TypedRuleSet.Printing.New(this, (TreeNode)writableNode);

            // Property takes a TreeNode, while PropertyColumn, PropertyEvaluator and
            // PropertyGroup, which follow it, take LinkNodes.
            if(writableNode.Is(Structure.Property))
                return Norrizo.Ralvivia.TypedRuleSet.Property.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.PropertyColumn))
                return Norrizo.Ralvivia.TypedRuleSet.PropertyColumn.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.PropertyEvaluator))
                return Norrizo.Ralvivia.TypedRuleSet.PropertyEvaluator.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.PropertyGroup))
                return Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.PublicRoleKind))
                return Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(this, (LinkNode)writableNode);

            // Role takes a HeapNode, unlike the role-kind entries, which take LinkNodes.
            if(writableNode.Is(Structure.Role))
                return Norrizo.Ralvivia.TypedRuleSet.Role.New(this, (HeapNode)writableNode);

            // RootPrivate, RsaPublicKey and ServiceInformation are all cast to OnlyNode.
            if(writableNode.Is(Structure.RootPrivate))
                return Norrizo.Ralvivia.TypedRuleSet.RootPrivate.New(this, (OnlyNode)writableNode);

            if(writableNode.Is(Structure.RsaPublicKey))
                return Norrizo.Ralvivia.TypedRuleSet.RsaPublicKey.New(this, (OnlyNode)writableNode);

            // ServerAddOn takes a TreeNode, like ClientAddOn.
            if(writableNode.Is(Structure.ServerAddOn))
                return Norrizo.Ralvivia.TypedRuleSet.ServerAddOn.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.ServiceInformation))
                return Norrizo.Ralvivia.TypedRuleSet.ServiceInformation.New(this, (OnlyNode)writableNode);

            if(writableNode.Is(Structure.SortingColumn))
                return Norrizo.Ralvivia.TypedRuleSet.SortingColumn.New(this, (TreeNode)writableNode);

            // SqlArgument takes a TreeNode. SqlArgumentInfo and SqlFunctionInfo take LinkNodes,
            // and SqlFunctionNonQuery, SqlFunctionReader and SqlServiceInfo take HeapNodes. If the
            // shape of one Sql kind changes, its own cast must change; the others do not follow
            // it.
            if(writableNode.Is(Structure.SqlArgument))
                return Norrizo.Ralvivia.TypedRuleSet.SqlArgument.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.SqlArgumentInfo))
                return Norrizo.Ralvivia.TypedRuleSet.SqlArgumentInfo.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.SqlFunctionInfo))
                return Norrizo.Ralvivia.TypedRuleSet.SqlFunctionInfo.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.SqlFunctionNonQuery))
                return Norrizo.Ralvivia.TypedRuleSet.SqlFunctionNonQuery.New(this, (HeapNode)writableNode);

            if(writableNode.Is(Structure.SqlFunctionReader))
                return Norrizo.Ralvivia.TypedRuleSet.SqlFunctionReader.New(this, (HeapNode)writableNode);

            if(writableNode.Is(Structure.SqlServiceInfo))
                return Norrizo.Ralvivia.TypedRuleSet.SqlServiceInfo.New(this, (HeapNode)writableNode);

            if(writableNode.Is(Structure.StorageMode))
                return Norrizo.Ralvivia.TypedRuleSet.StorageMode.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.SystemIncomingEvent))
                return Norrizo.Ralvivia.TypedRuleSet.SystemIncomingEvent.New(this, (TreeNode)writableNode);

            // TextAlignment, TextStyle and Theme take TreeNodes.
            if(writableNode.Is(Structure.TextAlignment))
                return Norrizo.Ralvivia.TypedRuleSet.TextAlignment.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.TextStyle))
                return Norrizo.Ralvivia.TypedRuleSet.TextStyle.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.Theme))
                return Norrizo.Ralvivia.TypedRuleSet.Theme.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.TimeBasedIncomingEvent))
                return Norrizo.Ralvivia.TypedRuleSet.TimeBasedIncomingEvent.New(this, (TreeNode)writableNode);

            // TreeKeyColumn, TreeKeyEvaluator and TreeParentNodeColumn are all OnlyNode kinds.
            if(writableNode.Is(Structure.TreeKeyColumn))
                return Norrizo.Ralvivia.TypedRuleSet.TreeKeyColumn.New(this, (OnlyNode)writableNode);

            if(writableNode.Is(Structure.TreeKeyEvaluator))
                return Norrizo.Ralvivia.TypedRuleSet.TreeKeyEvaluator.New(this, (OnlyNode)writableNode);

            if(writableNode.Is(Structure.TreeParentNodeColumn))
                return Norrizo.Ralvivia.TypedRuleSet.TreeParentNodeColumn.New(this, (OnlyNode)writableNode);

            // Built through _InterfaceManager like Kind, with the same cast to
            // __TypedRuleSetObject, but from an OnlyNode.
            if(writableNode.Is(Structure.TypedEdge))
                return (__TypedRuleSetObject)_InterfaceManager.TypedEdgeNew(this, (OnlyNode)writableNode);

            // Built through _InterfaceManager and cast to __TypedRuleSetObject like the other
            // interface-built kinds; the node is cast to OnlyNode first.
            if(writableNode.Is(Structure.TypedNodeAction))
                return (__TypedRuleSetObject)_InterfaceManager.TypedNodeActionNew(this, (OnlyNode)writableNode);

            // UniqueChildMergedViewColumn takes a LinkNode.
            if(writableNode.Is(Structure.UniqueChildMergedViewColumn))
                return Norrizo.Ralvivia.TypedRuleSet.UniqueChildMergedViewColumn.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.UpdatingIncomingEvent))
                return Norrizo.Ralvivia.TypedRuleSet.UpdatingIncomingEvent.New(this, (OnlyNode)writableNode);

            // Built through _InterfaceManager from a TreeNode; the cast on the result throws if it
            // is not a __TypedRuleSetObject.
            if(writableNode.Is(Structure.Vertex))
                return (__TypedRuleSetObject)_InterfaceManager.VertexNew(this, (TreeNode)writableNode);

            // View takes a LinkNode, while the two view-conditional kinds after it take TreeNodes.
            if(writableNode.Is(Structure.View))
                return Norrizo.Ralvivia.TypedRuleSet.View.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.ViewConditionalNodeIcon))
                return Norrizo.Ralvivia.TypedRuleSet.ViewConditionalNodeIcon.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.ViewConditionalNodeLabelStyle))
                return Norrizo.Ralvivia.TypedRuleSet.ViewConditionalNodeLabelStyle.New(this, (TreeNode)writableNode);

            // WayBuilder and WebServer, the last two kinds, take OnlyNodes. A node matching
            // neither of them reaches the final return.
            if(writableNode.Is(Structure.WayBuilder))
                return Norrizo.Ralvivia.TypedRuleSet.WayBuilder.New(this, (OnlyNode)writableNode);

            if(writableNode.Is(Structure.WebServer))
                return Norrizo.Ralvivia.TypedRuleSet.WebServer.New(this, (OnlyNode)writableNode);

            // Reached only when no kind above matched; new kinds must get their own branch or they
            // come back as null.
            return null;
        }
    }
}
