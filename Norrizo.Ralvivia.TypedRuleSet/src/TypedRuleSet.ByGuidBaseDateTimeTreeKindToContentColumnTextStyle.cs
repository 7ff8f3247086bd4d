/*
 * Turns guids into typed wrapper objects, with one or two lookup methods per node kind. Each
 * method asks WritableNodeSet.FindNodes for nodes of a named kind among the given guids. It then
 * passes each Node it gets back to a same-named overload that takes a Node and builds the typed
 * object. Single-guid methods wrap the guid in a one-element list and return the first match, or
 * null when nothing comes back. Multi-guid methods convert every returned node in the order
 * FindNodes gives them, then wrap the list in a plural collection that also receives this rule
 * set. These methods keep no state of their own between calls.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using System;
using System.Collections.Generic;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public partial class TypedRuleSet : IDisposable
    {
        ///<summary>
        /// get NodeKind BaseDateTimeTreeKind by guid.
        ///</summary>
        public BaseDateTimeTreeKind BaseDateTimeTreeKind(System.Guid guid)
        {
            // The string literal names the kind to search for. The guid goes into a new
            // one-element list because FindNodes takes a list of guids, so each single lookup
            // allocates one small list.
            List<Node> result = WritableNodeSet.FindNodes("BaseDateTimeTreeKind", new List<Guid>() { guid });
            // If FindNodes returns no node for the guid, Count is 0 and control falls through to
            // the null return, so callers must test for null before using the result.
            if (result.Count > 0)
            {
                // result[0] is a Node, not a Guid, so this binds to the Node overload rather than
                // calling this method again; there is no recursion. When FindNodes returns two or
                // more nodes, only the first one is converted and the rest are ignored.
                return BaseDateTimeTreeKind(result[0]);
            }
            // Not finding the guid gives null rather than an exception. A caller that dereferences
            // the result without checking it will throw NullReferenceException.
            return null;
        }

        ///<summary>
        /// get NodeKind BaseDecimalTreeKind by guids.
        ///</summary>
        public BaseDecimalTreeKinds BaseDecimalTreeKinds(List<Guid> guids)
        {
            // Converted items are gathered in a plain list first, so the plural wrapper is built
            // once from the complete set.
            List<BaseDecimalTreeKind> results = new List<BaseDecimalTreeKind>();
            // All guids go to FindNodes in one call, not one call per guid. The number of items in
            // the result comes from the nodes returned, not from the number of guids requested.
            var Nodes = WritableNodeSet.FindNodes("BaseDecimalTreeKind", guids);
            foreach (var Node in Nodes)
            {
                // Each returned node is converted by the Node overload. For example, with guids
                // {a, b, c} and two matching nodes, the loop runs twice and results ends with two
                // items.
                results.Add(BaseDecimalTreeKind(Node));
            }

            // The collection receives this rule set together with the items. If no nodes came
            // back, it wraps an empty list instead of being null, unlike the single-guid lookups.
            return new BaseDecimalTreeKinds(this, results);
        }

        ///<summary>
        /// get NodeKind BaseDecimalTreeKind by guid.
        ///</summary>
        public BaseDecimalTreeKind BaseDecimalTreeKind(System.Guid guid)
        {
            // The kind string here and the overload called below must name the same kind.
            // Otherwise nodes of one kind would be handed to the converter of another.
            List<Node> result = WritableNodeSet.FindNodes("BaseDecimalTreeKind", new List<Guid>() { guid });
            if (result.Count > 0)
            {
                // Only the first match is used, so the result is the same as taking index 0 of the
                // multi-guid version called with this one guid.
                return BaseDecimalTreeKind(result[0]);
            }
            // A null here tells the caller no BaseDecimalTreeKind was found for the guid.
            return null;
        }

        ///<summary>
        /// get NodeKind BaseHeapKind by guids.
        ///</summary>
        public BaseHeapKinds BaseHeapKinds(List<Guid> guids)
        {
            List<BaseHeapKind> results = new List<BaseHeapKind>();
            // The literal "BaseHeapKind" selects the kind; renaming the kind in the node set
            // without changing this string would make every lookup here come back empty.
            var Nodes = WritableNodeSet.FindNodes("BaseHeapKind", guids);
            foreach (var Node in Nodes)
            {
                // One typed item is added for every node FindNodes returns, so if the returned
                // list holds the same node twice, it is converted twice.
                results.Add(BaseHeapKind(Node));
            }

            // The plural type is built directly from the list filled above; this method does no
            // sorting or removal of duplicates.
            return new BaseHeapKinds(this, results);
        }

        ///<summary>
        /// get NodeKind BaseHeapKind by guid.
        ///</summary>
        public BaseHeapKind BaseHeapKind(System.Guid guid)
        {
            // The single-guid form reuses the same FindNodes entry point as the plural form, just
            // with a list of length one.
            List<Node> result = WritableNodeSet.FindNodes("BaseHeapKind", new List<Guid>() { guid });
            if (result.Count > 0)
            {
                // Conversion is left entirely to the Node overload; this method only chooses which
                // node to convert.
                return BaseHeapKind(result[0]);
            }
            return null;
        }

        ///<summary>
        /// get NodeKind BaseIntTreeKind by guids.
        ///</summary>
        public BaseIntTreeKinds BaseIntTreeKinds(List<Guid> guids)
        {
            List<BaseIntTreeKind> results = new List<BaseIntTreeKind>();
            // The guids list is passed straight through to FindNodes, so any null or empty-list
            // handling depends on FindNodes, not on this method.
            var Nodes = WritableNodeSet.FindNodes("BaseIntTreeKind", guids);
            foreach (var Node in Nodes)
            {
                // The items keep the order in which FindNodes returned the nodes, which may differ
                // from the order of the requested guids.
                results.Add(BaseIntTreeKind(Node));
            }

            // Wrapping the list with this lets the collection refer back to the rule set that
            // produced it.
            return new BaseIntTreeKinds(this, results);
        }

        ///<summary>
        /// get NodeKind BaseIntTreeKind by guid.
        ///</summary>
        public BaseIntTreeKind BaseIntTreeKind(System.Guid guid)
        {
            // A guid that exists only under a different kind name is not requested here, because
            // the search is limited to "BaseIntTreeKind".
            List<Node> result = WritableNodeSet.FindNodes("BaseIntTreeKind", new List<Guid>() { guid });
            if (result.Count > 0)
            {
                return BaseIntTreeKind(result[0]);
            }
            // The single-guid lookups in this file all end with this same null fallback.
            return null;
        }

        ///<summary>
        /// get NodeKind BaseKind by guids.
        ///</summary>
        public BaseKinds BaseKinds(List<Guid> guids)
        {
            List<BaseKind> results = new List<BaseKind>();
            // The plural lookups differ only in the kind literal, the item type and the collection
            // type; a new kind needs all three changed together.
            var Nodes = WritableNodeSet.FindNodes("BaseKind", guids);
            foreach (var Node in Nodes)
            {
                // The BaseKind(Node) overload builds each item; the Guid overload of the same name
                // is not used inside this loop.
                results.Add(BaseKind(Node));
            }

            // Callers get a BaseKinds collection even when results is empty.
            return new BaseKinds(this, results);
        }

        ///<summary>
        /// get NodeKind BaseKind by guid.
        ///</summary>
        public BaseKind BaseKind(System.Guid guid)
        {
            // The search uses the same "BaseKind" literal as the plural method above, so both
            // forms see the same set of nodes.
            List<Node> result = WritableNodeSet.FindNodes("BaseKind", new List<Guid>() { guid });
            if (result.Count > 0)
            {
                // If several nodes share the guid, the first one FindNodes returns wins.
                return BaseKind(result[0]);
            }
            return null;
        }

        ///<summary>
        /// get NodeKind BaseLinkKind by guids.
        ///</summary>
        public BaseLinkKinds BaseLinkKinds(List<Guid> guids)
        {
            List<BaseLinkKind> results = new List<BaseLinkKind>();
            // The literal "BaseLinkKind" must match the kind name used when the nodes were stored
            // in the node set.
            var Nodes = WritableNodeSet.FindNodes("BaseLinkKind", guids);
            foreach (var Node in Nodes)
            {
                // The loop does no null check on the converted item; it adds whatever the Node
                // overload returns.
                results.Add(BaseLinkKind(Node));
            }

            // The BaseLinkKinds collection receives ownership of this list, and the list is not
            // referenced here again after this point.
            return new BaseLinkKinds(this, results);
        }

        ///<summary>
        /// get NodeKind BaseLinkKind by guid.
        ///</summary>
        public BaseLinkKind BaseLinkKind(System.Guid guid)
        {
            // The guid is wrapped fresh on each call, so repeated single lookups of the same guid
            // each run a full FindNodes search.
            List<Node> result = WritableNodeSet.FindNodes("BaseLinkKind", new List<Guid>() { guid });
            if (result.Count > 0)
            {
                // The match is converted into a typed BaseLinkKind through the Node overload.
                return BaseLinkKind(result[0]);
            }
            return null;
        }

        ///<summary>
        /// get NodeKind BaseMandatoryOnlyKind by guids.
        ///</summary>
        public BaseMandatoryOnlyKinds BaseMandatoryOnlyKinds(List<Guid> guids)
        {
            List<BaseMandatoryOnlyKind> results = new List<BaseMandatoryOnlyKind>();
            // One FindNodes call covers every requested guid for this kind.
            var Nodes = WritableNodeSet.FindNodes("BaseMandatoryOnlyKind", guids);
            foreach (var Node in Nodes)
            {
                // Items are appended in the same order as the nodes FindNodes returned.
                results.Add(BaseMandatoryOnlyKind(Node));
            }

            return new BaseMandatoryOnlyKinds(this, results);
        }

        ///<summary>
        /// get NodeKind BaseMandatoryOnlyKind by guid.
        ///</summary>
        public BaseMandatoryOnlyKind BaseMandatoryOnlyKind(System.Guid guid)
        {
            // The single lookup for BaseMandatoryOnlyKind follows the same steps: build the list,
            // search, take the first match, or return null.
            List<Node> result = WritableNodeSet.FindNodes("BaseMandatoryOnlyKind", new List<Guid>() { guid });
            if (result.Count > 0)
            {
                // Index 0 is read only after the Count check above, so an empty result cannot
                // throw an index error here.
                return BaseMandatoryOnlyKind(result[0]);
            }
            return null;
        }

        ///<summary>
        /// get NodeKind BaseMonoParentKind by guids.
        ///</summary>
        public BaseMonoParentKinds BaseMonoParentKinds(List<Guid> guids)
        {
            List<BaseMonoParentKind> results = new List<BaseMonoParentKind>();
            // The search is restricted to nodes whose kind is "BaseMonoParentKind".
            var Nodes = WritableNodeSet.FindNodes("BaseMonoParentKind", guids);
            foreach (var Node in Nodes)
            {
                results.Add(BaseMonoParentKind(Node));
            }

            // The result pairs the converted items with this rule set, just like every other
            // plural lookup in the file.
            return new BaseMonoParentKinds(this, results);
        }

        ///<summary>
        /// get NodeKind BaseMonoParentKind by guid.
        ///</summary>
        public BaseMonoParentKind BaseMonoParentKind(System.Guid guid)
        {
            // This lookup costs the same as a one-guid call to the plural method, but returns the
            // item itself instead of a collection.
            List<Node> result = WritableNodeSet.FindNodes("BaseMonoParentKind", new List<Guid>() { guid });
            if (result.Count > 0)
            {
                return BaseMonoParentKind(result[0]);
            }
            return null;
        }

        ///<summary>
        /// get NodeKind BaseOnlyKind by guids.
        ///</summary>
        public BaseOnlyKinds BaseOnlyKinds(List<Guid> guids)
        {
            List<BaseOnlyKind> results = new List<BaseOnlyKind>();
            // The guids are forwarded unchanged; this method neither copies nor deduplicates them
            // before the search.
            var Nodes = WritableNodeSet.FindNodes("BaseOnlyKind", guids);
            foreach (var Node in Nodes)
            {
                results.Add(BaseOnlyKind(Node));
            }

            // An empty BaseOnlyKinds comes back when none of the guids match.
            return new BaseOnlyKinds(this, results);
        }

        ///<summary>
        /// get NodeKind BaseOnlyKind by guid.
        ///</summary>
        public BaseOnlyKind BaseOnlyKind(System.Guid guid)
        {
            // The kind string and the converter must stay in step: "BaseOnlyKind" nodes go to the
            // BaseOnlyKind(Node) overload.
            List<Node> result = WritableNodeSet.FindNodes("BaseOnlyKind", new List<Guid>() { guid });
            if (result.Count > 0)
            {
                return BaseOnlyKind(result[0]);
            }
            return null;
        }

        ///<summary>
        /// get NodeKind BaseOptionalOnlyKind by guids.
        ///</summary>
        public BaseOptionalOnlyKinds BaseOptionalOnlyKinds(List<Guid> guids)
        {
            List<BaseOptionalOnlyKind> results = new List<BaseOptionalOnlyKind>();
            // FindNodes decides which of the requested guids produce nodes; guids without a match
            // add nothing to the results.
            var Nodes = WritableNodeSet.FindNodes("BaseOptionalOnlyKind", guids);
            foreach (var Node in Nodes)
            {
                results.Add(BaseOptionalOnlyKind(Node));
            }

            // The count of the returned collection equals the number of nodes found. For example,
            // three guids with one match give one item.
            return new BaseOptionalOnlyKinds(this, results);
        }

        ///<summary>
        /// get NodeKind BaseOptionalOnlyKind by guid.
        ///</summary>
        public BaseOptionalOnlyKind BaseOptionalOnlyKind(System.Guid guid)
        {
            // The single-guid lookup for BaseOptionalOnlyKind, with the same null-on-miss rule.
            List<Node> result = WritableNodeSet.FindNodes("BaseOptionalOnlyKind", new List<Guid>() { guid });
            if (result.Count > 0)
            {
                return BaseOptionalOnlyKind(result[0]);
            }
            return null;
        }

        ///<summary>
        /// get NodeKind BaseRankTreeKind by guids.
        ///</summary>
        public BaseRankTreeKinds BaseRankTreeKinds(List<Guid> guids)
        {
            List<BaseRankTreeKind> results = new List<BaseRankTreeKind>();
            // All requested guids go into one search for "BaseRankTreeKind" nodes.
            var Nodes = WritableNodeSet.FindNodes("BaseRankTreeKind", guids);
            foreach (var Node in Nodes)
            {
                // Each node is passed to the Node overload, which returns the typed
                // BaseRankTreeKind.
                results.Add(BaseRankTreeKind(Node));
            }

            return new BaseRankTreeKinds(this, results);
        }

        ///<summary>
        /// get NodeKind BaseRankTreeKind by guid.
        ///</summary>
        public BaseRankTreeKind BaseRankTreeKind(System.Guid guid)
        {
            // A one-element guid list keeps the call shape the same as the plural search.
            List<Node> result = WritableNodeSet.FindNodes("BaseRankTreeKind", new List<Guid>() { guid });
            if (result.Count > 0)
            {
                return BaseRankTreeKind(result[0]);
            }
            return null;
        }

        ///<summary>
        /// get NodeKind BaseStringTreeKind by guids.
        ///</summary>
        public BaseStringTreeKinds BaseStringTreeKinds(List<Guid> guids)
        {
            List<BaseStringTreeKind> results = new List<BaseStringTreeKind>();
            // The literal "BaseStringTreeKind" must match the stored kind name, or this search
            // returns nothing.
            var Nodes = WritableNodeSet.FindNodes("BaseStringTreeKind", guids);
            foreach (var Node in Nodes)
            {
                results.Add(BaseStringTreeKind(Node));
            }

            // This rule set is passed to the collection constructor together with the converted
            // items.
            return new BaseStringTreeKinds(this, results);
        }

        ///<summary>
        /// get NodeKind BaseStringTreeKind by guid.
        ///</summary>
        public BaseStringTreeKind BaseStringTreeKind(System.Guid guid)
        {
            // If nothing is found, the method returns null below rather than an empty object.
            List<Node> result = WritableNodeSet.FindNodes("BaseStringTreeKind", new List<Guid>() { guid });
            if (result.Count > 0)
            {
                return BaseStringTreeKind(result[0]);
            }
            return null;
        }

        ///<summary>
        /// get NodeKind BaseTreeKind by guids.
        ///</summary>
        public BaseTreeKinds BaseTreeKinds(List<Guid> guids)
        {
            List<BaseTreeKind> results = new List<BaseTreeKind>();
            // The search is limited to nodes whose kind is "BaseTreeKind"; nodes of the more
            // specific tree kinds above are searched under their own names.
            var Nodes = WritableNodeSet.FindNodes("BaseTreeKind", guids);
            foreach (var Node in Nodes)
            {
                results.Add(BaseTreeKind(Node));
            }

            return new BaseTreeKinds(this, results);
        }

        ///<summary>
        /// get NodeKind BaseTreeKind by guid.
        ///</summary>
        public BaseTreeKind BaseTreeKind(System.Guid guid)
        {
            // Same single lookup: wrap the guid, search, then take the first match or return null.
            List<Node> result = WritableNodeSet.FindNodes("BaseTreeKind", new List<Guid>() { guid });
            if (result.Count > 0)
            {
                return BaseTreeKind(result[0]);
            }
            return null;
        }

        ///<summary>
        /// get NodeKind BasicColumn by guids.
        ///</summary>
        public BasicColumns BasicColumns(List<Guid> guids)
        {
            List<BasicColumn> results = new List<BasicColumn>();
            // One call fetches every requested BasicColumn node.
            var Nodes = WritableNodeSet.FindNodes("BasicColumn", guids);
            foreach (var Node in Nodes)
            {
                // Items are added in the order FindNodes returned them.
                results.Add(BasicColumn(Node));
            }

            return new BasicColumns(this, results);
        }

        ///<summary>
        /// get NodeKind BasicColumn by guid.
        ///</summary>
        public BasicColumn BasicColumn(System.Guid guid)
        {
            // A miss on this search leads to the null return below.
            List<Node> result = WritableNodeSet.FindNodes("BasicColumn", new List<Guid>() { guid });
            if (result.Count > 0)
            {
                return BasicColumn(result[0]);
            }
            return null;
        }

        ///<summary>
        /// get NodeKind BoolField by guids.
        ///</summary>
        public BoolFields BoolFields(List<Guid> guids)
        {
            List<BoolField> results = new List<BoolField>();
            // The guids are searched under the kind name "BoolField".
            var Nodes = WritableNodeSet.FindNodes("BoolField", guids);
            foreach (var Node in Nodes)
            {
                results.Add(BoolField(Node));
            }

            // The BoolFields collection is built even when the list is empty.
            return new BoolFields(this, results);
        }

        ///<summary>
        /// get NodeKind BoolField by guid.
        ///</summary>
        public BoolField BoolField(System.Guid guid)
        {
            List<Node> result = WritableNodeSet.FindNodes("BoolField", new List<Guid>() { guid });
            if (result.Count > 0)
            {
                // The first matching node becomes the returned BoolField.
                return BoolField(result[0]);
            }
            return null;
        }

        ///<summary>
        /// get NodeKind BoolFieldEditor by guids.
        ///</summary>
        public BoolFieldEditors BoolFieldEditors(List<Guid> guids)
        {
            List<BoolFieldEditor> results = new List<BoolFieldEditor>();
            // The kind literal "BoolFieldEditor" is separate from "BoolField", so these two
            // lookups never return each other's nodes.
            var Nodes = WritableNodeSet.FindNodes("BoolFieldEditor", guids);
            foreach (var Node in Nodes)
            {
                results.Add(BoolFieldEditor(Node));
            }

            return new BoolFieldEditors(this, results);
        }

        ///<summary>
        /// get NodeKind BoolFieldEditor by guid.
        ///</summary>
        public BoolFieldEditor BoolFieldEditor(System.Guid guid)
        {
            // The single lookup uses the same kind literal as the plural method above it.
            List<Node> result = WritableNodeSet.FindNodes("BoolFieldEditor", new List<Guid>() { guid });
            if (result.Count > 0)
            {
                return BoolFieldEditor(result[0]);
            }
            return null;
        }

        ///<summary>
        /// get NodeKind CalendarIncomingEvent by guids.
        ///</summary>
        public CalendarIncomingEvents CalendarIncomingEvents(List<Guid> guids)
        {
            List<CalendarIncomingEvent> results = new List<CalendarIncomingEvent>();
            // All requested guids are searched in one call for "CalendarIncomingEvent" nodes.
            var Nodes = WritableNodeSet.FindNodes("CalendarIncomingEvent", guids);
            foreach (var Node in Nodes)
            {
                // Each found node is converted to a CalendarIncomingEvent and appended.
                results.Add(CalendarIncomingEvent(Node));
            }

            return new CalendarIncomingEvents(this, results);
        }

        ///<summary>
        /// get NodeKind CalendarIncomingEvent by guid.
        ///</summary>
        public CalendarIncomingEvent CalendarIncomingEvent(System.Guid guid)
        {
            List<Node> result = WritableNodeSet.FindNodes("CalendarIncomingEvent", new List<Guid>() { guid });
            if (result.Count > 0)
            {
                // Only index 0 is converted; any further matches are dropped.
                return CalendarIncomingEvent(result[0]);
            }
            return null;
        }

        ///<summary>
        /// get NodeKind ChildLinkNodesColumn by guids.
        ///</summary>
        public ChildLinkNodesColumns ChildLinkNodesColumns(List<Guid> guids)
        {
            List<ChildLinkNodesColumn> results = new List<ChildLinkNodesColumn>();
            // The search runs for the "ChildLinkNodesColumn" kind across the given guids.
            var Nodes = WritableNodeSet.FindNodes("ChildLinkNodesColumn", guids);
            foreach (var Node in Nodes)
            {
                results.Add(ChildLinkNodesColumn(Node));
            }

            // Results are handed over together with this rule set.
            return new ChildLinkNodesColumns(this, results);
        }

        ///<summary>
        /// get NodeKind ChildLinkNodesColumn by guid.
        ///</summary>
        public ChildLinkNodesColumn ChildLinkNodesColumn(System.Guid guid)
        {
            List<Node> result = WritableNodeSet.FindNodes("ChildLinkNodesColumn", new List<Guid>() { guid });
            if (result.Count > 0)
            {
                return ChildLinkNodesColumn(result[0]);
            }
            return null;
        }

        ///<summary>
        /// get NodeKind ClientAddOn by guids.
        ///</summary>
        public ClientAddOns ClientAddOns(List<Guid> guids)
        {
            List<ClientAddOn> results = new List<ClientAddOn>();
            // "ClientAddOn" and "ClientAddOnRoleKind" are separate kind literals, so each is
            // searched on its own.
            var Nodes = WritableNodeSet.FindNodes("ClientAddOn", guids);
            foreach (var Node in Nodes)
            {
                results.Add(ClientAddOn(Node));
            }

            return new ClientAddOns(this, results);
        }

        ///<summary>
        /// get NodeKind ClientAddOn by guid.
        ///</summary>
        public ClientAddOn ClientAddOn(System.Guid guid)
        {
            // A guid with no ClientAddOn node gives null.
            List<Node> result = WritableNodeSet.FindNodes("ClientAddOn", new List<Guid>() { guid });
            if (result.Count > 0)
            {
                return ClientAddOn(result[0]);
            }
            return null;
        }

        ///<summary>
        /// get NodeKind ClientAddOnRoleKind by guids.
        ///</summary>
        public ClientAddOnRoleKinds ClientAddOnRoleKinds(List<Guid> guids)
        {
            List<ClientAddOnRoleKind> results = new List<ClientAddOnRoleKind>();
            // The search runs for ClientAddOnRoleKind nodes among the requested guids.
            var Nodes = WritableNodeSet.FindNodes("ClientAddOnRoleKind", guids);
            foreach (var Node in Nodes)
            {
                results.Add(ClientAddOnRoleKind(Node));
            }

            return new ClientAddOnRoleKinds(this, results);
        }

        ///<summary>
        /// get NodeKind ClientAddOnRoleKind by guid.
        ///</summary>
        public ClientAddOnRoleKind ClientAddOnRoleKind(System.Guid guid)
        {
            List<Node> result = WritableNodeSet.FindNodes("ClientAddOnRoleKind", new List<Guid>() { guid });
            if (result.Count > 0)
            {
                return ClientAddOnRoleKind(result[0]);
            }
            return null;
        }

        ///<summary>
        /// get NodeKind Color by guids.
        ///</summary>
        public Colors Colors(List<Guid> guids)
        {
            List<Color> results = new List<Color>();
            // The literal "Color" selects the kind. The Color type here is whatever this namespace
            // resolves it to; the file does not import System.Drawing.
            var Nodes = WritableNodeSet.FindNodes("Color", guids);
            foreach (var Node in Nodes)
            {
                // Each node is converted by the Color(Node) overload.
                results.Add(Color(Node));
            }

            return new Colors(this, results);
        }

        ///<summary>
        /// get NodeKind Color by guid.
        ///</summary>
        public Color Color(System.Guid guid)
        {
            // The guid is searched only among nodes of the "Color" kind.
            List<Node> result = WritableNodeSet.FindNodes("Color", new List<Guid>() { guid });
            if (result.Count > 0)
            {
                return Color(result[0]);
            }
            return null;
        }

        ///<summary>
        /// get NodeKind Column by guids.
        ///</summary>
        public Columns Columns(List<Guid> guids)
        {
            List<Column> results = new List<Column>();
            // The literal "Column" searches that exact kind name; BasicColumn, ConfiguredColumn
            // and the other column-like kinds use their own literals.
            var Nodes = WritableNodeSet.FindNodes("Column", guids);
            foreach (var Node in Nodes)
            {
                results.Add(Column(Node));
            }

            return new Columns(this, results);
        }

        ///<summary>
        /// get NodeKind Column by guid.
        ///</summary>
        public Column Column(System.Guid guid)
        {
            // As with the other single lookups, a miss gives null.
            List<Node> result = WritableNodeSet.FindNodes("Column", new List<Guid>() { guid });
            if (result.Count > 0)
            {
                return Column(result[0]);
            }
            return null;
        }

        ///<summary>
        /// get NodeKind ComboBoxBehavior by guids.
        ///</summary>
        public ComboBoxBehaviors ComboBoxBehaviors(List<Guid> guids)
        {
            List<ComboBoxBehavior> results = new List<ComboBoxBehavior>();
            // All guids are searched for "ComboBoxBehavior" nodes in one call.
            var Nodes = WritableNodeSet.FindNodes("ComboBoxBehavior", guids);
            foreach (var Node in Nodes)
            {
                results.Add(ComboBoxBehavior(Node));
            }

            return new ComboBoxBehaviors(this, results);
        }

        ///<summary>
        /// get NodeKind ComboBoxBehavior by guid.
        ///</summary>
        public ComboBoxBehavior ComboBoxBehavior(System.Guid guid)
        {
            List<Node> result = WritableNodeSet.FindNodes("ComboBoxBehavior", new List<Guid>() { guid });
            if (result.Count > 0)
            {
                return ComboBoxBehavior(result[0]);
            }
            return null;
        }

        ///<summary>
        /// get NodeKind ConditionalNodeIcon by guids.
        ///</summary>
        public ConditionalNodeIcons ConditionalNodeIcons(List<Guid> guids)
        {
            List<ConditionalNodeIcon> results = new List<ConditionalNodeIcon>();
            // The search runs for "ConditionalNodeIcon" nodes among the requested guids.
            var Nodes = WritableNodeSet.FindNodes("ConditionalNodeIcon", guids);
            foreach (var Node in Nodes)
            {
                results.Add(ConditionalNodeIcon(Node));
            }

            return new ConditionalNodeIcons(this, results);
        }

        ///<summary>
        /// get NodeKind ConditionalNodeIcon by guid.
        ///</summary>
        public ConditionalNodeIcon ConditionalNodeIcon(System.Guid guid)
        {
            List<Node> result = WritableNodeSet.FindNodes("ConditionalNodeIcon", new List<Guid>() { guid });
            if (result.Count > 0)
            {
                return ConditionalNodeIcon(result[0]);
            }
            return null;
        }

        ///<summary>
        /// get NodeKind ConditionalNodeLabelStyle by guids.
        ///</summary>
        public ConditionalNodeLabelStyles ConditionalNodeLabelStyles(List<Guid> guids)
        {
            List<ConditionalNodeLabelStyle> results = new List<ConditionalNodeLabelStyle>();
            // One FindNodes call covers every requested ConditionalNodeLabelStyle guid.
            var Nodes = WritableNodeSet.FindNodes("ConditionalNodeLabelStyle", guids);
            foreach (var Node in Nodes)
            {
                results.Add(ConditionalNodeLabelStyle(Node));
            }

            return new ConditionalNodeLabelStyles(this, results);
        }

        ///<summary>
        /// get NodeKind ConditionalNodeLabelStyle by guid.
        ///</summary>
        public ConditionalNodeLabelStyle ConditionalNodeLabelStyle(System.Guid guid)
        {
            List<Node> result = WritableNodeSet.FindNodes("ConditionalNodeLabelStyle", new List<Guid>() { guid });
            if (result.Count > 0)
            {
                return ConditionalNodeLabelStyle(result[0]);
            }
            return null;
        }

        ///<summary>
        /// get NodeKind Config by guids.
        ///</summary>
        public Configs Configs(List<Guid> guids)
        {
            List<Config> results = new List<Config>();
            // The literal "Config" is a different kind name from "ConfigPriority", so this search
            // does not return ConfigPriority nodes through that name.
            var Nodes = WritableNodeSet.FindNodes("Config", guids);
            foreach (var Node in Nodes)
            {
                results.Add(Config(Node));
            }

            return new Configs(this, results);
        }

        ///<summary>
        /// get NodeKind Config by guid.
        ///</summary>
        public Config Config(System.Guid guid)
        {
            List<Node> result = WritableNodeSet.FindNodes("Config", new List<Guid>() { guid });
            if (result.Count > 0)
            {
                return Config(result[0]);
            }
            return null;
        }

        ///<summary>
        /// get NodeKind ConfigPriority by guids.
        ///</summary>
        public ConfigPriorities ConfigPriorities(List<Guid> guids)
        {
            List<ConfigPriority> results = new List<ConfigPriority>();
            // The search runs for "ConfigPriority" nodes; the plural type here is
            // ConfigPriorities.
            var Nodes = WritableNodeSet.FindNodes("ConfigPriority", guids);
            foreach (var Node in Nodes)
            {
                results.Add(ConfigPriority(Node));
            }

            // The ConfigPriorities collection gets this rule set and the converted items.
            return new ConfigPriorities(this, results);
        }

        ///<summary>
        /// get NodeKind ConfigPriority by guid.
        ///</summary>
        public ConfigPriority ConfigPriority(System.Guid guid)
        {
            List<Node> result = WritableNodeSet.FindNodes("ConfigPriority", new List<Guid>() { guid });
            if (result.Count > 0)
            {
                return ConfigPriority(result[0]);
            }
            return null;
        }

        ///<summary>
        /// get NodeKind ConfiguredColumn by guids.
        ///</summary>
        public ConfiguredColumns ConfiguredColumns(List<Guid> guids)
        {
            List<ConfiguredColumn> results = new List<ConfiguredColumn>();
            // ConfiguredColumn has its own kind literal, separate from "Column".
            var Nodes = WritableNodeSet.FindNodes("ConfiguredColumn", guids);
            foreach (var Node in Nodes)
            {
                results.Add(ConfiguredColumn(Node));
            }

            return new ConfiguredColumns(this, results);
        }

        ///<summary>
        /// get NodeKind ConfiguredColumn by guid.
        ///</summary>
        public ConfiguredColumn ConfiguredColumn(System.Guid guid)
        {
            List<Node> result = WritableNodeSet.FindNodes("ConfiguredColumn", new List<Guid>() { guid });
            if (result.Count > 0)
            {
                return ConfiguredColumn(result[0]);
            }
            return null;
        }

        ///<summary>
        /// get NodeKind ConfiguredView by guids.
        ///</summary>
        public ConfiguredViews ConfiguredViews(List<Guid> guids)
        {
            List<ConfiguredView> results = new List<ConfiguredView>();
            // One search covers all requested ConfiguredView guids.
            var Nodes = WritableNodeSet.FindNodes("ConfiguredView", guids);
            foreach (var Node in Nodes)
            {
                results.Add(ConfiguredView(Node));
            }

            return new ConfiguredViews(this, results);
        }

        ///<summary>
        /// get NodeKind ConfiguredView by guid.
        ///</summary>
        public ConfiguredView ConfiguredView(System.Guid guid)
        {
            // The first ConfiguredView match is used; otherwise the method returns null.
            List<Node> result = WritableNodeSet.FindNodes("ConfiguredView", new List<Guid>() { guid });
            if (result.Count > 0)
            {
                return ConfiguredView(result[0]);
            }
            return null;
        }

        ///<summary>
        /// get NodeKind ContentColumnTextStyle by guids.
        ///</summary>
        public ContentColumnTextStyles ContentColumnTextStyles(List<Guid> guids)
        {
            List<ContentColumnTextStyle> results = new List<ContentColumnTextStyle>();
            // The kind name for this last plural lookup is "ContentColumnTextStyle"; this file
            // defines only its multi-guid form.
            var Nodes = WritableNodeSet.FindNodes("ContentColumnTextStyle", guids);
            foreach (var Node in Nodes)
            {
                // Each found node becomes a ContentColumnTextStyle through its Node overload.
                results.Add(ContentColumnTextStyle(Node));
            }

            // As with the other plural lookups, an empty match still returns a collection, never
            // null.
            return new ContentColumnTextStyles(this, results);
        }

    }
}
