/*
 * Resolves guids into typed rule objects for a run of node kinds, from ModeLinkKind through
 * OnlyStateEvaluator, by querying WritableNodeSet.FindNodes with a kind-name string and a guid
 * list. Most kinds get a pair of lookups. The list form queries all given guids in one call,
 * converts each node it gets back, and wraps the results in a collection object built with this
 * rule set. The single form puts one guid into a one-element list, runs the same query, and
 * converts only the first node or returns null. The node-taking overload with the same name does
 * the conversion, so these methods only pick the kind name, run the query and shape the result.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using System;
using System.Collections.Generic;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public partial class TypedRuleSet : IDisposable
    {

                /// <summary>
                /// Looks up one ModeLinkKind by guid. The guid goes into a fresh one-element list
                /// because FindNodes takes a list, and the node-taking overload of the same name
                /// turns the match into the typed object.
                /// </summary>
                public ModeLinkKind ModeLinkKind(Guid guid)
        {
            // The kind name is a plain string the compiler does not check, so it has to be kept in
            // step with the type by hand.
            var nodes = WritableNodeSet.FindNodes(
                "ModeLinkKind",
                new List<Guid>(
                    new Guid[] { guid }
                    ));
            // Only the first match is used. If FindNodes yields three nodes for the guid, nodes[0]
            // is converted and the other two are ignored.
            if (nodes.Count > 0)
            {
                return ModeLinkKind(nodes[0]);
            }
            // No match gives null rather than an exception, so callers must check the result
            // before using it.
            return null;
        }

        /// <summary>
        /// Builds the ModeMandatoryOnlyKinds collection for a list of guids with one FindNodes
        /// call, instead of calling the single lookup once per guid.
        /// </summary>
        public ModeMandatoryOnlyKinds ModeMandatoryOnlyKinds(List<Guid> guids)
        {
            // Items are gathered here first and handed to the collection constructor at the end.
            var items = new List<ModeMandatoryOnlyKind>();
            var nodes = WritableNodeSet.FindNodes("ModeMandatoryOnlyKind", guids);
            // Adds one item per node FindNodes yields, in its order. If two of three guids match,
            // the collection holds two items, and no null placeholder is added for the missing
            // one.
            foreach (var node in nodes) {
                items.Add(ModeMandatoryOnlyKind(node));
            }
            // The collection gets this rule set as well as the items. It is built even when the
            // loop ran zero times, so the result is an empty collection rather than null.
            return new ModeMandatoryOnlyKinds(this, items);
        }

        /// <summary>
        /// Single-guid lookup for ModeMandatoryOnlyKind. It uses the same kind name as the list
        /// form above, so both read the same set of nodes.
        /// </summary>
        public ModeMandatoryOnlyKind ModeMandatoryOnlyKind(Guid guid)
        {
            var nodes = WritableNodeSet.FindNodes(
                "ModeMandatoryOnlyKind",
                new List<Guid>(
                    new Guid[] { guid }
                    ));
            if (nodes.Count > 0)
            {
                return ModeMandatoryOnlyKind(nodes[0]);
            }
            return null;
        }

        /// <summary>
        /// Gathers ModeMonoParentKind objects for all given guids. Guids that match nothing simply
        /// add nothing to the result.
        /// </summary>
        public ModeMonoParentKinds ModeMonoParentKinds(List<Guid> guids)
        {
            var items = new List<ModeMonoParentKind>();
            var nodes = WritableNodeSet.FindNodes("ModeMonoParentKind", guids);
            foreach (var node in nodes) {
                items.Add(ModeMonoParentKind(node));
            }
            return new ModeMonoParentKinds(this, items);
        }

        /// <summary>
        /// Returns the first ModeMonoParentKind node for the guid after conversion, or null when
        /// FindNodes finds none.
        /// </summary>
        public ModeMonoParentKind ModeMonoParentKind(Guid guid)
        {
            var nodes = WritableNodeSet.FindNodes(
                "ModeMonoParentKind",
                new List<Guid>(
                    new Guid[] { guid }
                    ));
            if (nodes.Count > 0)
            {
                return ModeMonoParentKind(nodes[0]);
            }
            return null;
        }

        /// <summary>
        /// List form for ModeOnlyKind. The guid list is passed to FindNodes as it is, so its
        /// contents decide what is queried.
        /// </summary>
        public ModeOnlyKinds ModeOnlyKinds(List<Guid> guids)
        {
            var items = new List<ModeOnlyKind>();
            var nodes = WritableNodeSet.FindNodes("ModeOnlyKind", guids);
            foreach (var node in nodes) {
                items.Add(ModeOnlyKind(node));
            }
            return new ModeOnlyKinds(this, items);
        }

        /// <summary>
        /// Resolves one ModeOnlyKind. With no match the method falls through to return null.
        /// </summary>
        public ModeOnlyKind ModeOnlyKind(Guid guid)
        {
            var nodes = WritableNodeSet.FindNodes(
                "ModeOnlyKind",
                new List<Guid>(
                    new Guid[] { guid }
                    ));
            if (nodes.Count > 0)
            {
                return ModeOnlyKind(nodes[0]);
            }
            return null;
        }

        /// <summary>
        /// Collects ModeOptionalOnlyKind items. If FindNodes yields nothing, the
        /// ModeOptionalOnlyKinds wrapper still comes back, holding no items.
        /// </summary>
        public ModeOptionalOnlyKinds ModeOptionalOnlyKinds(List<Guid> guids)
        {
            var items = new List<ModeOptionalOnlyKind>();
            var nodes = WritableNodeSet.FindNodes("ModeOptionalOnlyKind", guids);
            foreach (var node in nodes) {
                items.Add(ModeOptionalOnlyKind(node));
            }
            return new ModeOptionalOnlyKinds(this, items);
        }

        /// <summary>
        /// Finds a single ModeOptionalOnlyKind. Of several nodes for one guid, only index 0 becomes
        /// the result.
        /// </summary>
        public ModeOptionalOnlyKind ModeOptionalOnlyKind(Guid guid)
        {
            var nodes = WritableNodeSet.FindNodes(
                "ModeOptionalOnlyKind",
                new List<Guid>(
                    new Guid[] { guid }
                    ));
            if (nodes.Count > 0)
            {
                return ModeOptionalOnlyKind(nodes[0]);
            }
            return null;
        }

        /// <summary>
        /// The query uses the singular kind name "ModePrefix". The plural appears only in the
        /// collection type that wraps the converted items.
        /// </summary>
        public ModePrefixes ModePrefixes(List<Guid> guids)
        {
            var items = new List<ModePrefix>();
            var nodes = WritableNodeSet.FindNodes("ModePrefix", guids);
            foreach (var node in nodes) {
                items.Add(ModePrefix(node));
            }
            return new ModePrefixes(this, items);
        }

        /// <summary>
        /// Single ModePrefix lookup: builds a one-element guid list, then converts nodes[0] if
        /// present, else returns null.
        /// </summary>
        public ModePrefix ModePrefix(Guid guid)
        {
            var nodes = WritableNodeSet.FindNodes(
                "ModePrefix",
                new List<Guid>(
                    new Guid[] { guid }
                    ));
            if (nodes.Count > 0)
            {
                return ModePrefix(nodes[0]);
            }
            return null;
        }

        /// <summary>
        /// Turns every ModeTreeKind node found for the guids into a typed item, keeping the order
        /// FindNodes gives, and wraps them with this rule set.
        /// </summary>
        public ModeTreeKinds ModeTreeKinds(List<Guid> guids)
        {
            var items = new List<ModeTreeKind>();
            var nodes = WritableNodeSet.FindNodes("ModeTreeKind", guids);
            foreach (var node in nodes) {
                items.Add(ModeTreeKind(node));
            }
            return new ModeTreeKinds(this, items);
        }

        /// <summary>
        /// Returns the ModeTreeKind for one guid, or null. Each call makes its own FindNodes query,
        /// so callers needing several should use the list form.
        /// </summary>
        public ModeTreeKind ModeTreeKind(Guid guid)
        {
            var nodes = WritableNodeSet.FindNodes(
                "ModeTreeKind",
                new List<Guid>(
                    new Guid[] { guid }
                    ));
            if (nodes.Count > 0)
            {
                return ModeTreeKind(nodes[0]);
            }
            return null;
        }

        /// <summary>
        /// Collects ModifyingColumn items for the guids. The ModifyingColumns collection receives
        /// this rule set alongside the items.
        /// </summary>
        public ModifyingColumns ModifyingColumns(List<Guid> guids)
        {
            var items = new List<ModifyingColumn>();
            var nodes = WritableNodeSet.FindNodes("ModifyingColumn", guids);
            foreach (var node in nodes) {
                items.Add(ModifyingColumn(node));
            }
            return new ModifyingColumns(this, items);
        }

        /// <summary>
        /// One-guid ModifyingColumn lookup, returning null when nothing is found.
        /// </summary>
        public ModifyingColumn ModifyingColumn(Guid guid)
        {
            var nodes = WritableNodeSet.FindNodes(
                "ModifyingColumn",
                new List<Guid>(
                    new Guid[] { guid }
                    ));
            if (nodes.Count > 0)
            {
                return ModifyingColumn(nodes[0]);
            }
            return null;
        }

        /// <summary>
        /// Queries the "MonoParentGuiVertex" kind for all guids. The collection type uses the
        /// plural MonoParentGuiVertices, but the kind string stays singular.
        /// </summary>
        public MonoParentGuiVertices MonoParentGuiVertices(List<Guid> guids)
        {
            var items = new List<MonoParentGuiVertex>();
            var nodes = WritableNodeSet.FindNodes("MonoParentGuiVertex", guids);
            foreach (var node in nodes) {
                items.Add(MonoParentGuiVertex(node));
            }
            return new MonoParentGuiVertices(this, items);
        }

        /// <summary>
        /// Converts the first MonoParentGuiVertex node found for the guid. An empty result yields
        /// null.
        /// </summary>
        public MonoParentGuiVertex MonoParentGuiVertex(Guid guid)
        {
            var nodes = WritableNodeSet.FindNodes(
                "MonoParentGuiVertex",
                new List<Guid>(
                    new Guid[] { guid }
                    ));
            if (nodes.Count > 0)
            {
                return MonoParentGuiVertex(nodes[0]);
            }
            return null;
        }

        /// <summary>
        /// Builds MonoParentKinds from every "MonoParentKind" node FindNodes returns for the guids,
        /// one item per node.
        /// </summary>
        public MonoParentKinds MonoParentKinds(List<Guid> guids)
        {
            var items = new List<MonoParentKind>();
            var nodes = WritableNodeSet.FindNodes("MonoParentKind", guids);
            foreach (var node in nodes) {
                items.Add(MonoParentKind(node));
            }
            return new MonoParentKinds(this, items);
        }

        /// <summary>
        /// Looks up a single MonoParentKind. This is separate from ModeMonoParentKind above, which
        /// queries the kind name "ModeMonoParentKind".
        /// </summary>
        public MonoParentKind MonoParentKind(Guid guid)
        {
            var nodes = WritableNodeSet.FindNodes(
                "MonoParentKind",
                new List<Guid>(
                    new Guid[] { guid }
                    ));
            if (nodes.Count > 0)
            {
                return MonoParentKind(nodes[0]);
            }
            return null;
        }

        /// <summary>
        /// Gathers MonoParentVertex items for the guids into a MonoParentVertices collection. Zero
        /// matches give an empty collection.
        /// </summary>
        public MonoParentVertices MonoParentVertices(List<Guid> guids)
        {
            var items = new List<MonoParentVertex>();
            var nodes = WritableNodeSet.FindNodes("MonoParentVertex", guids);
            foreach (var node in nodes) {
                items.Add(MonoParentVertex(node));
            }
            return new MonoParentVertices(this, items);
        }

        /// <summary>
        /// Returns one MonoParentVertex or null. If FindNodes yields two nodes for the guid, the
        /// second is dropped.
        /// </summary>
        public MonoParentVertex MonoParentVertex(Guid guid)
        {
            var nodes = WritableNodeSet.FindNodes(
                "MonoParentVertex",
                new List<Guid>(
                    new Guid[] { guid }
                    ));
            if (nodes.Count > 0)
            {
                return MonoParentVertex(nodes[0]);
            }
            return null;
        }

        /// <summary>
        /// List lookup for the "MonoParentWayVertex" kind. Each node is converted through the
        /// overload that takes a node.
        /// </summary>
        public MonoParentWayVertices MonoParentWayVertices(List<Guid> guids)
        {
            var items = new List<MonoParentWayVertex>();
            var nodes = WritableNodeSet.FindNodes("MonoParentWayVertex", guids);
            foreach (var node in nodes) {
                items.Add(MonoParentWayVertex(node));
            }
            return new MonoParentWayVertices(this, items);
        }

        /// <summary>
        /// Single MonoParentWayVertex by guid. The null result on no match is the only sign that
        /// nothing was found.
        /// </summary>
        public MonoParentWayVertex MonoParentWayVertex(Guid guid)
        {
            var nodes = WritableNodeSet.FindNodes(
                "MonoParentWayVertex",
                new List<Guid>(
                    new Guid[] { guid }
                    ));
            if (nodes.Count > 0)
            {
                return MonoParentWayVertex(nodes[0]);
            }
            return null;
        }

        /// <summary>
        /// Collects NodeFiltering items for the guids. The items list grows by one element per
        /// node, so its size equals the node count.
        /// </summary>
        public NodeFilterings NodeFilterings(List<Guid> guids)
        {
            var items = new List<NodeFiltering>();
            var nodes = WritableNodeSet.FindNodes("NodeFiltering", guids);
            foreach (var node in nodes) {
                items.Add(NodeFiltering(node));
            }
            return new NodeFilterings(this, items);
        }

        /// <summary>
        /// Resolves one NodeFiltering from the first matching node, or returns null.
        /// </summary>
        public NodeFiltering NodeFiltering(Guid guid)
        {
            var nodes = WritableNodeSet.FindNodes(
                "NodeFiltering",
                new List<Guid>(
                    new Guid[] { guid }
                    ));
            if (nodes.Count > 0)
            {
                return NodeFiltering(nodes[0]);
            }
            return null;
        }

        /// <summary>
        /// Builds NodeGetters from the "NodeGetter" nodes found for the guids.
        /// </summary>
        public NodeGetters NodeGetters(List<Guid> guids)
        {
            var items = new List<NodeGetter>();
            var nodes = WritableNodeSet.FindNodes("NodeGetter", guids);
            foreach (var node in nodes) {
                items.Add(NodeGetter(node));
            }
            return new NodeGetters(this, items);
        }

        /// <summary>
        /// Single NodeGetter lookup. As in every single form here, the lone guid is placed in a new
        /// list before querying.
        /// </summary>
        public NodeGetter NodeGetter(Guid guid)
        {
            var nodes = WritableNodeSet.FindNodes(
                "NodeGetter",
                new List<Guid>(
                    new Guid[] { guid }
                    ));
            if (nodes.Count > 0)
            {
                return NodeGetter(nodes[0]);
            }
            return null;
        }

        /// <summary>
        /// Collects NodeListGetter items. This kind is queried by the name "NodeListGetter", apart
        /// from "NodeGetter" above.
        /// </summary>
        public NodeListGetters NodeListGetters(List<Guid> guids)
        {
            var items = new List<NodeListGetter>();
            var nodes = WritableNodeSet.FindNodes("NodeListGetter", guids);
            foreach (var node in nodes) {
                items.Add(NodeListGetter(node));
            }
            return new NodeListGetters(this, items);
        }

        /// <summary>
        /// Returns the first NodeListGetter node for the guid after conversion, or null when none
        /// matched.
        /// </summary>
        public NodeListGetter NodeListGetter(Guid guid)
        {
            var nodes = WritableNodeSet.FindNodes(
                "NodeListGetter",
                new List<Guid>(
                    new Guid[] { guid }
                    ));
            if (nodes.Count > 0)
            {
                return NodeListGetter(nodes[0]);
            }
            return null;
        }

        /// <summary>
        /// List form for NodeListGetterExpressionColumn. If three guids each match one node, the
        /// collection holds three items in the order FindNodes gives.
        /// </summary>
        public NodeListGetterExpressionColumns NodeListGetterExpressionColumns(List<Guid> guids)
        {
            var items = new List<NodeListGetterExpressionColumn>();
            var nodes = WritableNodeSet.FindNodes("NodeListGetterExpressionColumn", guids);
            foreach (var node in nodes) {
                items.Add(NodeListGetterExpressionColumn(node));
            }
            return new NodeListGetterExpressionColumns(this, items);
        }

        /// <summary>
        /// Finds one NodeListGetterExpressionColumn, or returns null if the query comes back empty.
        /// </summary>
        public NodeListGetterExpressionColumn NodeListGetterExpressionColumn(Guid guid)
        {
            var nodes = WritableNodeSet.FindNodes(
                "NodeListGetterExpressionColumn",
                new List<Guid>(
                    new Guid[] { guid }
                    ));
            if (nodes.Count > 0)
            {
                return NodeListGetterExpressionColumn(nodes[0]);
            }
            return null;
        }

        /// <summary>
        /// Collects NodeSorting items into a NodeSortings collection built with this rule set.
        /// </summary>
        public NodeSortings NodeSortings(List<Guid> guids)
        {
            var items = new List<NodeSorting>();
            var nodes = WritableNodeSet.FindNodes("NodeSorting", guids);
            foreach (var node in nodes) {
                items.Add(NodeSorting(node));
            }
            return new NodeSortings(this, items);
        }

        /// <summary>
        /// Single NodeSorting lookup that uses only nodes[0] of the result.
        /// </summary>
        public NodeSorting NodeSorting(Guid guid)
        {
            var nodes = WritableNodeSet.FindNodes(
                "NodeSorting",
                new List<Guid>(
                    new Guid[] { guid }
                    ));
            if (nodes.Count > 0)
            {
                return NodeSorting(nodes[0]);
            }
            return null;
        }

        /// <summary>
        /// Builds OneToOneAttributeEvaluators from the nodes of kind "OneToOneAttributeEvaluator".
        /// </summary>
        public OneToOneAttributeEvaluators OneToOneAttributeEvaluators(List<Guid> guids)
        {
            var items = new List<OneToOneAttributeEvaluator>();
            var nodes = WritableNodeSet.FindNodes("OneToOneAttributeEvaluator", guids);
            foreach (var node in nodes) {
                items.Add(OneToOneAttributeEvaluator(node));
            }
            return new OneToOneAttributeEvaluators(this, items);
        }

        /// <summary>
        /// Returns one OneToOneAttributeEvaluator, or null when FindNodes yields no node.
        /// </summary>
        public OneToOneAttributeEvaluator OneToOneAttributeEvaluator(Guid guid)
        {
            var nodes = WritableNodeSet.FindNodes(
                "OneToOneAttributeEvaluator",
                new List<Guid>(
                    new Guid[] { guid }
                    ));
            if (nodes.Count > 0)
            {
                return OneToOneAttributeEvaluator(nodes[0]);
            }
            return null;
        }

        /// <summary>
        /// Collects OneToOneEvaluator items. Its kind name differs from the attribute, field and
        /// state variants around it, so each variant is queried on its own.
        /// </summary>
        public OneToOneEvaluators OneToOneEvaluators(List<Guid> guids)
        {
            var items = new List<OneToOneEvaluator>();
            var nodes = WritableNodeSet.FindNodes("OneToOneEvaluator", guids);
            foreach (var node in nodes) {
                items.Add(OneToOneEvaluator(node));
            }
            return new OneToOneEvaluators(this, items);
        }

        /// <summary>
        /// Single OneToOneEvaluator by guid, returning null on no match.
        /// </summary>
        public OneToOneEvaluator OneToOneEvaluator(Guid guid)
        {
            var nodes = WritableNodeSet.FindNodes(
                "OneToOneEvaluator",
                new List<Guid>(
                    new Guid[] { guid }
                    ));
            if (nodes.Count > 0)
            {
                return OneToOneEvaluator(nodes[0]);
            }
            return null;
        }

        /// <summary>
        /// Gathers OneToOneFieldEvaluator items for the guids, converting each node in turn.
        /// </summary>
        public OneToOneFieldEvaluators OneToOneFieldEvaluators(List<Guid> guids)
        {
            var items = new List<OneToOneFieldEvaluator>();
            var nodes = WritableNodeSet.FindNodes("OneToOneFieldEvaluator", guids);
            foreach (var node in nodes) {
                items.Add(OneToOneFieldEvaluator(node));
            }
            return new OneToOneFieldEvaluators(this, items);
        }

        /// <summary>
        /// Looks up one OneToOneFieldEvaluator, taking the first node found.
        /// </summary>
        public OneToOneFieldEvaluator OneToOneFieldEvaluator(Guid guid)
        {
            var nodes = WritableNodeSet.FindNodes(
                "OneToOneFieldEvaluator",
                new List<Guid>(
                    new Guid[] { guid }
                    ));
            if (nodes.Count > 0)
            {
                return OneToOneFieldEvaluator(nodes[0]);
            }
            return null;
        }

        /// <summary>
        /// Builds OneToOneStateEvaluators. An empty guid list leaves the outcome to FindNodes, and
        /// whatever it yields is converted item by item.
        /// </summary>
        public OneToOneStateEvaluators OneToOneStateEvaluators(List<Guid> guids)
        {
            var items = new List<OneToOneStateEvaluator>();
            var nodes = WritableNodeSet.FindNodes("OneToOneStateEvaluator", guids);
            foreach (var node in nodes) {
                items.Add(OneToOneStateEvaluator(node));
            }
            return new OneToOneStateEvaluators(this, items);
        }

        /// <summary>
        /// Single OneToOneStateEvaluator lookup, returning null when FindNodes yields nothing.
        /// </summary>
        public OneToOneStateEvaluator OneToOneStateEvaluator(Guid guid)
        {
            var nodes = WritableNodeSet.FindNodes(
                "OneToOneStateEvaluator",
                new List<Guid>(
                    new Guid[] { guid }
                    ));
            if (nodes.Count > 0)
            {
                return OneToOneStateEvaluator(nodes[0]);
            }
            return null;
        }

        /// <summary>
        /// Collects OnlyEdge items for the guids into an OnlyEdges collection.
        /// </summary>
        public OnlyEdges OnlyEdges(List<Guid> guids)
        {
            var items = new List<OnlyEdge>();
            var nodes = WritableNodeSet.FindNodes("OnlyEdge", guids);
            foreach (var node in nodes) {
                items.Add(OnlyEdge(node));
            }
            return new OnlyEdges(this, items);
        }

        /// <summary>
        /// Returns the OnlyEdge for one guid, or null.
        /// </summary>
        public OnlyEdge OnlyEdge(Guid guid)
        {
            var nodes = WritableNodeSet.FindNodes(
                "OnlyEdge",
                new List<Guid>(
                    new Guid[] { guid }
                    ));
            if (nodes.Count > 0)
            {
                return OnlyEdge(nodes[0]);
            }
            return null;
        }

        /// <summary>
        /// Builds OnlyEvaluators from every "OnlyEvaluator" node found. Each conversion runs during
        /// the loop, before the collection is created.
        /// </summary>
        public OnlyEvaluators OnlyEvaluators(List<Guid> guids)
        {
            var items = new List<OnlyEvaluator>();
            var nodes = WritableNodeSet.FindNodes("OnlyEvaluator", guids);
            foreach (var node in nodes) {
                items.Add(OnlyEvaluator(node));
            }
            return new OnlyEvaluators(this, items);
        }

        /// <summary>
        /// Single OnlyEvaluator lookup. If several nodes come back for the guid, only the first
        /// counts.
        /// </summary>
        public OnlyEvaluator OnlyEvaluator(Guid guid)
        {
            var nodes = WritableNodeSet.FindNodes(
                "OnlyEvaluator",
                new List<Guid>(
                    new Guid[] { guid }
                    ));
            if (nodes.Count > 0)
            {
                return OnlyEvaluator(nodes[0]);
            }
            return null;
        }

        /// <summary>
        /// Collects OnlyFieldEvaluator items, one per node FindNodes returns.
        /// </summary>
        public OnlyFieldEvaluators OnlyFieldEvaluators(List<Guid> guids)
        {
            var items = new List<OnlyFieldEvaluator>();
            var nodes = WritableNodeSet.FindNodes("OnlyFieldEvaluator", guids);
            foreach (var node in nodes) {
                items.Add(OnlyFieldEvaluator(node));
            }
            return new OnlyFieldEvaluators(this, items);
        }

        /// <summary>
        /// Resolves one OnlyFieldEvaluator, or yields null.
        /// </summary>
        public OnlyFieldEvaluator OnlyFieldEvaluator(Guid guid)
        {
            var nodes = WritableNodeSet.FindNodes(
                "OnlyFieldEvaluator",
                new List<Guid>(
                    new Guid[] { guid }
                    ));
            if (nodes.Count > 0)
            {
                return OnlyFieldEvaluator(nodes[0]);
            }
            return null;
        }

        /// <summary>
        /// Queries the singular kind "OnlyGuiVertex" and wraps the results in the plural
        /// OnlyGuiVertices type.
        /// </summary>
        public OnlyGuiVertices OnlyGuiVertices(List<Guid> guids)
        {
            var items = new List<OnlyGuiVertex>();
            var nodes = WritableNodeSet.FindNodes("OnlyGuiVertex", guids);
            foreach (var node in nodes) {
                items.Add(OnlyGuiVertex(node));
            }
            return new OnlyGuiVertices(this, items);
        }

        /// <summary>
        /// Single OnlyGuiVertex lookup built from the first node found.
        /// </summary>
        public OnlyGuiVertex OnlyGuiVertex(Guid guid)
        {
            var nodes = WritableNodeSet.FindNodes(
                "OnlyGuiVertex",
                new List<Guid>(
                    new Guid[] { guid }
                    ));
            if (nodes.Count > 0)
            {
                return OnlyGuiVertex(nodes[0]);
            }
            return null;
        }

        /// <summary>
        /// Builds OnlyKinds from the "OnlyKind" nodes for the guids. This is separate from
        /// ModeOnlyKind, which uses a different kind name.
        /// </summary>
        public OnlyKinds OnlyKinds(List<Guid> guids)
        {
            var items = new List<OnlyKind>();
            var nodes = WritableNodeSet.FindNodes("OnlyKind", guids);
            foreach (var node in nodes) {
                items.Add(OnlyKind(node));
            }
            return new OnlyKinds(this, items);
        }

        /// <summary>
        /// Returns one OnlyKind, or null when the query finds nothing.
        /// </summary>
        public OnlyKind OnlyKind(Guid guid)
        {
            var nodes = WritableNodeSet.FindNodes(
                "OnlyKind",
                new List<Guid>(
                    new Guid[] { guid }
                    ));
            if (nodes.Count > 0)
            {
                return OnlyKind(nodes[0]);
            }
            return null;
        }

        /// <summary>
        /// Collects OnlyNodeAction items for the guids, one per node returned.
        /// </summary>
        public OnlyNodeActions OnlyNodeActions(List<Guid> guids)
        {
            var items = new List<OnlyNodeAction>();
            var nodes = WritableNodeSet.FindNodes("OnlyNodeAction", guids);
            foreach (var node in nodes) {
                items.Add(OnlyNodeAction(node));
            }
            return new OnlyNodeActions(this, items);
        }

        /// <summary>
        /// Single OnlyNodeAction lookup. Null means FindNodes returned no node for this kind and
        /// guid.
        /// </summary>
        public OnlyNodeAction OnlyNodeAction(Guid guid)
        {
            var nodes = WritableNodeSet.FindNodes(
                "OnlyNodeAction",
                new List<Guid>(
                    new Guid[] { guid }
                    ));
            if (nodes.Count > 0)
            {
                return OnlyNodeAction(nodes[0]);
            }
            return null;
        }

        /// <summary>
        /// Builds OnlyParentNodeColumns from the nodes found under "OnlyParentNodeColumn".
        /// </summary>
        public OnlyParentNodeColumns OnlyParentNodeColumns(List<Guid> guids)
        {
            var items = new List<OnlyParentNodeColumn>();
            var nodes = WritableNodeSet.FindNodes("OnlyParentNodeColumn", guids);
            foreach (var node in nodes) {
                items.Add(OnlyParentNodeColumn(node));
            }
            return new OnlyParentNodeColumns(this, items);
        }

        /// <summary>
        /// Looks up one OnlyParentNodeColumn, converting nodes[0] when present.
        /// </summary>
        public OnlyParentNodeColumn OnlyParentNodeColumn(Guid guid)
        {
            var nodes = WritableNodeSet.FindNodes(
                "OnlyParentNodeColumn",
                new List<Guid>(
                    new Guid[] { guid }
                    ));
            if (nodes.Count > 0)
            {
                return OnlyParentNodeColumn(nodes[0]);
            }
            return null;
        }

        /// <summary>
        /// Collects OnlyStateEvaluator items. Like the other list forms, it makes one FindNodes
        /// call however many guids are given.
        /// </summary>
        public OnlyStateEvaluators OnlyStateEvaluators(List<Guid> guids)
        {
            var items = new List<OnlyStateEvaluator>();
            var nodes = WritableNodeSet.FindNodes("OnlyStateEvaluator", guids);
            foreach (var node in nodes) {
                items.Add(OnlyStateEvaluator(node));
            }
            return new OnlyStateEvaluators(this, items);
        }

        /// <summary>
        /// Single OnlyStateEvaluator lookup, returning the converted first match or null.
        /// </summary>
        public OnlyStateEvaluator OnlyStateEvaluator(Guid guid)
        {
            var nodes = WritableNodeSet.FindNodes(
                "OnlyStateEvaluator",
                new List<Guid>(
                    new Guid[] { guid }
                    ));
            if (nodes.Count > 0)
            {
                return OnlyStateEvaluator(nodes[0]);
            }
            return null;
        }

    }

}
