using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public partial class TypedRuleSet : IDisposable
    {
        /// <summary>
        /// The node set the typed objects are built over; readonly, so it stays the same for the
        /// life of this rule set.
        /// </summary>
        public readonly WritableNodeSet.WritableNodeSet WritableNodeSet;
        /// <summary>
        /// Holds the kind descriptors that Convert compares nodes against; Convert reads it on
        /// every call, so it must be set before any conversion.
        /// </summary>
        public readonly Structure Structure;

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
                return Access.New(this, (TreeNode)writableNode);

            // OnlyNode kinds such as this one are cast to OnlyNode before their constructor is
            // called.
            if(writableNode.Is(Structure.AddOnManager))
                return AddOnManager.New(this, (OnlyNode)writableNode);

            if(writableNode.Is(Structure.Administrator))
                return Administrator.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.AppliArchitect))
                return AppliArchitect.New(this, (TreeNode)writableNode);

            // Link-kind entries take a LinkNode; adding a kind means choosing the node shape it is
            // stored as, or this cast fails at run time.
            if(writableNode.Is(Structure.ApplyingOfInheritance))
                return ApplyingOfInheritance.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.AutoIncrementTreeKeyProperties))
                return AutoIncrementTreeKeyProperties.New(this, (OnlyNode)writableNode);

            if(writableNode.Is(Structure.ChildLinkNodesColumn))
                return ChildLinkNodesColumn.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.ClientAddOn))
                return ClientAddOn.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.ClientAddOnRoleKind))
                return ClientAddOnRoleKind.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.Color))
                return Color.New(this, (TreeNode)writableNode);

            // Column nodes are HeapNodes; the cast here must agree with how Column.New reads the
            // node.
            if(writableNode.Is(Structure.Column))
                return Column.New(this, (HeapNode)writableNode);

            if(writableNode.Is(Structure.ComboBoxBehavior))
                return ComboBoxBehavior.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.ConditionalNodeIcon))
                return ConditionalNodeIcon.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.ConditionalNodeLabelStyle))
                return ConditionalNodeLabelStyle.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.Config))
                return Config.New(this, (HeapNode)writableNode);

            if(writableNode.Is(Structure.ConfigPriority))
                return ConfigPriority.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.ConfiguredColumn))
                return ConfiguredColumn.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.ConfiguredView))
                return ConfiguredView.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.ContentColumnTextStyle))
                return ContentColumnTextStyle.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.ContributionLink))
                return ContributionLink.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.ContributorNodeColumn))
                return ContributorNodeColumn.New(this, (OnlyNode)writableNode);

            if(writableNode.Is(Structure.ContributorNodeColumnContributor))
                return ContributorNodeColumnContributor.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.DataProcessingLocation))
                return DataProcessingLocation.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.DataSupervisor))
                return DataSupervisor.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.DataType))
                return DataType.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.DateTimeTreeKindAccuracy))
                return DateTimeTreeKindAccuracy.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.DeletingIncomingEvent))
                return DeletingIncomingEvent.New(this, (OnlyNode)writableNode);

            // Heap-shaped like Column, Config, IncomingEvent, ModePrefix, Role and the Sql service
            // and function kinds.
            if(writableNode.Is(Structure.DsetaClass))
                return DsetaClass.New(this, (HeapNode)writableNode);

            if(writableNode.Is(Structure.DsetaClassFilter))
                return DsetaClassFilter.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.DsetaClassFiltering))
                return DsetaClassFiltering.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.Edge))
                return Edge.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.Editor))
                return Editor.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.ExternalServiceBase))
                return ExternalServiceBase.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.FontFamily))
                return FontFamily.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.FontStyle))
                return FontStyle.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.Function))
                return Function.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.GuiWayBuilder))
                return GuiWayBuilder.New(this, (OnlyNode)writableNode);

            if(writableNode.Is(Structure.HugeEdge))
                return HugeEdge.New(this, (OnlyNode)writableNode);

            if(writableNode.Is(Structure.Icon))
                return Icon.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.IconFilter))
                return IconFilter.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.IconFiltering))
                return IconFiltering.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.IconSize))
                return IconSize.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.ImageLayout))
                return ImageLayout.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.IncomingEvent))
                return IncomingEvent.New(this, (HeapNode)writableNode);

            if(writableNode.Is(Structure.InheritanceLayer))
                return InheritanceLayer.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.InsertingIncomingEvent))
                return InsertingIncomingEvent.New(this, (OnlyNode)writableNode);

            if(writableNode.Is(Structure.Ip))
                return Ip.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.IpFiltering))
                return IpFiltering.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.KeyKind))
                return KeyKind.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.KeyKindConstraint))
                return KeyKindConstraint.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.KeyKindEvaluator))
                return KeyKindEvaluator.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.KeyParentNodeColumn))
                return KeyParentNodeColumn.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.KeyUpdatingIncomingEvent))
                return KeyUpdatingIncomingEvent.New(this, (OnlyNode)writableNode);

            // Kind is built through _InterfaceManager instead of a static New, and the result is
            // cast to __TypedRuleSetObject; that cast throws if the returned object is not one.
            if(writableNode.Is(Structure.Kind))
                return (__TypedRuleSetObject)_InterfaceManager.KindNew(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.LabelColumnTextStyle))
                return LabelColumnTextStyle.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.LazyLoading))
                return LazyLoading.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.LinkBetweenAccessAndRole))
                return LinkBetweenAccessAndRole.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.LinkBetweenModeAndCore))
                return LinkBetweenModeAndCore.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.MigrationBehaviour))
                return MigrationBehaviour.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.ModeGenesis))
                return ModeGenesis.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.ModePrefix))
                return ModePrefix.New(this, (HeapNode)writableNode);

            if(writableNode.Is(Structure.NodeFiltering))
                return NodeFiltering.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.NodeSorting))
                return NodeSorting.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.OneToOneAttributeEvaluator))
                return OneToOneAttributeEvaluator.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.OneToOneEvaluator))
                return OneToOneEvaluator.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.OnlyParentNodeColumn))
                return OnlyParentNodeColumn.New(this, (OnlyNode)writableNode);

            if(writableNode.Is(Structure.OutgoingAction))
                return OutgoingAction.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.PlugIn))
                return PlugIn.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.PlugInRoleKind))
                return PlugInRoleKind.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.Printing))
                return Printing.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.Property))
                return Property.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.PropertyColumn))
                return PropertyColumn.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.PropertyEvaluator))
                return PropertyEvaluator.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.PropertyGroup))
                return PropertyGroup.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.PublicRoleKind))
                return PublicRoleKind.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.Role))
                return Role.New(this, (HeapNode)writableNode);

            if(writableNode.Is(Structure.RootPrivate))
                return RootPrivate.New(this, (OnlyNode)writableNode);

            if(writableNode.Is(Structure.RsaPublicKey))
                return RsaPublicKey.New(this, (OnlyNode)writableNode);

            if(writableNode.Is(Structure.ServerAddOn))
                return ServerAddOn.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.ServiceInformation))
                return ServiceInformation.New(this, (OnlyNode)writableNode);

            if(writableNode.Is(Structure.SortingColumn))
                return SortingColumn.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.SqlArgument))
                return SqlArgument.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.SqlArgumentInfo))
                return SqlArgumentInfo.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.SqlFunctionInfo))
                return SqlFunctionInfo.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.SqlFunctionNonQuery))
                return SqlFunctionNonQuery.New(this, (HeapNode)writableNode);

            if(writableNode.Is(Structure.SqlFunctionReader))
                return SqlFunctionReader.New(this, (HeapNode)writableNode);

            if(writableNode.Is(Structure.SqlServiceInfo))
                return SqlServiceInfo.New(this, (HeapNode)writableNode);

            if(writableNode.Is(Structure.StorageMode))
                return StorageMode.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.SystemIncomingEvent))
                return SystemIncomingEvent.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.TextAlignment))
                return TextAlignment.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.TextStyle))
                return TextStyle.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.Theme))
                return Theme.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.TimeBasedIncomingEvent))
                return TimeBasedIncomingEvent.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.TreeKeyColumn))
                return TreeKeyColumn.New(this, (OnlyNode)writableNode);

            if(writableNode.Is(Structure.TreeKeyEvaluator))
                return TreeKeyEvaluator.New(this, (OnlyNode)writableNode);

            if(writableNode.Is(Structure.TreeParentNodeColumn))
                return TreeParentNodeColumn.New(this, (OnlyNode)writableNode);

            // Built through _InterfaceManager like Kind, with the same cast to
            // __TypedRuleSetObject, but from an OnlyNode.
            if(writableNode.Is(Structure.TypedEdge))
                return (__TypedRuleSetObject)_InterfaceManager.TypedEdgeNew(this, (OnlyNode)writableNode);

            // Built through _InterfaceManager and cast to __TypedRuleSetObject like the other
            // interface-built kinds; the node is cast to OnlyNode first.
            if(writableNode.Is(Structure.TypedNodeAction))
                return (__TypedRuleSetObject)_InterfaceManager.TypedNodeActionNew(this, (OnlyNode)writableNode);

            if(writableNode.Is(Structure.UniqueChildMergedViewColumn))
                return UniqueChildMergedViewColumn.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.UpdatingIncomingEvent))
                return UpdatingIncomingEvent.New(this, (OnlyNode)writableNode);

            // Built through _InterfaceManager from a TreeNode; the cast on the result throws if it
            // is not a __TypedRuleSetObject.
            if(writableNode.Is(Structure.Vertex))
                return (__TypedRuleSetObject)_InterfaceManager.VertexNew(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.View))
                return View.New(this, (LinkNode)writableNode);

            if(writableNode.Is(Structure.ViewConditionalNodeIcon))
                return ViewConditionalNodeIcon.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.ViewConditionalNodeLabelStyle))
                return ViewConditionalNodeLabelStyle.New(this, (TreeNode)writableNode);

            if(writableNode.Is(Structure.WayBuilder))
                return WayBuilder.New(this, (OnlyNode)writableNode);

            if(writableNode.Is(Structure.WebServer))
                return WebServer.New(this, (OnlyNode)writableNode);

            // Reached only when no kind above matched; new kinds must get their own branch or they
            // come back as null.
            return null;
        }
    }
}
