/*
 * Looks up nodes in the rule set's WritableNodeSet by Guid and turns them into typed objects, with
 * one fixed kind string per pair of methods. Each plural method passes its Guid list and kind
 * string to FindNodes, converts each returned node through the same-named overload that takes a
 * node, and wraps the list in a collection object that also receives this rule set. Each
 * single-Guid method builds a one-element list, asks for the same kind, converts only the first
 * hit and returns null when nothing comes back. The methods share no state beyond WritableNodeSet,
 * and no call order is required.
 */
using System;
using System.Collections.Generic;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    /// <summary>
    /// A typed RuleSet.
    /// </summary>
    public partial class TypedRuleSet : System.IDisposable
    {
        /// <summary>
        /// Returns the Icon for guid, or null when FindNodes yields no "Icon" node for it, so
        /// callers must check the result before using it.
        /// </summary>
        public Icon Icon(Guid guid)
        {
            // FindNodes takes a list, so the single guid goes into a new one-element list; if r
            // still holds several nodes, only r[0] is used and the rest are dropped.
            var r = WritableNodeSet.FindNodes("Icon", new List<Guid>{guid});
            // The count check guards the r[0] index: an empty result falls through to the null
            // return instead of failing on the index.
            if (0<r.Count)
            {
                // Because r[0] is a node rather than a Guid, overload resolution picks the node
                // overload of Icon, which does the conversion, instead of calling this method
                // again.
                return Icon(r[0]);
            }
            // null is the only not-found signal; nothing is thrown and nothing is logged here.
            return null;
        }

        /// <summary>
        /// Converts each node FindNodes returns for kind "IconField". For example, if guids is {a,
        /// b} and FindNodes returns only the node for a, the collection holds one IconField; if it
        /// returns none, the wrapper is still built around an empty list, so this method does not
        /// return null.
        /// </summary>
        public IconFields IconFields(List<Guid> guids)
        {
            // A new list is created on each call, so two calls never add into the same list; its
            // order is the order in which FindNodes yields the nodes.
            var result = new List<IconField>();
            // this.WritableNodeSet here and the bare WritableNodeSet in the single lookups name
            // the same member, so both methods of a pair search the same node set.
            var nodes = this.WritableNodeSet.FindNodes("IconField", guids);
            foreach(var node in nodes)
            {
                // One entry is added per returned node, so the collection's count equals the
                // number of nodes FindNodes returned for this kind.
                result.Add(IconField(node));
            }
            // Passing this gives the new collection the rule set it came from along with the
            // converted list.
            return new IconFields(this, result);
        }

        /// <summary>
        /// Same lookup as IconFields, cut down to one Guid: the first "IconField" node is
        /// converted, and an empty result gives null.
        /// </summary>
        public IconField IconField(Guid guid)
        {
            var r = WritableNodeSet.FindNodes("IconField", new List<Guid>{guid});
            if (0<r.Count)
            {
                return IconField(r[0]);
            }
            return null;
        }

        /// <summary>
        /// Only the kind string "IconFieldEditor" sets this method apart from IconFields; a copied
        /// pair whose string was not changed would send nodes of the wrong kind to this converter.
        /// </summary>
        public IconFieldEditors IconFieldEditors(List<Guid> guids)
        {
            var result = new List<IconFieldEditor>();
            var nodes = this.WritableNodeSet.FindNodes("IconFieldEditor", guids);
            foreach(var node in nodes)
            {
                // IconFieldEditor(node) resolves to the node overload by argument type, the same
                // way the single-Guid method's return does.
                result.Add(IconFieldEditor(node));
            }
            return new IconFieldEditors(this, result);
        }

        /// <summary>
        /// Returns the first "IconFieldEditor" node converted, or null when there is none; any
        /// further matches are ignored.
        /// </summary>
        public IconFieldEditor IconFieldEditor(Guid guid)
        {
            var r = WritableNodeSet.FindNodes("IconFieldEditor", new List<Guid>{guid});
            if (0<r.Count)
            {
                return IconFieldEditor(r[0]);
            }
            return null;
        }

        /// <summary>
        /// If guids holds the same Guid twice, whether two nodes come back depends on FindNodes;
        /// this loop adds exactly one IconFilter per node it receives.
        /// </summary>
        public IconFilters IconFilters(List<Guid> guids)
        {
            var result = new List<IconFilter>();
            var nodes = this.WritableNodeSet.FindNodes("IconFilter", guids);
            foreach(var node in nodes)
            {
                result.Add(IconFilter(node));
            }
            return new IconFilters(this, result);
        }

        /// <summary>
        /// A single-Guid lookup whose null return means no "IconFilter" node was found for guid.
        /// </summary>
        public IconFilter IconFilter(Guid guid)
        {
            var r = WritableNodeSet.FindNodes("IconFilter", new List<Guid>{guid});
            if (0<r.Count)
            {
                return IconFilter(r[0]);
            }
            return null;
        }

        /// <summary>
        /// guids goes straight to FindNodes with no null or empty check here, so how those inputs
        /// behave depends entirely on FindNodes.
        /// </summary>
        public IconFilterings IconFilterings(List<Guid> guids)
        {
            var result = new List<IconFiltering>();
            var nodes = this.WritableNodeSet.FindNodes("IconFiltering", guids);
            foreach(var node in nodes)
            {
                result.Add(IconFiltering(node));
            }
            return new IconFilterings(this, result);
        }

        /// <summary>
        /// Uses the kind string "IconFiltering", which must match the string in IconFilterings, or
        /// the two methods would search different node kinds.
        /// </summary>
        public IconFiltering IconFiltering(Guid guid)
        {
            var r = WritableNodeSet.FindNodes("IconFiltering", new List<Guid>{guid});
            if (0<r.Count)
            {
                return IconFiltering(r[0]);
            }
            return null;
        }

        /// <summary>
        /// Worked count: three "IconSize" nodes from FindNodes give an IconSizes wrapping three
        /// entries, in the order FindNodes returned them.
        /// </summary>
        public IconSizes IconSizes(List<Guid> guids)
        {
            var result = new List<IconSize>();
            var nodes = this.WritableNodeSet.FindNodes("IconSize", guids);
            foreach(var node in nodes)
            {
                result.Add(IconSize(node));
            }
            return new IconSizes(this, result);
        }

        /// <summary>
        /// The guard on r.Count makes an unknown guid a null result rather than an exception.
        /// </summary>
        public IconSize IconSize(Guid guid)
        {
            var r = WritableNodeSet.FindNodes("IconSize", new List<Guid>{guid});
            if (0<r.Count)
            {
                return IconSize(r[0]);
            }
            return null;
        }

        /// <summary>
        /// Converts the "ImageField" nodes for guids; the list handed to the ImageFields
        /// constructor is the one built by this loop.
        /// </summary>
        public ImageFields ImageFields(List<Guid> guids)
        {
            var result = new List<ImageField>();
            var nodes = this.WritableNodeSet.FindNodes("ImageField", guids);
            foreach(var node in nodes)
            {
                result.Add(ImageField(node));
            }
            return new ImageFields(this, result);
        }

        /// <summary>
        /// First-hit lookup for "ImageField": when r has entries, r[0] decides the result.
        /// </summary>
        public ImageField ImageField(Guid guid)
        {
            var r = WritableNodeSet.FindNodes("ImageField", new List<Guid>{guid});
            if (0<r.Count)
            {
                return ImageField(r[0]);
            }
            return null;
        }

        /// <summary>
        /// Same pattern for "ImageFieldEditor"; the wrapper receives this rule set first and the
        /// converted list second, matching the other collections in this file.
        /// </summary>
        public ImageFieldEditors ImageFieldEditors(List<Guid> guids)
        {
            var result = new List<ImageFieldEditor>();
            var nodes = this.WritableNodeSet.FindNodes("ImageFieldEditor", guids);
            foreach(var node in nodes)
            {
                result.Add(ImageFieldEditor(node));
            }
            return new ImageFieldEditors(this, result);
        }

        /// <summary>
        /// Returns null, not an empty object, when no "ImageFieldEditor" node exists for guid.
        /// </summary>
        public ImageFieldEditor ImageFieldEditor(Guid guid)
        {
            var r = WritableNodeSet.FindNodes("ImageFieldEditor", new List<Guid>{guid});
            if (0<r.Count)
            {
                return ImageFieldEditor(r[0]);
            }
            return null;
        }

        /// <summary>
        /// Each "ImageLayout" node is converted one by one, so a conversion that throws ends the
        /// call before the ImageLayouts wrapper is created.
        /// </summary>
        public ImageLayouts ImageLayouts(List<Guid> guids)
        {
            var result = new List<ImageLayout>();
            var nodes = this.WritableNodeSet.FindNodes("ImageLayout", guids);
            foreach(var node in nodes)
            {
                result.Add(ImageLayout(node));
            }
            return new ImageLayouts(this, result);
        }

        /// <summary>
        /// A one-element query; r[0] is the only node that can become the returned ImageLayout.
        /// </summary>
        public ImageLayout ImageLayout(Guid guid)
        {
            var r = WritableNodeSet.FindNodes("ImageLayout", new List<Guid>{guid});
            if (0<r.Count)
            {
                return ImageLayout(r[0]);
            }
            return null;
        }

        /// <summary>
        /// Collects "IncomingEvent" nodes; an empty guids list that makes FindNodes return nothing
        /// still yields an IncomingEvents around an empty list.
        /// </summary>
        public IncomingEvents IncomingEvents(List<Guid> guids)
        {
            var result = new List<IncomingEvent>();
            var nodes = this.WritableNodeSet.FindNodes("IncomingEvent", guids);
            foreach(var node in nodes)
            {
                result.Add(IncomingEvent(node));
            }
            return new IncomingEvents(this, result);
        }

        /// <summary>
        /// Null means FindNodes found no "IncomingEvent" node for this guid.
        /// </summary>
        public IncomingEvent IncomingEvent(Guid guid)
        {
            var r = WritableNodeSet.FindNodes("IncomingEvent", new List<Guid>{guid});
            if (0<r.Count)
            {
                return IncomingEvent(r[0]);
            }
            return null;
        }

        /// <summary>
        /// Converts each "InfoMessage" node and wraps the results together with this rule set.
        /// </summary>
        public InfoMessages InfoMessages(List<Guid> guids)
        {
            var result = new List<InfoMessage>();
            var nodes = this.WritableNodeSet.FindNodes("InfoMessage", guids);
            foreach(var node in nodes)
            {
                result.Add(InfoMessage(node));
            }
            return new InfoMessages(this, result);
        }

        /// <summary>
        /// Single lookup over "InfoMessage"; callers that need every match should use InfoMessages
        /// with a one-item list instead, since this method keeps only the first.
        /// </summary>
        public InfoMessage InfoMessage(Guid guid)
        {
            var r = WritableNodeSet.FindNodes("InfoMessage", new List<Guid>{guid});
            if (0<r.Count)
            {
                return InfoMessage(r[0]);
            }
            return null;
        }

        /// <summary>
        /// Same pattern for "InheritanceLayer": the count of the result equals the number of nodes
        /// returned.
        /// </summary>
        public InheritanceLayers InheritanceLayers(List<Guid> guids)
        {
            var result = new List<InheritanceLayer>();
            var nodes = this.WritableNodeSet.FindNodes("InheritanceLayer", guids);
            foreach(var node in nodes)
            {
                result.Add(InheritanceLayer(node));
            }
            return new InheritanceLayers(this, result);
        }

        /// <summary>
        /// The node overload of InheritanceLayer builds the returned object; this method only finds
        /// the node and handles the empty case.
        /// </summary>
        public InheritanceLayer InheritanceLayer(Guid guid)
        {
            var r = WritableNodeSet.FindNodes("InheritanceLayer", new List<Guid>{guid});
            if (0<r.Count)
            {
                return InheritanceLayer(r[0]);
            }
            return null;
        }

        /// <summary>
        /// Builds an InsertingHeapNodeActions from the "InsertingHeapNodeAction" nodes; a new list
        /// per call keeps results of separate calls apart.
        /// </summary>
        public InsertingHeapNodeActions InsertingHeapNodeActions(List<Guid> guids)
        {
            var result = new List<InsertingHeapNodeAction>();
            var nodes = this.WritableNodeSet.FindNodes("InsertingHeapNodeAction", guids);
            foreach(var node in nodes)
            {
                result.Add(InsertingHeapNodeAction(node));
            }
            return new InsertingHeapNodeActions(this, result);
        }

        /// <summary>
        /// First "InsertingHeapNodeAction" match or null.
        /// </summary>
        public InsertingHeapNodeAction InsertingHeapNodeAction(Guid guid)
        {
            var r = WritableNodeSet.FindNodes("InsertingHeapNodeAction", new List<Guid>{guid});
            if (0<r.Count)
            {
                return InsertingHeapNodeAction(r[0]);
            }
            return null;
        }

        /// <summary>
        /// Same pattern for "InsertingIncomingEvent"; results keep the order in which FindNodes
        /// returns them.
        /// </summary>
        public InsertingIncomingEvents InsertingIncomingEvents(List<Guid> guids)
        {
            var result = new List<InsertingIncomingEvent>();
            var nodes = this.WritableNodeSet.FindNodes("InsertingIncomingEvent", guids);
            foreach(var node in nodes)
            {
                result.Add(InsertingIncomingEvent(node));
            }
            return new InsertingIncomingEvents(this, result);
        }

        /// <summary>
        /// An unknown guid yields null through the count check instead of an index failure.
        /// </summary>
        public InsertingIncomingEvent InsertingIncomingEvent(Guid guid)
        {
            var r = WritableNodeSet.FindNodes("InsertingIncomingEvent", new List<Guid>{guid});
            if (0<r.Count)
            {
                return InsertingIncomingEvent(r[0]);
            }
            return null;
        }

        /// <summary>
        /// Converts "InsertingLinkNodeAction" nodes; one entry per returned node.
        /// </summary>
        public InsertingLinkNodeActions InsertingLinkNodeActions(List<Guid> guids)
        {
            var result = new List<InsertingLinkNodeAction>();
            var nodes = this.WritableNodeSet.FindNodes("InsertingLinkNodeAction", guids);
            foreach(var node in nodes)
            {
                result.Add(InsertingLinkNodeAction(node));
            }
            return new InsertingLinkNodeActions(this, result);
        }

        /// <summary>
        /// Keeps only r[0] when several "InsertingLinkNodeAction" nodes come back.
        /// </summary>
        public InsertingLinkNodeAction InsertingLinkNodeAction(Guid guid)
        {
            var r = WritableNodeSet.FindNodes("InsertingLinkNodeAction", new List<Guid>{guid});
            if (0<r.Count)
            {
                return InsertingLinkNodeAction(r[0]);
            }
            return null;
        }

        /// <summary>
        /// Same pattern for the kind "InsertingNodeAction"; the string must match the one in the
        /// single-Guid method below.
        /// </summary>
        public InsertingNodeActions InsertingNodeActions(List<Guid> guids)
        {
            var result = new List<InsertingNodeAction>();
            var nodes = this.WritableNodeSet.FindNodes("InsertingNodeAction", guids);
            foreach(var node in nodes)
            {
                result.Add(InsertingNodeAction(node));
            }
            return new InsertingNodeActions(this, result);
        }

        /// <summary>
        /// Null when no "InsertingNodeAction" node matches guid.
        /// </summary>
        public InsertingNodeAction InsertingNodeAction(Guid guid)
        {
            var r = WritableNodeSet.FindNodes("InsertingNodeAction", new List<Guid>{guid});
            if (0<r.Count)
            {
                return InsertingNodeAction(r[0]);
            }
            return null;
        }

        /// <summary>
        /// Collects "InsertingOnlyNodeAction" nodes into a collection that also holds this rule
        /// set.
        /// </summary>
        public InsertingOnlyNodeActions InsertingOnlyNodeActions(List<Guid> guids)
        {
            var result = new List<InsertingOnlyNodeAction>();
            var nodes = this.WritableNodeSet.FindNodes("InsertingOnlyNodeAction", guids);
            foreach(var node in nodes)
            {
                result.Add(InsertingOnlyNodeAction(node));
            }
            return new InsertingOnlyNodeActions(this, result);
        }

        /// <summary>
        /// One-element query; an empty result gives null.
        /// </summary>
        public InsertingOnlyNodeAction InsertingOnlyNodeAction(Guid guid)
        {
            var r = WritableNodeSet.FindNodes("InsertingOnlyNodeAction", new List<Guid>{guid});
            if (0<r.Count)
            {
                return InsertingOnlyNodeAction(r[0]);
            }
            return null;
        }

        /// <summary>
        /// Same pattern for "InsertingOutgoingNodeAction": two nodes returned give a collection of
        /// two.
        /// </summary>
        public InsertingOutgoingNodeActions InsertingOutgoingNodeActions(List<Guid> guids)
        {
            var result = new List<InsertingOutgoingNodeAction>();
            var nodes = this.WritableNodeSet.FindNodes("InsertingOutgoingNodeAction", guids);
            foreach(var node in nodes)
            {
                result.Add(InsertingOutgoingNodeAction(node));
            }
            return new InsertingOutgoingNodeActions(this, result);
        }

        /// <summary>
        /// The node overload does the conversion; this method picks the first node or returns null.
        /// </summary>
        public InsertingOutgoingNodeAction InsertingOutgoingNodeAction(Guid guid)
        {
            var r = WritableNodeSet.FindNodes("InsertingOutgoingNodeAction", new List<Guid>{guid});
            if (0<r.Count)
            {
                return InsertingOutgoingNodeAction(r[0]);
            }
            return null;
        }

        /// <summary>
        /// Converts "InsertingTreeNodeAction" nodes in FindNodes' order.
        /// </summary>
        public InsertingTreeNodeActions InsertingTreeNodeActions(List<Guid> guids)
        {
            var result = new List<InsertingTreeNodeAction>();
            var nodes = this.WritableNodeSet.FindNodes("InsertingTreeNodeAction", guids);
            foreach(var node in nodes)
            {
                result.Add(InsertingTreeNodeAction(node));
            }
            return new InsertingTreeNodeActions(this, result);
        }

        /// <summary>
        /// Null signals that no "InsertingTreeNodeAction" node was found.
        /// </summary>
        public InsertingTreeNodeAction InsertingTreeNodeAction(Guid guid)
        {
            var r = WritableNodeSet.FindNodes("InsertingTreeNodeAction", new List<Guid>{guid});
            if (0<r.Count)
            {
                return InsertingTreeNodeAction(r[0]);
            }
            return null;
        }

        /// <summary>
        /// Same pattern for the kind "InsertingUpdatingOutgoingNodeAction"; nothing here checks
        /// guids for null.
        /// </summary>
        public InsertingUpdatingOutgoingNodeActions InsertingUpdatingOutgoingNodeActions(List<Guid> guids)
        {
            var result = new List<InsertingUpdatingOutgoingNodeAction>();
            var nodes = this.WritableNodeSet.FindNodes("InsertingUpdatingOutgoingNodeAction", guids);
            foreach(var node in nodes)
            {
                result.Add(InsertingUpdatingOutgoingNodeAction(node));
            }
            return new InsertingUpdatingOutgoingNodeActions(this, result);
        }

        /// <summary>
        /// First match only; later matches for the same guid are ignored.
        /// </summary>
        public InsertingUpdatingOutgoingNodeAction InsertingUpdatingOutgoingNodeAction(Guid guid)
        {
            var r = WritableNodeSet.FindNodes("InsertingUpdatingOutgoingNodeAction", new List<Guid>{guid});
            if (0<r.Count)
            {
                return InsertingUpdatingOutgoingNodeAction(r[0]);
            }
            return null;
        }

        /// <summary>
        /// Converts "IntField" nodes and wraps them with this rule set.
        /// </summary>
        public IntFields IntFields(List<Guid> guids)
        {
            var result = new List<IntField>();
            var nodes = this.WritableNodeSet.FindNodes("IntField", guids);
            foreach(var node in nodes)
            {
                result.Add(IntField(node));
            }
            return new IntFields(this, result);
        }

        /// <summary>
        /// Returns null for an unknown guid rather than throwing.
        /// </summary>
        public IntField IntField(Guid guid)
        {
            var r = WritableNodeSet.FindNodes("IntField", new List<Guid>{guid});
            if (0<r.Count)
            {
                return IntField(r[0]);
            }
            return null;
        }

        /// <summary>
        /// Same pattern for "IntFieldEditor"; an empty FindNodes result gives an empty wrapper, not
        /// null.
        /// </summary>
        public IntFieldEditors IntFieldEditors(List<Guid> guids)
        {
            var result = new List<IntFieldEditor>();
            var nodes = this.WritableNodeSet.FindNodes("IntFieldEditor", guids);
            foreach(var node in nodes)
            {
                result.Add(IntFieldEditor(node));
            }
            return new IntFieldEditors(this, result);
        }

        public IntFieldEditor IntFieldEditor(Guid guid)
        {
            var r = WritableNodeSet.FindNodes("IntFieldEditor", new List<Guid>{guid});
            if (0<r.Count)
            {
                return IntFieldEditor(r[0]);
            }
            return null;
        }

        /// <summary>
        /// Collects "IntTreeKind" nodes, one entry per node returned.
        /// </summary>
        public IntTreeKinds IntTreeKinds(List<Guid> guids)
        {
            var result = new List<IntTreeKind>();
            var nodes = this.WritableNodeSet.FindNodes("IntTreeKind", guids);
            foreach(var node in nodes)
            {
                result.Add(IntTreeKind(node));
            }
            return new IntTreeKinds(this, result);
        }

        public IntTreeKind IntTreeKind(Guid guid)
        {
            var r = WritableNodeSet.FindNodes("IntTreeKind", new List<Guid>{guid});
            if (0<r.Count)
            {
                return IntTreeKind(r[0]);
            }
            return null;
        }

        /// <summary>
        /// Same pattern for the kind string "Ip"; the Ip overload taking a node converts each
        /// entry.
        /// </summary>
        public Ips Ips(List<Guid> guids)
        {
            var result = new List<Ip>();
            var nodes = this.WritableNodeSet.FindNodes("Ip", guids);
            foreach(var node in nodes)
            {
                result.Add(Ip(node));
            }
            return new Ips(this, result);
        }

        /// <summary>
        /// First "Ip" match or null.
        /// </summary>
        public Ip Ip(Guid guid)
        {
            var r = WritableNodeSet.FindNodes("Ip", new List<Guid>{guid});
            if (0<r.Count)
            {
                return Ip(r[0]);
            }
            return null;
        }

        /// <summary>
        /// Converts "IpAddress" nodes in the order FindNodes returns them.
        /// </summary>
        public IpAddresses IpAddresses(List<Guid> guids)
        {
            var result = new List<IpAddress>();
            var nodes = this.WritableNodeSet.FindNodes("IpAddress", guids);
            foreach(var node in nodes)
            {
                result.Add(IpAddress(node));
            }
            return new IpAddresses(this, result);
        }

        public IpAddress IpAddress(Guid guid)
        {
            var r = WritableNodeSet.FindNodes("IpAddress", new List<Guid>{guid});
            if (0<r.Count)
            {
                return IpAddress(r[0]);
            }
            return null;
        }

        /// <summary>
        /// Same pattern for "IpFiltering"; any exception from a conversion ends the call before the
        /// wrapper exists.
        /// </summary>
        public IpFilterings IpFilterings(List<Guid> guids)
        {
            var result = new List<IpFiltering>();
            var nodes = this.WritableNodeSet.FindNodes("IpFiltering", guids);
            foreach(var node in nodes)
            {
                result.Add(IpFiltering(node));
            }
            return new IpFilterings(this, result);
        }

        public IpFiltering IpFiltering(Guid guid)
        {
            var r = WritableNodeSet.FindNodes("IpFiltering", new List<Guid>{guid});
            if (0<r.Count)
            {
                return IpFiltering(r[0]);
            }
            return null;
        }

        /// <summary>
        /// Collects "IpRange" nodes; the result count equals the node count.
        /// </summary>
        public IpRanges IpRanges(List<Guid> guids)
        {
            var result = new List<IpRange>();
            var nodes = this.WritableNodeSet.FindNodes("IpRange", guids);
            foreach(var node in nodes)
            {
                result.Add(IpRange(node));
            }
            return new IpRanges(this, result);
        }

        public IpRange IpRange(Guid guid)
        {
            var r = WritableNodeSet.FindNodes("IpRange", new List<Guid>{guid});
            if (0<r.Count)
            {
                return IpRange(r[0]);
            }
            return null;
        }

        /// <summary>
        /// Same pattern for "IpSubnet", with the wrapper taking this rule set.
        /// </summary>
        public IpSubnets IpSubnets(List<Guid> guids)
        {
            var result = new List<IpSubnet>();
            var nodes = this.WritableNodeSet.FindNodes("IpSubnet", guids);
            foreach(var node in nodes)
            {
                result.Add(IpSubnet(node));
            }
            return new IpSubnets(this, result);
        }

        public IpSubnet IpSubnet(Guid guid)
        {
            var r = WritableNodeSet.FindNodes("IpSubnet", new List<Guid>{guid});
            if (0<r.Count)
            {
                return IpSubnet(r[0]);
            }
            return null;
        }

        /// <summary>
        /// Converts "KeyKind" nodes; if guids is {a} and FindNodes returns one node, KeyKinds wraps
        /// one KeyKind.
        /// </summary>
        public KeyKinds KeyKinds(List<Guid> guids)
        {
            var result = new List<KeyKind>();
            var nodes = this.WritableNodeSet.FindNodes("KeyKind", guids);
            foreach(var node in nodes)
            {
                result.Add(KeyKind(node));
            }
            return new KeyKinds(this, result);
        }

        public KeyKind KeyKind(Guid guid)
        {
            var r = WritableNodeSet.FindNodes("KeyKind", new List<Guid>{guid});
            if (0<r.Count)
            {
                return KeyKind(r[0]);
            }
            return null;
        }

        /// <summary>
        /// Same pattern for "KeyKindConstraint"; the string must match the single-Guid method
        /// below.
        /// </summary>
        public KeyKindConstraints KeyKindConstraints(List<Guid> guids)
        {
            var result = new List<KeyKindConstraint>();
            var nodes = this.WritableNodeSet.FindNodes("KeyKindConstraint", guids);
            foreach(var node in nodes)
            {
                result.Add(KeyKindConstraint(node));
            }
            return new KeyKindConstraints(this, result);
        }

        /// <summary>
        /// Null when no "KeyKindConstraint" node matches guid.
        /// </summary>
        public KeyKindConstraint KeyKindConstraint(Guid guid)
        {
            var r = WritableNodeSet.FindNodes("KeyKindConstraint", new List<Guid>{guid});
            if (0<r.Count)
            {
                return KeyKindConstraint(r[0]);
            }
            return null;
        }

        /// <summary>
        /// Converts each "KeyKindEvaluator" node through the KeyKindEvaluator node overload and
        /// wraps the list with this rule set; an empty result still gives a wrapper.
        /// </summary>
        public KeyKindEvaluators KeyKindEvaluators(List<Guid> guids)
        {
            var result = new List<KeyKindEvaluator>();
            var nodes = this.WritableNodeSet.FindNodes("KeyKindEvaluator", guids);
            foreach(var node in nodes)
            {
                result.Add(KeyKindEvaluator(node));
            }
            return new KeyKindEvaluators(this, result);
        }
        
    }
}
