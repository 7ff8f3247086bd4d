/*
 * Resolves GUIDs to typed rule-set objects for a run of kinds from StringField through
 * UpdatingOnlyNodeAction. Every method asks the shared WritableNodeSet for nodes by passing a kind
 * name as a string literal together with GUIDs. Each returned Node is then turned into its typed
 * object by the matching overload that takes a Node. The plural methods collect those objects in
 * the order FindNodes returns them and hand the list, together with this rule set, to a collection
 * type. The single-GUID methods wrap the GUID in a one-element list, run the same query and return
 * the first match or null.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public partial class TypedRuleSet : IDisposable
    {
		/// <summary>
		/// Builds a StringFields collection for the given GUIDs; the list is created before the
		/// query, so when FindNodes returns no nodes the result is an empty collection, never null.
		/// </summary>
		public StringFields StringFields(List<Guid> guids)
		{
			List<StringField> list = new List<StringField>();
			// The kind is chosen by this string literal rather than by a type, so the compiler
			// cannot check it against the kind names held by the node set.
			List<Node> nodes = this.WritableNodeSet.FindNodes("StringField", guids);
            foreach (Node node in nodes)
            {
                // Calls the StringField(Node) overload, not the Guid overload below; the list
                // follows the order FindNodes returns, and this method does not reorder it to
                // match guids.
                list.Add(this.StringField(node));
            }
			// The collection is given this rule set together with the list as built; nothing here
			// copies the list first.
			return new StringFields(this, list);
		}

		/// <summary>
		/// Looks up one StringField by reusing the batch query with a one-element list; callers
		/// must handle a null result when no node comes back.
		/// </summary>
		public StringField StringField(Guid guid)
		{
			List<Node> nodes = this.WritableNodeSet.FindNodes("StringField", new List<Guid> { guid });
			// If FindNodes returns several nodes for the one GUID, only the first is converted and
			// the rest are ignored.
			if (nodes.Count > 0)
			{
				return this.StringField(nodes[0]);
			}
			return null;
		}

		/// <summary>
		/// Same query, convert and wrap steps as StringFields, keyed by the literal
		/// StringFieldEditor. For guids [g1, g2, g3] where FindNodes returns nodes for g1 and g3,
		/// the loop runs twice and the list passed on has two entries.
		/// </summary>
		public StringFieldEditors StringFieldEditors(List<Guid> guids)
		{
			List<StringFieldEditor> list = new List<StringFieldEditor>();
			List<Node> nodes = this.WritableNodeSet.FindNodes("StringFieldEditor", guids);
            foreach (Node node in nodes)
            {
                list.Add(this.StringFieldEditor(node));
            }
			return new StringFieldEditors(this, list);
		}

		/// <summary>
		/// Returns null, not an empty object, when no StringFieldEditor node comes back for guid.
		/// </summary>
		public StringFieldEditor StringFieldEditor(Guid guid)
		{
			List<Node> nodes = this.WritableNodeSet.FindNodes("StringFieldEditor", new List<Guid> { guid });
			if (nodes.Count > 0)
			{
				return this.StringFieldEditor(nodes[0]);
			}
			return null;
		}

		public StringTreeKinds StringTreeKinds(List<Guid> guids)
		{
			List<StringTreeKind> list = new List<StringTreeKind>();
			List<Node> nodes = this.WritableNodeSet.FindNodes("StringTreeKind", guids);
            foreach (Node node in nodes)
            {
                // The overload is picked by argument type, so passing a Node here calls
                // StringTreeKind(Node) and does not recurse into the Guid version below.
                list.Add(this.StringTreeKind(node));
            }
			return new StringTreeKinds(this, list);
		}

		/// <summary>
		/// Allocates a new single-element list on every call, so looking up one GUID costs one full
		/// FindNodes query, as a batch of one would.
		/// </summary>
		public StringTreeKind StringTreeKind(Guid guid)
		{
			List<Node> nodes = this.WritableNodeSet.FindNodes("StringTreeKind", new List<Guid> { guid });
			if (nodes.Count > 0)
			{
				return this.StringTreeKind(nodes[0]);
			}
			return null;
		}

		public SystemIncomingEvents SystemIncomingEvents(List<Guid> guids)
		{
			List<SystemIncomingEvent> list = new List<SystemIncomingEvent>();
			// guids is passed straight to FindNodes with no null or empty check in this method, so
			// any such value reaches the node set unchanged.
			List<Node> nodes = this.WritableNodeSet.FindNodes("SystemIncomingEvent", guids);
            foreach (Node node in nodes)
            {
                list.Add(this.SystemIncomingEvent(node));
            }
			return new SystemIncomingEvents(this, list);
		}

		public SystemIncomingEvent SystemIncomingEvent(Guid guid)
		{
			// The literal has to stay identical to the one in SystemIncomingEvents; otherwise the
			// single and batch lookups would query different kind names.
			List<Node> nodes = this.WritableNodeSet.FindNodes("SystemIncomingEvent", new List<Guid> { guid });
			if (nodes.Count > 0)
			{
				return this.SystemIncomingEvent(nodes[0]);
			}
			return null;
		}

		/// <summary>
		/// Batch lookup for TextAlignment; an empty guids list gives a collection holding whatever
		/// FindNodes returns for that query, converted one by one.
		/// </summary>
		public TextAlignments TextAlignments(List<Guid> guids)
		{
			List<TextAlignment> list = new List<TextAlignment>();
			List<Node> nodes = this.WritableNodeSet.FindNodes("TextAlignment", guids);
            foreach (Node node in nodes)
            {
                list.Add(this.TextAlignment(node));
            }
			return new TextAlignments(this, list);
		}

		public TextAlignment TextAlignment(Guid guid)
		{
			List<Node> nodes = this.WritableNodeSet.FindNodes("TextAlignment", new List<Guid> { guid });
			// nodes[0] is read only after this Count check, so an empty result cannot cause an
			// index-out-of-range error.
			if (nodes.Count > 0)
			{
				return this.TextAlignment(nodes[0]);
			}
			return null;
		}

		public TextStyles TextStyles(List<Guid> guids)
		{
			List<TextStyle> list = new List<TextStyle>();
			List<Node> nodes = this.WritableNodeSet.FindNodes("TextStyle", guids);
            // This loop does not remove repeated nodes, so if FindNodes returns the same node
            // twice, it is converted twice and appears twice.
            foreach (Node node in nodes)
            {
                list.Add(this.TextStyle(node));
            }
			return new TextStyles(this, list);
		}

		public TextStyle TextStyle(Guid guid)
		{
			// The GUID and the TextStyle literal go to FindNodes together, so the kind name is
			// part of every single lookup as well.
			List<Node> nodes = this.WritableNodeSet.FindNodes("TextStyle", new List<Guid> { guid });
			if (nodes.Count > 0)
			{
				return this.TextStyle(nodes[0]);
			}
			return null;
		}

		/// <summary>
		/// Follows the pattern of the other plural methods: query by kind literal, convert each
		/// node through Theme(Node), then wrap the list with this rule set.
		/// </summary>
		public Themes Themes(List<Guid> guids)
		{
			List<Theme> list = new List<Theme>();
			List<Node> nodes = this.WritableNodeSet.FindNodes("Theme", guids);
            foreach (Node node in nodes)
            {
                list.Add(this.Theme(node));
            }
			return new Themes(this, list);
		}

		public Theme Theme(Guid guid)
		{
			// For a Theme GUID with no node, Count is 0 and the method falls through to return
			// null.
			List<Node> nodes = this.WritableNodeSet.FindNodes("Theme", new List<Guid> { guid });
			if (nodes.Count > 0)
			{
				return this.Theme(nodes[0]);
			}
			return null;
		}

		public TimeBasedIncomingEvents TimeBasedIncomingEvents(List<Guid> guids)
		{
			List<TimeBasedIncomingEvent> list = new List<TimeBasedIncomingEvent>();
			// The kind name TimeBasedIncomingEvent must match the name the node set uses for these
			// nodes; a mismatch is not caught at compile time.
			List<Node> nodes = this.WritableNodeSet.FindNodes("TimeBasedIncomingEvent", guids);
            foreach (Node node in nodes)
            {
                list.Add(this.TimeBasedIncomingEvent(node));
            }
			return new TimeBasedIncomingEvents(this, list);
		}

		public TimeBasedIncomingEvent TimeBasedIncomingEvent(Guid guid)
		{
			List<Node> nodes = this.WritableNodeSet.FindNodes("TimeBasedIncomingEvent", new List<Guid> { guid });
			if (nodes.Count > 0)
			{
				// The first node is converted through TimeBasedIncomingEvent(Node), the same
				// conversion the batch method applies to every node.
				return this.TimeBasedIncomingEvent(nodes[0]);
			}
			return null;
		}

		public TreeEdges TreeEdges(List<Guid> guids)
		{
			List<TreeEdge> list = new List<TreeEdge>();
			// Queries TreeEdge nodes for the whole guids list in one FindNodes call rather than
			// calling TreeEdge(Guid) per GUID.
			List<Node> nodes = this.WritableNodeSet.FindNodes("TreeEdge", guids);
            foreach (Node node in nodes)
            {
                list.Add(this.TreeEdge(node));
            }
			return new TreeEdges(this, list);
		}

		public TreeEdge TreeEdge(Guid guid)
		{
			List<Node> nodes = this.WritableNodeSet.FindNodes("TreeEdge", new List<Guid> { guid });
			if (nodes.Count > 0)
			{
				return this.TreeEdge(nodes[0]);
			}
			return null;
		}

		public TreeGuiVertices TreeGuiVertices(List<Guid> guids)
		{
			List<TreeGuiVertex> list = new List<TreeGuiVertex>();
			// Uses the literal TreeGuiVertex while the collection type is TreeGuiVertices; the
			// singular kind name is what FindNodes receives.
			List<Node> nodes = this.WritableNodeSet.FindNodes("TreeGuiVertex", guids);
            foreach (Node node in nodes)
            {
                list.Add(this.TreeGuiVertex(node));
            }
			return new TreeGuiVertices(this, list);
		}

		public TreeGuiVertex TreeGuiVertex(Guid guid)
		{
			// Single lookups repeat the batch query shape, so a change to how FindNodes is called
			// must be made in both methods of each pair.
			List<Node> nodes = this.WritableNodeSet.FindNodes("TreeGuiVertex", new List<Guid> { guid });
			if (nodes.Count > 0)
			{
				return this.TreeGuiVertex(nodes[0]);
			}
			return null;
		}

		public TreeKeyColumns TreeKeyColumns(List<Guid> guids)
		{
			List<TreeKeyColumn> list = new List<TreeKeyColumn>();
			// Conversion per node happens inside the loop, so any exception from
			// TreeKeyColumn(Node) stops the batch and no collection is returned.
			List<Node> nodes = this.WritableNodeSet.FindNodes("TreeKeyColumn", guids);
            foreach (Node node in nodes)
            {
                list.Add(this.TreeKeyColumn(node));
            }
			return new TreeKeyColumns(this, list);
		}

		public TreeKeyColumn TreeKeyColumn(Guid guid)
		{
			List<Node> nodes = this.WritableNodeSet.FindNodes("TreeKeyColumn", new List<Guid> { guid });
			if (nodes.Count > 0)
			{
				return this.TreeKeyColumn(nodes[0]);
			}
			return null;
		}

		public TreeKeyEvaluators TreeKeyEvaluators(List<Guid> guids)
		{
			List<TreeKeyEvaluator> list = new List<TreeKeyEvaluator>();
			// The returned collection is always constructed, even with zero nodes; only the single
			// lookups use null for "not found".
			List<Node> nodes = this.WritableNodeSet.FindNodes("TreeKeyEvaluator", guids);
            foreach (Node node in nodes)
            {
                list.Add(this.TreeKeyEvaluator(node));
            }
			return new TreeKeyEvaluators(this, list);
		}

		public TreeKeyEvaluator TreeKeyEvaluator(Guid guid)
		{
			List<Node> nodes = this.WritableNodeSet.FindNodes("TreeKeyEvaluator", new List<Guid> { guid });
			if (nodes.Count > 0)
			{
				return this.TreeKeyEvaluator(nodes[0]);
			}
			return null;
		}

		public TreeKinds TreeKinds(List<Guid> guids)
		{
			List<TreeKind> list = new List<TreeKind>();
			// The local list is the one handed to TreeKinds below; it is not exposed anywhere
			// before that.
			List<Node> nodes = this.WritableNodeSet.FindNodes("TreeKind", guids);
            foreach (Node node in nodes)
            {
                list.Add(this.TreeKind(node));
            }
			return new TreeKinds(this, list);
		}

		public TreeKind TreeKind(Guid guid)
		{
			List<Node> nodes = this.WritableNodeSet.FindNodes("TreeKind", new List<Guid> { guid });
			if (nodes.Count > 0)
			{
				return this.TreeKind(nodes[0]);
			}
			return null;
		}

		public TreeNodeActions TreeNodeActions(List<Guid> guids)
		{
			List<TreeNodeAction> list = new List<TreeNodeAction>();
			// FindNodes returns a List<Node>, which the loop walks once in order; nothing else
			// touches it afterwards.
			List<Node> nodes = this.WritableNodeSet.FindNodes("TreeNodeAction", guids);
            foreach (Node node in nodes)
            {
                list.Add(this.TreeNodeAction(node));
            }
			return new TreeNodeActions(this, list);
		}

		public TreeNodeAction TreeNodeAction(Guid guid)
		{
			List<Node> nodes = this.WritableNodeSet.FindNodes("TreeNodeAction", new List<Guid> { guid });
			if (nodes.Count > 0)
			{
				return this.TreeNodeAction(nodes[0]);
			}
			return null;
		}

		public TreeParentNodeColumns TreeParentNodeColumns(List<Guid> guids)
		{
			List<TreeParentNodeColumn> list = new List<TreeParentNodeColumn>();
			// Same shape as the other batch lookups, with the literal TreeParentNodeColumn
			// selecting the kind.
			List<Node> nodes = this.WritableNodeSet.FindNodes("TreeParentNodeColumn", guids);
            foreach (Node node in nodes)
            {
                list.Add(this.TreeParentNodeColumn(node));
            }
			return new TreeParentNodeColumns(this, list);
		}

		public TreeParentNodeColumn TreeParentNodeColumn(Guid guid)
		{
			List<Node> nodes = this.WritableNodeSet.FindNodes("TreeParentNodeColumn", new List<Guid> { guid });
			if (nodes.Count > 0)
			{
				return this.TreeParentNodeColumn(nodes[0]);
			}
			return null;
		}

		public TreeVertices TreeVertices(List<Guid> guids)
		{
			List<TreeVertex> list = new List<TreeVertex>();
			// The literal TreeVertex is the kind passed to FindNodes; the plural collection name
			// TreeVertices is not used in the query.
			List<Node> nodes = this.WritableNodeSet.FindNodes("TreeVertex", guids);
            foreach (Node node in nodes)
            {
                list.Add(this.TreeVertex(node));
            }
			return new TreeVertices(this, list);
		}

		public TreeVertex TreeVertex(Guid guid)
		{
			List<Node> nodes = this.WritableNodeSet.FindNodes("TreeVertex", new List<Guid> { guid });
			if (nodes.Count > 0)
			{
				return this.TreeVertex(nodes[0]);
			}
			return null;
		}

		public TreeViews TreeViews(List<Guid> guids)
		{
			List<TreeView> list = new List<TreeView>();
			// One FindNodes call covers every GUID in guids for the TreeView kind.
			List<Node> nodes = this.WritableNodeSet.FindNodes("TreeView", guids);
            foreach (Node node in nodes)
            {
                list.Add(this.TreeView(node));
            }
			return new TreeViews(this, list);
		}

		public TreeView TreeView(Guid guid)
		{
			List<Node> nodes = this.WritableNodeSet.FindNodes("TreeView", new List<Guid> { guid });
			if (nodes.Count > 0)
			{
				return this.TreeView(nodes[0]);
			}
			return null;
		}

		public TreeWayVertices TreeWayVertices(List<Guid> guids)
		{
			List<TreeWayVertex> list = new List<TreeWayVertex>();
			// Converts every TreeWayVertex node returned, with no filtering in this method.
			List<Node> nodes = this.WritableNodeSet.FindNodes("TreeWayVertex", guids);
            foreach (Node node in nodes)
            {
                list.Add(this.TreeWayVertex(node));
            }
			return new TreeWayVertices(this, list);
		}

		public TreeWayVertex TreeWayVertex(Guid guid)
		{
			List<Node> nodes = this.WritableNodeSet.FindNodes("TreeWayVertex", new List<Guid> { guid });
			if (nodes.Count > 0)
			{
				return this.TreeWayVertex(nodes[0]);
			}
			return null;
		}

		public Triggers Triggers(List<Guid> guids)
		{
			List<Trigger> list = new List<Trigger>();
			// Query for Trigger nodes; the result list is converted node by node through
			// Trigger(Node).
			List<Node> nodes = this.WritableNodeSet.FindNodes("Trigger", guids);
            foreach (Node node in nodes)
            {
                list.Add(this.Trigger(node));
            }
			return new Triggers(this, list);
		}

		public Trigger Trigger(Guid guid)
		{
			// Returns null for a GUID with no Trigger node; a match of any count yields only the
			// first.
			List<Node> nodes = this.WritableNodeSet.FindNodes("Trigger", new List<Guid> { guid });
			if (nodes.Count > 0)
			{
				return this.Trigger(nodes[0]);
			}
			return null;
		}

		public TriggerColumns TriggerColumns(List<Guid> guids)
		{
			List<TriggerColumn> list = new List<TriggerColumn>();
			// Each TriggerColumn is built from its node through TriggerColumn(Node) inside the
			// loop.
			List<Node> nodes = this.WritableNodeSet.FindNodes("TriggerColumn", guids);
            foreach (Node node in nodes)
            {
                list.Add(this.TriggerColumn(node));
            }
			return new TriggerColumns(this, list);
		}

		public TriggerColumn TriggerColumn(Guid guid)
		{
			List<Node> nodes = this.WritableNodeSet.FindNodes("TriggerColumn", new List<Guid> { guid });
			if (nodes.Count > 0)
			{
				return this.TriggerColumn(nodes[0]);
			}
			return null;
		}

		public TriggerEditors TriggerEditors(List<Guid> guids)
		{
			List<TriggerEditor> list = new List<TriggerEditor>();
			// Batch lookup keyed by the literal TriggerEditor; the result keeps FindNodes order.
			List<Node> nodes = this.WritableNodeSet.FindNodes("TriggerEditor", guids);
            foreach (Node node in nodes)
            {
                list.Add(this.TriggerEditor(node));
            }
			return new TriggerEditors(this, list);
		}

		public TriggerEditor TriggerEditor(Guid guid)
		{
			List<Node> nodes = this.WritableNodeSet.FindNodes("TriggerEditor", new List<Guid> { guid });
			if (nodes.Count > 0)
			{
				return this.TriggerEditor(nodes[0]);
			}
			return null;
		}

		public TriggerEvaluators TriggerEvaluators(List<Guid> guids)
		{
			List<TriggerEvaluator> list = new List<TriggerEvaluator>();
			// Batch lookup keyed by TriggerEvaluator; an empty node list leaves the collection
			// empty.
			List<Node> nodes = this.WritableNodeSet.FindNodes("TriggerEvaluator", guids);
            foreach (Node node in nodes)
            {
                list.Add(this.TriggerEvaluator(node));
            }
			return new TriggerEvaluators(this, list);
		}

		public TriggerEvaluator TriggerEvaluator(Guid guid)
		{
			List<Node> nodes = this.WritableNodeSet.FindNodes("TriggerEvaluator", new List<Guid> { guid });
			if (nodes.Count > 0)
			{
				return this.TriggerEvaluator(nodes[0]);
			}
			return null;
		}

		public TypedEdges TypedEdges(List<Guid> guids)
		{
			List<TypedEdge> list = new List<TypedEdge>();
			// The literal TypedEdge picks the kind for this query.
			List<Node> nodes = this.WritableNodeSet.FindNodes("TypedEdge", guids);
            foreach (Node node in nodes)
            {
                list.Add(this.TypedEdge(node));
            }
			return new TypedEdges(this, list);
		}

		public TypedEdge TypedEdge(Guid guid)
		{
			List<Node> nodes = this.WritableNodeSet.FindNodes("TypedEdge", new List<Guid> { guid });
			if (nodes.Count > 0)
			{
				return this.TypedEdge(nodes[0]);
			}
			return null;
		}

		public TypedNodeActions TypedNodeActions(List<Guid> guids)
		{
			List<TypedNodeAction> list = new List<TypedNodeAction>();
			// Wraps every returned node as a TypedNodeAction through the Node overload.
			List<Node> nodes = this.WritableNodeSet.FindNodes("TypedNodeAction", guids);
            foreach (Node node in nodes)
            {
                list.Add(this.TypedNodeAction(node));
            }
			return new TypedNodeActions(this, list);
		}

		public TypedNodeAction TypedNodeAction(Guid guid)
		{
			List<Node> nodes = this.WritableNodeSet.FindNodes("TypedNodeAction", new List<Guid> { guid });
			if (nodes.Count > 0)
			{
				return this.TypedNodeAction(nodes[0]);
			}
			return null;
		}

		public UniqueChildMergedViewColumns UniqueChildMergedViewColumns(List<Guid> guids)
		{
			List<UniqueChildMergedViewColumn> list = new List<UniqueChildMergedViewColumn>();
			// The kind literal spells out the full UniqueChildMergedViewColumn name, which must
			// match the node set exactly.
			List<Node> nodes = this.WritableNodeSet.FindNodes("UniqueChildMergedViewColumn", guids);
            foreach (Node node in nodes)
            {
                list.Add(this.UniqueChildMergedViewColumn(node));
            }
			return new UniqueChildMergedViewColumns(this, list);
		}

		public UniqueChildMergedViewColumn UniqueChildMergedViewColumn(Guid guid)
		{
			List<Node> nodes = this.WritableNodeSet.FindNodes("UniqueChildMergedViewColumn", new List<Guid> { guid });
			if (nodes.Count > 0)
			{
				return this.UniqueChildMergedViewColumn(nodes[0]);
			}
			return null;
		}

		public UpdatingHeapNodeActions UpdatingHeapNodeActions(List<Guid> guids)
		{
			List<UpdatingHeapNodeAction> list = new List<UpdatingHeapNodeAction>();
			// Batch lookup for UpdatingHeapNodeAction with the same convert and wrap steps.
			List<Node> nodes = this.WritableNodeSet.FindNodes("UpdatingHeapNodeAction", guids);
            foreach (Node node in nodes)
            {
                list.Add(this.UpdatingHeapNodeAction(node));
            }
			return new UpdatingHeapNodeActions(this, list);
		}

		public UpdatingHeapNodeAction UpdatingHeapNodeAction(Guid guid)
		{
			List<Node> nodes = this.WritableNodeSet.FindNodes("UpdatingHeapNodeAction", new List<Guid> { guid });
			if (nodes.Count > 0)
			{
				return this.UpdatingHeapNodeAction(nodes[0]);
			}
			return null;
		}

		public UpdatingIncomingEvents UpdatingIncomingEvents(List<Guid> guids)
		{
			List<UpdatingIncomingEvent> list = new List<UpdatingIncomingEvent>();
			// One FindNodes call for all GUIDs of kind UpdatingIncomingEvent.
			List<Node> nodes = this.WritableNodeSet.FindNodes("UpdatingIncomingEvent", guids);
            foreach (Node node in nodes)
            {
                list.Add(this.UpdatingIncomingEvent(node));
            }
			return new UpdatingIncomingEvents(this, list);
		}

		public UpdatingIncomingEvent UpdatingIncomingEvent(Guid guid)
		{
			List<Node> nodes = this.WritableNodeSet.FindNodes("UpdatingIncomingEvent", new List<Guid> { guid });
			if (nodes.Count > 0)
			{
				return this.UpdatingIncomingEvent(nodes[0]);
			}
			return null;
		}

		public UpdatingLinkNodeActions UpdatingLinkNodeActions(List<Guid> guids)
		{
			List<UpdatingLinkNodeAction> list = new List<UpdatingLinkNodeAction>();
			// Converts each UpdatingLinkNodeAction node in the order returned.
			List<Node> nodes = this.WritableNodeSet.FindNodes("UpdatingLinkNodeAction", guids);
            foreach (Node node in nodes)
            {
                list.Add(this.UpdatingLinkNodeAction(node));
            }
			return new UpdatingLinkNodeActions(this, list);
		}

		public UpdatingLinkNodeAction UpdatingLinkNodeAction(Guid guid)
		{
			List<Node> nodes = this.WritableNodeSet.FindNodes("UpdatingLinkNodeAction", new List<Guid> { guid });
			if (nodes.Count > 0)
			{
				return this.UpdatingLinkNodeAction(nodes[0]);
			}
			return null;
		}

		public UpdatingNodeActions UpdatingNodeActions(List<Guid> guids)
		{
			List<UpdatingNodeAction> list = new List<UpdatingNodeAction>();
			// Batch lookup for UpdatingNodeAction; the singular literal is what FindNodes
			// receives.
			List<Node> nodes = this.WritableNodeSet.FindNodes("UpdatingNodeAction", guids);
            foreach (Node node in nodes)
            {
                list.Add(this.UpdatingNodeAction(node));
            }
			return new UpdatingNodeActions(this, list);
		}

		public UpdatingNodeAction UpdatingNodeAction(Guid guid)
		{
			// Single lookup for UpdatingNodeAction; null when FindNodes returns no node.
			List<Node> nodes = this.WritableNodeSet.FindNodes("UpdatingNodeAction", new List<Guid> { guid });
			if (nodes.Count > 0)
			{
				return this.UpdatingNodeAction(nodes[0]);
			}
			return null;
		}

		/// <summary>
		/// Batch lookup for UpdatingOnlyNodeAction; each node goes through the
		/// UpdatingOnlyNodeAction(Node) overload, the same conversion step every other kind here
		/// uses.
		/// </summary>
		public UpdatingOnlyNodeActions UpdatingOnlyNodeActions(List<Guid> guids)
		{
			List<UpdatingOnlyNodeAction> list = new List<UpdatingOnlyNodeAction>();
			List<Node> nodes = this.WritableNodeSet.FindNodes("UpdatingOnlyNodeAction", guids);
            foreach (Node node in nodes)
            {
                list.Add(this.UpdatingOnlyNodeAction(node));
            }
			// Returned even when empty, so callers can iterate it without a null check.
			return new UpdatingOnlyNodeActions(this, list);
		}
    }
}
