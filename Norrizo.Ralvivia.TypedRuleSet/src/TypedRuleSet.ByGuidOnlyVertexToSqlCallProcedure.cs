/*
 * Looks up typed rule-set entries by Guid in the shared WritableNodeSet and returns them as typed
 * objects owned by this TypedRuleSet. Each entry kind has a pair of methods. The plural method
 * sends a whole Guid list to WritableNodeSet.FindNodes under the kind's name string, converts each
 * returned Node through the Node-taking overload of the singular name, and wraps the list in a
 * collection object that also holds this rule set. The singular method runs the same query for one
 * Guid and returns the first converted node, or null when nothing matches. The only shared state
 * is the WritableNodeSet property, which must be set before any lookup runs.
 */
namespace Norrizo.Ralvivia.TypedRuleSet {
    using System;
    using System.Collections.Generic;
    using Norrizo.Ralvivia.WritableNodeSet;
    
    
    public partial class TypedRuleSet : IDisposable {
        
        
        /// <summary>
        /// Returns one OnlyVertex per node that FindNodes hands back, in that order, since no
        /// reordering is done here. Guids that match no node add nothing, so the count can be
        /// smaller than guids.Count. For example, guids {a, b} where only b has a node yields one
        /// element.
        /// </summary>
        public OnlyVertices OnlyVertices(List<System.Guid> guids) {
            List<OnlyVertex> result = new List<OnlyVertex>();
            // The string "OnlyVertex" is the kind selector passed to the node set, so it must
            // equal the kind name the nodes are stored under. All guids go in one query rather
            // than one call per guid.
            List<Node> nodes = this.WritableNodeSet.FindNodes("OnlyVertex", guids);
            foreach (Node node in nodes) {
                // Converts with the Node overload of OnlyVertex, not the Guid overload, so each
                // node is not looked up a second time.
                result.Add(this.OnlyVertex(node));
            }
            // The collection gets this rule set as its owner. An empty node list still produces a
            // non-null, empty OnlyVertices.
            return new OnlyVertices(this, result);
        }
        
        /// <summary>
        /// Resolves a single guid by wrapping it in a one-element list, so it goes through the same
        /// FindNodes query as the plural form.
        /// </summary>
        public OnlyVertex OnlyVertex(System.Guid guid) {
            List<Node> nodes = this.WritableNodeSet.FindNodes("OnlyVertex", new List<System.Guid>(new System.Guid[] {
                            guid}));
            // Only the first node is used. If FindNodes returns two nodes for the guid, the second
            // is ignored.
            if ((nodes.Count > 0)) {
                return this.OnlyVertex(nodes[0]);
            }
            else {
                // Null is the only "not found" signal for this lookup, so callers must check for
                // it before using the result.
                return null;
            }
        }
        
        /// <summary>
        /// Follows the OnlyVertices pattern for the "OnlyView" kind: query once, convert each node,
        /// wrap. The result holds only found entries, without null placeholders for missing guids.
        /// </summary>
        public OnlyViews OnlyViews(List<System.Guid> guids) {
            List<OnlyView> result = new List<OnlyView>();
            List<Node> nodes = this.WritableNodeSet.FindNodes("OnlyView", guids);
            foreach (Node node in nodes) {
                // Calls the Node overload of OnlyView. Any failure inside that conversion ends the
                // loop, and no partial OnlyViews is returned.
                result.Add(this.OnlyView(node));
            }
            return new OnlyViews(this, result);
        }
        
        public OnlyView OnlyView(System.Guid guid) {
            List<Node> nodes = this.WritableNodeSet.FindNodes("OnlyView", new List<System.Guid>(new System.Guid[] {
                            guid}));
            // If the guid matches no node, Count is 0 and the else branch returns null instead of
            // reading nodes[0], which would throw on an empty list.
            if ((nodes.Count > 0)) {
                return this.OnlyView(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Passing an empty guids list sends an empty list to FindNodes. If that yields no nodes,
        /// the loop never runs and an empty OnlyWayVertices comes back.
        /// </summary>
        public OnlyWayVertices OnlyWayVertices(List<System.Guid> guids) {
            List<OnlyWayVertex> result = new List<OnlyWayVertex>();
            // The kind string is "OnlyWayVertex", which differs from "OnlyVertex", so the two
            // lookups select separate node sets even though the names overlap.
            List<Node> nodes = this.WritableNodeSet.FindNodes("OnlyWayVertex", guids);
            foreach (Node node in nodes) {
                result.Add(this.OnlyWayVertex(node));
            }
            return new OnlyWayVertices(this, result);
        }
        
        /// <summary>
        /// With a guid g that has one matching node, Count is 1 and the OnlyWayVertex built from
        /// nodes[0] is returned. With no match, the result is null.
        /// </summary>
        public OnlyWayVertex OnlyWayVertex(System.Guid guid) {
            List<Node> nodes = this.WritableNodeSet.FindNodes("OnlyWayVertex", new List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return this.OnlyWayVertex(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Builds OptionalOnlyKinds from the "OptionalOnlyKind" nodes. The list is filled
        /// completely before the collection object is created, so the wrapper never sees a partly
        /// built list.
        /// </summary>
        public OptionalOnlyKinds OptionalOnlyKinds(List<System.Guid> guids) {
            List<OptionalOnlyKind> result = new List<OptionalOnlyKind>();
            List<Node> nodes = this.WritableNodeSet.FindNodes("OptionalOnlyKind", guids);
            foreach (Node node in nodes) {
                result.Add(this.OptionalOnlyKind(node));
            }
            // The collection receives the same List instance that was filled here. No copy is made
            // at this point.
            return new OptionalOnlyKinds(this, result);
        }
        
        /// <summary>
        /// The single-guid form of OptionalOnlyKinds. It returns null rather than an empty
        /// collection when the guid is not found.
        /// </summary>
        public OptionalOnlyKind OptionalOnlyKind(System.Guid guid) {
            List<Node> nodes = this.WritableNodeSet.FindNodes("OptionalOnlyKind", new List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return this.OptionalOnlyKind(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Collects OutgoingAction entries for the given guids. If guids contains duplicates, how
        /// many nodes come back is decided entirely by FindNodes, because nothing here removes
        /// duplicates.
        /// </summary>
        public OutgoingActions OutgoingActions(List<System.Guid> guids) {
            List<OutgoingAction> result = new List<OutgoingAction>();
            // The "OutgoingAction" key is separate from the "OutgoingNodeAction" key used below,
            // so these two kinds are never mixed in one result.
            List<Node> nodes = this.WritableNodeSet.FindNodes("OutgoingAction", guids);
            foreach (Node node in nodes) {
                result.Add(this.OutgoingAction(node));
            }
            return new OutgoingActions(this, result);
        }
        
        /// <summary>
        /// Returns the OutgoingAction for one guid, or null when FindNodes finds no node of that
        /// kind for it.
        /// </summary>
        public OutgoingAction OutgoingAction(System.Guid guid) {
            List<Node> nodes = this.WritableNodeSet.FindNodes("OutgoingAction", new List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return this.OutgoingAction(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Same query-convert-wrap sequence for "OutgoingNodeAction". Each element comes from the
        /// Node overload of OutgoingNodeAction.
        /// </summary>
        public OutgoingNodeActions OutgoingNodeActions(List<System.Guid> guids) {
            List<OutgoingNodeAction> result = new List<OutgoingNodeAction>();
            List<Node> nodes = this.WritableNodeSet.FindNodes("OutgoingNodeAction", guids);
            foreach (Node node in nodes) {
                result.Add(this.OutgoingNodeAction(node));
            }
            return new OutgoingNodeActions(this, result);
        }
        
        /// <summary>
        /// A guid that belongs to a node of a different kind, such as an OutgoingAction, is not
        /// returned here, because the query is filtered by the "OutgoingNodeAction" string.
        /// </summary>
        public OutgoingNodeAction OutgoingNodeAction(System.Guid guid) {
            List<Node> nodes = this.WritableNodeSet.FindNodes("OutgoingNodeAction", new List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return this.OutgoingNodeAction(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Gathers PeriodBasedIncomingEvent objects for every node found under that kind name. The
        /// result is owned by this rule set through the constructor argument.
        /// </summary>
        public PeriodBasedIncomingEvents PeriodBasedIncomingEvents(List<System.Guid> guids) {
            List<PeriodBasedIncomingEvent> result = new List<PeriodBasedIncomingEvent>();
            List<Node> nodes = this.WritableNodeSet.FindNodes("PeriodBasedIncomingEvent", guids);
            foreach (Node node in nodes) {
                result.Add(this.PeriodBasedIncomingEvent(node));
            }
            return new PeriodBasedIncomingEvents(this, result);
        }
        
        /// <summary>
        /// The single-guid lookup for PeriodBasedIncomingEvent. The one-element list is built from
        /// an array so it can reuse the List-based FindNodes call.
        /// </summary>
        public PeriodBasedIncomingEvent PeriodBasedIncomingEvent(System.Guid guid) {
            List<Node> nodes = this.WritableNodeSet.FindNodes("PeriodBasedIncomingEvent", new List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return this.PeriodBasedIncomingEvent(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Converts every "PlugIn" node found for the guids. The size of the PlugIns result equals
        /// the number of nodes FindNodes returned.
        /// </summary>
        public PlugIns PlugIns(List<System.Guid> guids) {
            List<PlugIn> result = new List<PlugIn>();
            List<Node> nodes = this.WritableNodeSet.FindNodes("PlugIn", guids);
            foreach (Node node in nodes) {
                result.Add(this.PlugIn(node));
            }
            return new PlugIns(this, result);
        }
        
        /// <summary>
        /// Looks up one PlugIn. When several nodes match, only nodes[0] is converted.
        /// </summary>
        public PlugIn PlugIn(System.Guid guid) {
            List<Node> nodes = this.WritableNodeSet.FindNodes("PlugIn", new List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return this.PlugIn(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// The "PlugInRoleKind" key is distinct from "PlugIn", "PublicRoleKind" and "Role", so each
        /// of those lookups stays within its own kind.
        /// </summary>
        public PlugInRoleKinds PlugInRoleKinds(List<System.Guid> guids) {
            List<PlugInRoleKind> result = new List<PlugInRoleKind>();
            List<Node> nodes = this.WritableNodeSet.FindNodes("PlugInRoleKind", guids);
            foreach (Node node in nodes) {
                result.Add(this.PlugInRoleKind(node));
            }
            return new PlugInRoleKinds(this, result);
        }
        
        /// <summary>
        /// Returns null when no PlugInRoleKind node carries the guid. Otherwise it returns the
        /// conversion of the first node.
        /// </summary>
        public PlugInRoleKind PlugInRoleKind(System.Guid guid) {
            List<Node> nodes = this.WritableNodeSet.FindNodes("PlugInRoleKind", new List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return this.PlugInRoleKind(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Builds Printings from the "Printing" nodes for the given guids. No argument checks are
        /// done here before the FindNodes call.
        /// </summary>
        public Printings Printings(List<System.Guid> guids) {
            List<Printing> result = new List<Printing>();
            List<Node> nodes = this.WritableNodeSet.FindNodes("Printing", guids);
            foreach (Node node in nodes) {
                result.Add(this.Printing(node));
            }
            return new Printings(this, result);
        }
        
        /// <summary>
        /// Single Printing lookup. An unknown guid gives null, not an exception, as long as
        /// FindNodes returns an empty list for it.
        /// </summary>
        public Printing Printing(System.Guid guid) {
            List<Node> nodes = this.WritableNodeSet.FindNodes("Printing", new List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return this.Printing(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// The plural collection type is Properties, while the kind string and element type are
        /// "Property". The string must follow the element kind, not the collection name.
        /// </summary>
        public Properties Properties(List<System.Guid> guids) {
            List<Property> result = new List<Property>();
            List<Node> nodes = this.WritableNodeSet.FindNodes("Property", guids);
            foreach (Node node in nodes) {
                result.Add(this.Property(node));
            }
            return new Properties(this, result);
        }
        
        /// <summary>
        /// Returns the first Property node converted through the Node overload, or null when none
        /// is found.
        /// </summary>
        public Property Property(System.Guid guid) {
            List<Node> nodes = this.WritableNodeSet.FindNodes("Property", new List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return this.Property(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Collects PropertyColumn entries. The result order follows the node list from FindNodes
        /// rather than the order of guids.
        /// </summary>
        public PropertyColumns PropertyColumns(List<System.Guid> guids) {
            List<PropertyColumn> result = new List<PropertyColumn>();
            List<Node> nodes = this.WritableNodeSet.FindNodes("PropertyColumn", guids);
            foreach (Node node in nodes) {
                result.Add(this.PropertyColumn(node));
            }
            return new PropertyColumns(this, result);
        }
        
        /// <summary>
        /// Looks up one PropertyColumn under the "PropertyColumn" kind. Null means no node of that
        /// kind has this guid.
        /// </summary>
        public PropertyColumn PropertyColumn(System.Guid guid) {
            List<Node> nodes = this.WritableNodeSet.FindNodes("PropertyColumn", new List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return this.PropertyColumn(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Builds PropertyEvaluators from "PropertyEvaluator" nodes. Each node is converted once,
        /// in a single pass.
        /// </summary>
        public PropertyEvaluators PropertyEvaluators(List<System.Guid> guids) {
            List<PropertyEvaluator> result = new List<PropertyEvaluator>();
            List<Node> nodes = this.WritableNodeSet.FindNodes("PropertyEvaluator", guids);
            foreach (Node node in nodes) {
                result.Add(this.PropertyEvaluator(node));
            }
            return new PropertyEvaluators(this, result);
        }
        
        /// <summary>
        /// The single PropertyEvaluator lookup. It returns null when the result list is empty.
        /// </summary>
        public PropertyEvaluator PropertyEvaluator(System.Guid guid) {
            List<Node> nodes = this.WritableNodeSet.FindNodes("PropertyEvaluator", new List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return this.PropertyEvaluator(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Collects PropertyGroup entries for the given guids and wraps them in PropertyGroups
        /// owned by this rule set.
        /// </summary>
        public PropertyGroups PropertyGroups(List<System.Guid> guids) {
            List<PropertyGroup> result = new List<PropertyGroup>();
            List<Node> nodes = this.WritableNodeSet.FindNodes("PropertyGroup", guids);
            foreach (Node node in nodes) {
                result.Add(this.PropertyGroup(node));
            }
            return new PropertyGroups(this, result);
        }
        
        /// <summary>
        /// Returns the PropertyGroup for one guid, using nodes[0] when FindNodes returns more than
        /// one node.
        /// </summary>
        public PropertyGroup PropertyGroup(System.Guid guid) {
            List<Node> nodes = this.WritableNodeSet.FindNodes("PropertyGroup", new List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return this.PropertyGroup(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Same pattern keyed on "PublicRoleKind". An empty node list gives an empty, non-null
        /// PublicRoleKinds.
        /// </summary>
        public PublicRoleKinds PublicRoleKinds(List<System.Guid> guids) {
            List<PublicRoleKind> result = new List<PublicRoleKind>();
            List<Node> nodes = this.WritableNodeSet.FindNodes("PublicRoleKind", guids);
            foreach (Node node in nodes) {
                result.Add(this.PublicRoleKind(node));
            }
            return new PublicRoleKinds(this, result);
        }
        
        /// <summary>
        /// Null when the guid has no PublicRoleKind node. Otherwise it returns the first match
        /// converted.
        /// </summary>
        public PublicRoleKind PublicRoleKind(System.Guid guid) {
            List<Node> nodes = this.WritableNodeSet.FindNodes("PublicRoleKind", new List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return this.PublicRoleKind(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Gathers RankField entries. The "RankField" key does not select "RankFieldEditor" nodes,
        /// which have their own pair of methods below.
        /// </summary>
        public RankFields RankFields(List<System.Guid> guids) {
            List<RankField> result = new List<RankField>();
            List<Node> nodes = this.WritableNodeSet.FindNodes("RankField", guids);
            foreach (Node node in nodes) {
                result.Add(this.RankField(node));
            }
            return new RankFields(this, result);
        }
        
        /// <summary>
        /// Single RankField lookup. Guids {g} with no match give Count 0, so the method returns
        /// null.
        /// </summary>
        public RankField RankField(System.Guid guid) {
            List<Node> nodes = this.WritableNodeSet.FindNodes("RankField", new List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return this.RankField(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Converts each "RankFieldEditor" node returned for the guids into a RankFieldEditor and
        /// wraps the list in RankFieldEditors.
        /// </summary>
        public RankFieldEditors RankFieldEditors(List<System.Guid> guids) {
            List<RankFieldEditor> result = new List<RankFieldEditor>();
            List<Node> nodes = this.WritableNodeSet.FindNodes("RankFieldEditor", guids);
            foreach (Node node in nodes) {
                result.Add(this.RankFieldEditor(node));
            }
            return new RankFieldEditors(this, result);
        }
        
        /// <summary>
        /// Returns one RankFieldEditor, or null when no node is found.
        /// </summary>
        public RankFieldEditor RankFieldEditor(System.Guid guid) {
            List<Node> nodes = this.WritableNodeSet.FindNodes("RankFieldEditor", new List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return this.RankFieldEditor(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Collects RankTreeKind entries under the "RankTreeKind" key and hands the filled list to
        /// RankTreeKinds with this rule set.
        /// </summary>
        public RankTreeKinds RankTreeKinds(List<System.Guid> guids) {
            List<RankTreeKind> result = new List<RankTreeKind>();
            List<Node> nodes = this.WritableNodeSet.FindNodes("RankTreeKind", guids);
            foreach (Node node in nodes) {
                result.Add(this.RankTreeKind(node));
            }
            return new RankTreeKinds(this, result);
        }
        
        /// <summary>
        /// Single RankTreeKind lookup. If FindNodes returns multiple nodes, all but the first are
        /// ignored.
        /// </summary>
        public RankTreeKind RankTreeKind(System.Guid guid) {
            List<Node> nodes = this.WritableNodeSet.FindNodes("RankTreeKind", new List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return this.RankTreeKind(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Builds Roles from "Role" nodes. A guid stored as a PlugInRoleKind or PublicRoleKind is
        /// not found here.
        /// </summary>
        public Roles Roles(List<System.Guid> guids) {
            List<Role> result = new List<Role>();
            List<Node> nodes = this.WritableNodeSet.FindNodes("Role", guids);
            foreach (Node node in nodes) {
                result.Add(this.Role(node));
            }
            return new Roles(this, result);
        }
        
        /// <summary>
        /// Returns the Role for one guid, or null when no "Role" node matches.
        /// </summary>
        public Role Role(System.Guid guid) {
            List<Node> nodes = this.WritableNodeSet.FindNodes("Role", new List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return this.Role(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Collects RootPrivate entries for the guids. The list passed to RootPrivates contains
        /// exactly the converted nodes, in FindNodes order.
        /// </summary>
        public RootPrivates RootPrivates(List<System.Guid> guids) {
            List<RootPrivate> result = new List<RootPrivate>();
            List<Node> nodes = this.WritableNodeSet.FindNodes("RootPrivate", guids);
            foreach (Node node in nodes) {
                result.Add(this.RootPrivate(node));
            }
            return new RootPrivates(this, result);
        }
        
        /// <summary>
        /// Single RootPrivate lookup that follows the same null-on-empty rule as the other singular
        /// methods.
        /// </summary>
        public RootPrivate RootPrivate(System.Guid guid) {
            List<Node> nodes = this.WritableNodeSet.FindNodes("RootPrivate", new List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return this.RootPrivate(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Builds RsaPublicKeys from the nodes stored under the "RsaPublicKey" kind. This method
        /// only looks them up and does no key handling.
        /// </summary>
        public RsaPublicKeys RsaPublicKeys(List<System.Guid> guids) {
            List<RsaPublicKey> result = new List<RsaPublicKey>();
            List<Node> nodes = this.WritableNodeSet.FindNodes("RsaPublicKey", guids);
            foreach (Node node in nodes) {
                result.Add(this.RsaPublicKey(node));
            }
            return new RsaPublicKeys(this, result);
        }
        
        /// <summary>
        /// Returns the RsaPublicKey built from the first matching node, or null.
        /// </summary>
        public RsaPublicKey RsaPublicKey(System.Guid guid) {
            List<Node> nodes = this.WritableNodeSet.FindNodes("RsaPublicKey", new List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return this.RsaPublicKey(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Collects ServerAddOn entries and wraps them in ServerAddOns owned by this rule set.
        /// </summary>
        public ServerAddOns ServerAddOns(List<System.Guid> guids) {
            List<ServerAddOn> result = new List<ServerAddOn>();
            List<Node> nodes = this.WritableNodeSet.FindNodes("ServerAddOn", guids);
            foreach (Node node in nodes) {
                result.Add(this.ServerAddOn(node));
            }
            return new ServerAddOns(this, result);
        }
        
        /// <summary>
        /// Single ServerAddOn lookup. An unmatched guid gives null.
        /// </summary>
        public ServerAddOn ServerAddOn(System.Guid guid) {
            List<Node> nodes = this.WritableNodeSet.FindNodes("ServerAddOn", new List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return this.ServerAddOn(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// The collection type here is ServiceInformation_List, while the kind key and element type
        /// are "ServiceInformation". The string must keep following the element kind.
        /// </summary>
        public ServiceInformation_List ServiceInformation_List(List<System.Guid> guids) {
            List<ServiceInformation> result = new List<ServiceInformation>();
            List<Node> nodes = this.WritableNodeSet.FindNodes("ServiceInformation", guids);
            foreach (Node node in nodes) {
                result.Add(this.ServiceInformation(node));
            }
            return new ServiceInformation_List(this, result);
        }
        
        /// <summary>
        /// Returns one ServiceInformation converted from nodes[0], or null when the list is empty.
        /// </summary>
        public ServiceInformation ServiceInformation(System.Guid guid) {
            List<Node> nodes = this.WritableNodeSet.FindNodes("ServiceInformation", new List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return this.ServiceInformation(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Builds SingleNodeGetters from "SingleNodeGetter" nodes. The
        /// "SingleNodeGetterExpressionColumn" kind below is queried separately and is not included.
        /// </summary>
        public SingleNodeGetters SingleNodeGetters(List<System.Guid> guids) {
            List<SingleNodeGetter> result = new List<SingleNodeGetter>();
            List<Node> nodes = this.WritableNodeSet.FindNodes("SingleNodeGetter", guids);
            foreach (Node node in nodes) {
                result.Add(this.SingleNodeGetter(node));
            }
            return new SingleNodeGetters(this, result);
        }
        
        /// <summary>
        /// Single SingleNodeGetter lookup with the usual first-match-or-null result.
        /// </summary>
        public SingleNodeGetter SingleNodeGetter(System.Guid guid) {
            List<Node> nodes = this.WritableNodeSet.FindNodes("SingleNodeGetter", new List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return this.SingleNodeGetter(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Collects SingleNodeGetterExpressionColumn entries for the guids. Its key is the full
        /// "SingleNodeGetterExpressionColumn" name, so it selects only that kind.
        /// </summary>
        public SingleNodeGetterExpressionColumns SingleNodeGetterExpressionColumns(List<System.Guid> guids) {
            List<SingleNodeGetterExpressionColumn> result = new List<SingleNodeGetterExpressionColumn>();
            List<Node> nodes = this.WritableNodeSet.FindNodes("SingleNodeGetterExpressionColumn", guids);
            foreach (Node node in nodes) {
                result.Add(this.SingleNodeGetterExpressionColumn(node));
            }
            return new SingleNodeGetterExpressionColumns(this, result);
        }
        
        /// <summary>
        /// Returns one SingleNodeGetterExpressionColumn, or null when FindNodes finds none.
        /// </summary>
        public SingleNodeGetterExpressionColumn SingleNodeGetterExpressionColumn(System.Guid guid) {
            List<Node> nodes = this.WritableNodeSet.FindNodes("SingleNodeGetterExpressionColumn", new List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return this.SingleNodeGetterExpressionColumn(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// The collection is named SortColumns, but the element type and kind key are
        /// "SortingColumn". The string must stay equal to the element kind name under which the
        /// nodes are stored.
        /// </summary>
        public SortColumns SortColumns(List<System.Guid> guids) {
            List<SortingColumn> result = new List<SortingColumn>();
            List<Node> nodes = this.WritableNodeSet.FindNodes("SortingColumn", guids);
            foreach (Node node in nodes) {
                // Converts through the SortingColumn Node overload. There is no SortColumn method
                // in this lookup.
                result.Add(this.SortingColumn(node));
            }
            return new SortColumns(this, result);
        }
        
        /// <summary>
        /// Looks up one SortingColumn by guid. Null means no "SortingColumn" node has it.
        /// </summary>
        public SortingColumn SortingColumn(System.Guid guid) {
            List<Node> nodes = this.WritableNodeSet.FindNodes("SortingColumn", new List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return this.SortingColumn(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Collects SqlArgument entries. The "SqlArgument" key does not include "SqlArgumentInfo"
        /// nodes, which have their own pair.
        /// </summary>
        public SqlArguments SqlArguments(List<System.Guid> guids) {
            List<SqlArgument> result = new List<SqlArgument>();
            List<Node> nodes = this.WritableNodeSet.FindNodes("SqlArgument", guids);
            foreach (Node node in nodes) {
                result.Add(this.SqlArgument(node));
            }
            return new SqlArguments(this, result);
        }
        
        /// <summary>
        /// Returns one SqlArgument, or null when no node is found.
        /// </summary>
        public SqlArgument SqlArgument(System.Guid guid) {
            List<Node> nodes = this.WritableNodeSet.FindNodes("SqlArgument", new List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return this.SqlArgument(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Builds SqlArgumentInfos from "SqlArgumentInfo" nodes, converting each in the order
        /// returned.
        /// </summary>
        public SqlArgumentInfos SqlArgumentInfos(List<System.Guid> guids) {
            List<SqlArgumentInfo> result = new List<SqlArgumentInfo>();
            List<Node> nodes = this.WritableNodeSet.FindNodes("SqlArgumentInfo", guids);
            foreach (Node node in nodes) {
                result.Add(this.SqlArgumentInfo(node));
            }
            return new SqlArgumentInfos(this, result);
        }
        
        /// <summary>
        /// Single SqlArgumentInfo lookup with first-match-or-null behaviour.
        /// </summary>
        public SqlArgumentInfo SqlArgumentInfo(System.Guid guid) {
            List<Node> nodes = this.WritableNodeSet.FindNodes("SqlArgumentInfo", new List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return this.SqlArgumentInfo(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Collects SqlCall entries under the "SqlCall" key. SqlCallProcedure nodes are not
        /// included because they use a different key.
        /// </summary>
        public SqlCalls SqlCalls(List<System.Guid> guids) {
            List<SqlCall> result = new List<SqlCall>();
            List<Node> nodes = this.WritableNodeSet.FindNodes("SqlCall", guids);
            foreach (Node node in nodes) {
                result.Add(this.SqlCall(node));
            }
            return new SqlCalls(this, result);
        }
        
        /// <summary>
        /// Returns the SqlCall for one guid, or null.
        /// </summary>
        public SqlCall SqlCall(System.Guid guid) {
            List<Node> nodes = this.WritableNodeSet.FindNodes("SqlCall", new List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return this.SqlCall(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// The collection type is SqlCallsProcedure, with the plural on "Calls". The kind key and
        /// element type are still "SqlCallProcedure".
        /// </summary>
        public SqlCallsProcedure SqlCallsProcedure(List<System.Guid> guids) {
            List<SqlCallProcedure> result = new List<SqlCallProcedure>();
            List<Node> nodes = this.WritableNodeSet.FindNodes("SqlCallProcedure", guids);
            foreach (Node node in nodes) {
                result.Add(this.SqlCallProcedure(node));
            }
            return new SqlCallsProcedure(this, result);
        }
        
        /// <summary>
        /// Looks up one SqlCallProcedure. As with every singular method here, zero matches gives
        /// null and several matches give the first.
        /// </summary>
        public SqlCallProcedure SqlCallProcedure(System.Guid guid) {
            List<Node> nodes = this.WritableNodeSet.FindNodes("SqlCallProcedure", new List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return this.SqlCallProcedure(nodes[0]);
            }
            else {
                return null;
            }
        }
    }
}
