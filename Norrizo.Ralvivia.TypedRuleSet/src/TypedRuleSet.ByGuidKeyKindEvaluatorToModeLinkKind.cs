/*
 * Looks up rule-set entries by Guid for a series of entry types, each through
 * WritableNodeSet.FindNodes with a fixed type tag string. Single-Guid lookups wrap the Guid in a
 * one-element list, take the first matching node and pass it to the Node overload of the same
 * name, returning null when nothing matches. List lookups pass the caller's Guid list straight
 * through, convert each found node with that same Node overload, and wrap the results in a
 * collection built with this rule set as its first argument. These methods keep no state of their
 * own, so every call queries WritableNodeSet again.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public partial class TypedRuleSet : IDisposable
	{
		/// <summary>
		/// Returns the entry for one Guid, or null when FindNodes gives back no node tagged
		/// "KeyKindEvaluator" for it; callers must check for null before use.
		/// </summary>
		public KeyKindEvaluator KeyKindEvaluator(Guid guid)
		{
			// The single Guid is put in a fresh one-element list because FindNodes takes a list;
			// the tag string picks which kind of node may match, so it must stay equal to the
			// entry type name used by the list lookups.
			List<Node> nodes = WritableNodeSet.FindNodes("KeyKindEvaluator", new List<Guid>(new [] { guid }));

			// If FindNodes returns more than one node for this Guid, only the first is converted
			// and the others are ignored.
			if (nodes.Count > 0)
			{
				// Inside this class the name resolves to the Node overload of this method, not to
				// a constructor, so the conversion from node to typed entry happens there.
				return KeyKindEvaluator(nodes[0]);
			}

			return null;
		}

		
		/// <summary>
		/// Builds a collection for a list of Guids; unlike the single lookup, this never returns
		/// null, and when no node matches the collection is simply empty.
		/// </summary>
		public KeyParentNodeColumns KeyParentNodeColumns(List<Guid> guids)
		{
			var items = new List<KeyParentNodeColumn>();

			// The caller's list is handed to FindNodes as is, so which Guids match, and in what
			// order and how many times, is decided there and carried into the result unchanged.
			List<Node> nodes = WritableNodeSet.FindNodes("KeyParentNodeColumn", guids);
			foreach (var node in nodes)
			{
				// Each node goes through the same Node overload as the single lookup, so an entry
				// in the collection and one from KeyParentNodeColumn(Guid) for the same Guid are
				// built the same way.
				items.Add(KeyParentNodeColumn(node));
			}

			// The collection is given this rule set alongside the items, so it stays tied to the
			// rule set that produced them.
			return new KeyParentNodeColumns(this, items);
		}
		public KeyParentNodeColumn KeyParentNodeColumn(Guid guid)
		{
			// Same one-element wrapping as the other single lookups; the tag must match the one
			// used in KeyParentNodeColumns so both paths find the same nodes.
			List<Node> nodes = WritableNodeSet.FindNodes("KeyParentNodeColumn", new List<Guid>(new [] { guid }));

			if (nodes.Count > 0)
			{
				return KeyParentNodeColumn(nodes[0]);
			}

			return null;
		}

		
		/// <summary>
		/// An empty Guid list yields an empty KeyUpdatingIncomingEvents collection, provided
		/// FindNodes returns an empty list for it.
		/// </summary>
		public KeyUpdatingIncomingEvents KeyUpdatingIncomingEvents(List<Guid> guids)
		{
			var items = new List<KeyUpdatingIncomingEvent>();

			// The tag "KeyUpdatingIncomingEvent" is singular even though the method and collection
			// names are plural, because each node stands for one entry.
			List<Node> nodes = WritableNodeSet.FindNodes("KeyUpdatingIncomingEvent", guids);
			foreach (var node in nodes)
			{
				items.Add(KeyUpdatingIncomingEvent(node));
			}

			return new KeyUpdatingIncomingEvents(this, items);
		}
		/// <summary>
		/// Null here means no node with this Guid carries the "KeyUpdatingIncomingEvent" tag; a
		/// node with that Guid but another tag does not count.
		/// </summary>
		public KeyUpdatingIncomingEvent KeyUpdatingIncomingEvent(Guid guid)
		{
			List<Node> nodes = WritableNodeSet.FindNodes("KeyUpdatingIncomingEvent", new List<Guid>(new [] { guid }));

			if (nodes.Count > 0)
			{
				return KeyUpdatingIncomingEvent(nodes[0]);
			}

			return null;
		}

		
		/// <summary>
		/// Converts every node FindNodes returns for the tag "Kind" into a Kind and wraps them; one
		/// Guid found twice would give two items.
		/// </summary>
		public Kinds Kinds(List<Guid> guids)
		{
			var items = new List<Kind>();

			List<Node> nodes = WritableNodeSet.FindNodes("Kind", guids);
			foreach (var node in nodes)
			{
				items.Add(Kind(node));
			}

			return new Kinds(this, items);
		}
		/// <summary>
		/// For example, a Guid with no Kind node returns null, while a Guid with two matching nodes
		/// returns the Kind built from the first.
		/// </summary>
		public Kind Kind(Guid guid)
		{
			List<Node> nodes = WritableNodeSet.FindNodes("Kind", new List<Guid>(new [] { guid }));

			if (nodes.Count > 0)
			{
				return Kind(nodes[0]);
			}

			return null;
		}

		
		/// <summary>
		/// Follows the same find, convert and wrap steps as the other list lookups, with the tag
		/// "LabelColumnTextStyle".
		/// </summary>
		public LabelColumnTextStyles LabelColumnTextStyles(List<Guid> guids)
		{
			var items = new List<LabelColumnTextStyle>();

			List<Node> nodes = WritableNodeSet.FindNodes("LabelColumnTextStyle", guids);
			foreach (var node in nodes)
			{
				items.Add(LabelColumnTextStyle(node));
			}

			return new LabelColumnTextStyles(this, items);
		}
		public LabelColumnTextStyle LabelColumnTextStyle(Guid guid)
		{
			// A fresh list is built on each call, so nothing is shared with the caller or with
			// earlier lookups.
			List<Node> nodes = WritableNodeSet.FindNodes("LabelColumnTextStyle", new List<Guid>(new [] { guid }));

			if (nodes.Count > 0)
			{
				return LabelColumnTextStyle(nodes[0]);
			}

			return null;
		}

		
		/// <summary>
		/// The items list is filled in the order FindNodes returns nodes, which need not match the
		/// order of the Guids passed in.
		/// </summary>
		public LazyLoadings LazyLoadings(List<Guid> guids)
		{
			var items = new List<LazyLoading>();

			List<Node> nodes = WritableNodeSet.FindNodes("LazyLoading", guids);
			foreach (var node in nodes)
			{
				items.Add(LazyLoading(node));
			}

			return new LazyLoadings(this, items);
		}
		/// <summary>
		/// Returns null rather than throwing when nothing is found.
		/// </summary>
		public LazyLoading LazyLoading(Guid guid)
		{
			List<Node> nodes = WritableNodeSet.FindNodes("LazyLoading", new List<Guid>(new [] { guid }));

			if (nodes.Count > 0)
			{
				return LazyLoading(nodes[0]);
			}

			return null;
		}

		
		/// <summary>
		/// The collection type name puts the plural on the first word, while the tag and item type
		/// keep the singular "LinkBetweenAccessAndRole".
		/// </summary>
		public LinksBetweenAccessAndRole LinksBetweenAccessAndRole(List<Guid> guids)
		{
			var items = new List<LinkBetweenAccessAndRole>();

			List<Node> nodes = WritableNodeSet.FindNodes("LinkBetweenAccessAndRole", guids);
			foreach (var node in nodes)
			{
				items.Add(LinkBetweenAccessAndRole(node));
			}

			return new LinksBetweenAccessAndRole(this, items);
		}
		/// <summary>
		/// Like the other single lookups, this relies on the Node overload to build the typed entry
		/// from the first match.
		/// </summary>
		public LinkBetweenAccessAndRole LinkBetweenAccessAndRole(Guid guid)
		{
			List<Node> nodes = WritableNodeSet.FindNodes("LinkBetweenAccessAndRole", new List<Guid>(new [] { guid }));

			if (nodes.Count > 0)
			{
				return LinkBetweenAccessAndRole(nodes[0]);
			}

			return null;
		}

		
		/// <summary>
		/// Returns a LinksBetweenModeAndCore collection for the nodes tagged
		/// "LinkBetweenModeAndCore"; the variants with suffixes below use their own tags, so their
		/// nodes are not included here.
		/// </summary>
		public LinksBetweenModeAndCore LinksBetweenModeAndCore(List<Guid> guids)
		{
			var items = new List<LinkBetweenModeAndCore>();

			List<Node> nodes = WritableNodeSet.FindNodes("LinkBetweenModeAndCore", guids);
			foreach (var node in nodes)
			{
				items.Add(LinkBetweenModeAndCore(node));
			}

			return new LinksBetweenModeAndCore(this, items);
		}
		/// <summary>
		/// Only nodes carrying exactly this tag match, so a Guid belonging to one of the suffixed
		/// variants returns null here.
		/// </summary>
		public LinkBetweenModeAndCore LinkBetweenModeAndCore(Guid guid)
		{
			List<Node> nodes = WritableNodeSet.FindNodes("LinkBetweenModeAndCore", new List<Guid>(new [] { guid }));

			if (nodes.Count > 0)
			{
				return LinkBetweenModeAndCore(nodes[0]);
			}

			return null;
		}

		
		/// <summary>
		/// Uses the tag "LinkBetweenModeAndCore_Link_Link", separate from the plain
		/// LinkBetweenModeAndCore tag, so each variant needs its own lookup.
		/// </summary>
		public LinksBetweenModeAndCore_Link_Link LinksBetweenModeAndCore_Link_Link(List<Guid> guids)
		{
			var items = new List<LinkBetweenModeAndCore_Link_Link>();

			List<Node> nodes = WritableNodeSet.FindNodes("LinkBetweenModeAndCore_Link_Link", guids);
			foreach (var node in nodes)
			{
				items.Add(LinkBetweenModeAndCore_Link_Link(node));
			}

			return new LinksBetweenModeAndCore_Link_Link(this, items);
		}
		/// <summary>
		/// Returns null when the Guid has no node under this exact suffixed tag.
		/// </summary>
		public LinkBetweenModeAndCore_Link_Link LinkBetweenModeAndCore_Link_Link(Guid guid)
		{
			List<Node> nodes = WritableNodeSet.FindNodes("LinkBetweenModeAndCore_Link_Link", new List<Guid>(new [] { guid }));

			if (nodes.Count > 0)
			{
				return LinkBetweenModeAndCore_Link_Link(nodes[0]);
			}

			return null;
		}

		
		/// <summary>
		/// Same pattern for the MandatoryOnly variant; its results come only from nodes tagged with
		/// the full suffixed name.
		/// </summary>
		public LinksBetweenModeAndCore_MandatoryOnly_MandatoryOnly LinksBetweenModeAndCore_MandatoryOnly_MandatoryOnly(List<Guid> guids)
		{
			var items = new List<LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly>();

			List<Node> nodes = WritableNodeSet.FindNodes("LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly", guids);
			foreach (var node in nodes)
			{
				items.Add(LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly(node));
			}

			return new LinksBetweenModeAndCore_MandatoryOnly_MandatoryOnly(this, items);
		}
		/// <summary>
		/// The item type, the tag string and the Node overload called must all name the same
		/// variant for the lookup to work.
		/// </summary>
		public LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly(Guid guid)
		{
			List<Node> nodes = WritableNodeSet.FindNodes("LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly", new List<Guid>(new [] { guid }));

			if (nodes.Count > 0)
			{
				return LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly(nodes[0]);
			}

			return null;
		}

		
		/// <summary>
		/// Same pattern for the OptionalOnly variant; the caller's Guid list reaches FindNodes
		/// unchanged.
		/// </summary>
		public LinksBetweenModeAndCore_OptionalOnly_OptionalOnly LinksBetweenModeAndCore_OptionalOnly_OptionalOnly(List<Guid> guids)
		{
			var items = new List<LinkBetweenModeAndCore_OptionalOnly_OptionalOnly>();

			List<Node> nodes = WritableNodeSet.FindNodes("LinkBetweenModeAndCore_OptionalOnly_OptionalOnly", guids);
			foreach (var node in nodes)
			{
				items.Add(LinkBetweenModeAndCore_OptionalOnly_OptionalOnly(node));
			}

			return new LinksBetweenModeAndCore_OptionalOnly_OptionalOnly(this, items);
		}
		/// <summary>
		/// The first matching node is converted, and any further matches are dropped.
		/// </summary>
		public LinkBetweenModeAndCore_OptionalOnly_OptionalOnly LinkBetweenModeAndCore_OptionalOnly_OptionalOnly(Guid guid)
		{
			List<Node> nodes = WritableNodeSet.FindNodes("LinkBetweenModeAndCore_OptionalOnly_OptionalOnly", new List<Guid>(new [] { guid }));

			if (nodes.Count > 0)
			{
				return LinkBetweenModeAndCore_OptionalOnly_OptionalOnly(nodes[0]);
			}

			return null;
		}

		
		/// <summary>
		/// Same pattern for the Tree variant; an empty result gives an empty collection rather than
		/// null.
		/// </summary>
		public LinksBetweenModeAndCore_Tree_Tree LinksBetweenModeAndCore_Tree_Tree(List<Guid> guids)
		{
			var items = new List<LinkBetweenModeAndCore_Tree_Tree>();

			List<Node> nodes = WritableNodeSet.FindNodes("LinkBetweenModeAndCore_Tree_Tree", guids);
			foreach (var node in nodes)
			{
				items.Add(LinkBetweenModeAndCore_Tree_Tree(node));
			}

			return new LinksBetweenModeAndCore_Tree_Tree(this, items);
		}
		/// <summary>
		/// Null return means no node tagged "LinkBetweenModeAndCore_Tree_Tree" exists for the Guid.
		/// </summary>
		public LinkBetweenModeAndCore_Tree_Tree LinkBetweenModeAndCore_Tree_Tree(Guid guid)
		{
			List<Node> nodes = WritableNodeSet.FindNodes("LinkBetweenModeAndCore_Tree_Tree", new List<Guid>(new [] { guid }));

			if (nodes.Count > 0)
			{
				return LinkBetweenModeAndCore_Tree_Tree(nodes[0]);
			}

			return null;
		}

		
		/// <summary>
		/// Collects LinkEdge entries for the given Guids through the shared find, convert and wrap
		/// steps.
		/// </summary>
		public LinkEdges LinkEdges(List<Guid> guids)
		{
			var items = new List<LinkEdge>();

			List<Node> nodes = WritableNodeSet.FindNodes("LinkEdge", guids);
			foreach (var node in nodes)
			{
				items.Add(LinkEdge(node));
			}

			return new LinkEdges(this, items);
		}
		/// <summary>
		/// Single-Guid form of LinkEdges; the result is the first match or null.
		/// </summary>
		public LinkEdge LinkEdge(Guid guid)
		{
			List<Node> nodes = WritableNodeSet.FindNodes("LinkEdge", new List<Guid>(new [] { guid }));

			if (nodes.Count > 0)
			{
				return LinkEdge(nodes[0]);
			}

			return null;
		}

		
		/// <summary>
		/// The collection is named LinkGuiVertices while the tag and item type use the singular
		/// LinkGuiVertex.
		/// </summary>
		public LinkGuiVertices LinkGuiVertices(List<Guid> guids)
		{
			var items = new List<LinkGuiVertex>();

			List<Node> nodes = WritableNodeSet.FindNodes("LinkGuiVertex", guids);
			foreach (var node in nodes)
			{
				items.Add(LinkGuiVertex(node));
			}

			return new LinkGuiVertices(this, items);
		}
		/// <summary>
		/// Returns the LinkGuiVertex built from the first node found, or null.
		/// </summary>
		public LinkGuiVertex LinkGuiVertex(Guid guid)
		{
			List<Node> nodes = WritableNodeSet.FindNodes("LinkGuiVertex", new List<Guid>(new [] { guid }));

			if (nodes.Count > 0)
			{
				return LinkGuiVertex(nodes[0]);
			}

			return null;
		}

		
		/// <summary>
		/// Builds a LinkKinds collection from nodes tagged "LinkKind".
		/// </summary>
		public LinkKinds LinkKinds(List<Guid> guids)
		{
			var items = new List<LinkKind>();

			List<Node> nodes = WritableNodeSet.FindNodes("LinkKind", guids);
			foreach (var node in nodes)
			{
				items.Add(LinkKind(node));
			}

			return new LinkKinds(this, items);
		}
		/// <summary>
		/// Null signals no match; a caller that needs an entry must handle it.
		/// </summary>
		public LinkKind LinkKind(Guid guid)
		{
			List<Node> nodes = WritableNodeSet.FindNodes("LinkKind", new List<Guid>(new [] { guid }));

			if (nodes.Count > 0)
			{
				return LinkKind(nodes[0]);
			}

			return null;
		}

		
		/// <summary>
		/// Collects LinkNodeAction entries; each node is converted separately, so items are not
		/// shared between calls.
		/// </summary>
		public LinkNodeActions LinkNodeActions(List<Guid> guids)
		{
			var items = new List<LinkNodeAction>();

			List<Node> nodes = WritableNodeSet.FindNodes("LinkNodeAction", guids);
			foreach (var node in nodes)
			{
				items.Add(LinkNodeAction(node));
			}

			return new LinkNodeActions(this, items);
		}
		/// <summary>
		/// Wraps the Guid, finds "LinkNodeAction" nodes and converts only the first.
		/// </summary>
		public LinkNodeAction LinkNodeAction(Guid guid)
		{
			List<Node> nodes = WritableNodeSet.FindNodes("LinkNodeAction", new List<Guid>(new [] { guid }));

			if (nodes.Count > 0)
			{
				return LinkNodeAction(nodes[0]);
			}

			return null;
		}

		
		/// <summary>
		/// Builds LinkVertices from "LinkVertex" nodes; this tag is separate from "LinkGuiVertex"
		/// and "LinkWayVertex".
		/// </summary>
		public LinkVertices LinkVertices(List<Guid> guids)
		{
			var items = new List<LinkVertex>();

			List<Node> nodes = WritableNodeSet.FindNodes("LinkVertex", guids);
			foreach (var node in nodes)
			{
				items.Add(LinkVertex(node));
			}

			return new LinkVertices(this, items);
		}
		/// <summary>
		/// Returns null when no node tagged "LinkVertex" has this Guid.
		/// </summary>
		public LinkVertex LinkVertex(Guid guid)
		{
			List<Node> nodes = WritableNodeSet.FindNodes("LinkVertex", new List<Guid>(new [] { guid }));

			if (nodes.Count > 0)
			{
				return LinkVertex(nodes[0]);
			}

			return null;
		}

		
		/// <summary>
		/// Collects LinkView entries in the order FindNodes yields them.
		/// </summary>
		public LinkViews LinkViews(List<Guid> guids)
		{
			var items = new List<LinkView>();

			List<Node> nodes = WritableNodeSet.FindNodes("LinkView", guids);
			foreach (var node in nodes)
			{
				items.Add(LinkView(node));
			}

			return new LinkViews(this, items);
		}
		/// <summary>
		/// First match or null, like the other single lookups.
		/// </summary>
		public LinkView LinkView(Guid guid)
		{
			List<Node> nodes = WritableNodeSet.FindNodes("LinkView", new List<Guid>(new [] { guid }));

			if (nodes.Count > 0)
			{
				return LinkView(nodes[0]);
			}

			return null;
		}

		
		/// <summary>
		/// Builds LinkWayVertices from nodes tagged "LinkWayVertex".
		/// </summary>
		public LinkWayVertices LinkWayVertices(List<Guid> guids)
		{
			var items = new List<LinkWayVertex>();

			List<Node> nodes = WritableNodeSet.FindNodes("LinkWayVertex", guids);
			foreach (var node in nodes)
			{
				items.Add(LinkWayVertex(node));
			}

			return new LinkWayVertices(this, items);
		}
		/// <summary>
		/// Single-Guid form; returns null when nothing matches.
		/// </summary>
		public LinkWayVertex LinkWayVertex(Guid guid)
		{
			List<Node> nodes = WritableNodeSet.FindNodes("LinkWayVertex", new List<Guid>(new [] { guid }));

			if (nodes.Count > 0)
			{
				return LinkWayVertex(nodes[0]);
			}

			return null;
		}

		
		/// <summary>
		/// Collects MandatoryOnlyKind entries; this tag is separate from the MandatoryOnly variants
		/// of the link and genesis types.
		/// </summary>
		public MandatoryOnlyKinds MandatoryOnlyKinds(List<Guid> guids)
		{
			var items = new List<MandatoryOnlyKind>();

			List<Node> nodes = WritableNodeSet.FindNodes("MandatoryOnlyKind", guids);
			foreach (var node in nodes)
			{
				items.Add(MandatoryOnlyKind(node));
			}

			return new MandatoryOnlyKinds(this, items);
		}
		/// <summary>
		/// Returns the first matching MandatoryOnlyKind or null.
		/// </summary>
		public MandatoryOnlyKind MandatoryOnlyKind(Guid guid)
		{
			List<Node> nodes = WritableNodeSet.FindNodes("MandatoryOnlyKind", new List<Guid>(new [] { guid }));

			if (nodes.Count > 0)
			{
				return MandatoryOnlyKind(nodes[0]);
			}

			return null;
		}

		
		/// <summary>
		/// Builds a Messages collection from nodes tagged "Message".
		/// </summary>
		public Messages Messages(List<Guid> guids)
		{
			var items = new List<Message>();

			List<Node> nodes = WritableNodeSet.FindNodes("Message", guids);
			foreach (var node in nodes)
			{
				items.Add(Message(node));
			}

			return new Messages(this, items);
		}
		/// <summary>
		/// Returns null when no node tagged "Message" matches the Guid.
		/// </summary>
		public Message Message(Guid guid)
		{
			List<Node> nodes = WritableNodeSet.FindNodes("Message", new List<Guid>(new [] { guid }));

			if (nodes.Count > 0)
			{
				return Message(nodes[0]);
			}

			return null;
		}

		
		/// <summary>
		/// Collects MigrationBehaviour entries through the shared pattern.
		/// </summary>
		public MigrationBehaviours MigrationBehaviours(List<Guid> guids)
		{
			var items = new List<MigrationBehaviour>();

			List<Node> nodes = WritableNodeSet.FindNodes("MigrationBehaviour", guids);
			foreach (var node in nodes)
			{
				items.Add(MigrationBehaviour(node));
			}

			return new MigrationBehaviours(this, items);
		}
		/// <summary>
		/// First match or null.
		/// </summary>
		public MigrationBehaviour MigrationBehaviour(Guid guid)
		{
			List<Node> nodes = WritableNodeSet.FindNodes("MigrationBehaviour", new List<Guid>(new [] { guid }));

			if (nodes.Count > 0)
			{
				return MigrationBehaviour(nodes[0]);
			}

			return null;
		}

		
		/// <summary>
		/// The plural ModeGeneses pairs with the singular tag and item type ModeGenesis; the
		/// suffixed genesis variants below are looked up under their own tags.
		/// </summary>
		public ModeGeneses ModeGeneses(List<Guid> guids)
		{
			var items = new List<ModeGenesis>();

			List<Node> nodes = WritableNodeSet.FindNodes("ModeGenesis", guids);
			foreach (var node in nodes)
			{
				items.Add(ModeGenesis(node));
			}

			return new ModeGeneses(this, items);
		}
		/// <summary>
		/// Matches only the plain "ModeGenesis" tag, not its suffixed variants.
		/// </summary>
		public ModeGenesis ModeGenesis(Guid guid)
		{
			List<Node> nodes = WritableNodeSet.FindNodes("ModeGenesis", new List<Guid>(new [] { guid }));

			if (nodes.Count > 0)
			{
				return ModeGenesis(nodes[0]);
			}

			return null;
		}

		
		/// <summary>
		/// MandatoryOnly variant of ModeGeneses, with its own full tag string.
		/// </summary>
		public ModeGeneses_MandatoryOnly_MandatoryOnly ModeGeneses_MandatoryOnly_MandatoryOnly(List<Guid> guids)
		{
			var items = new List<ModeGenesis_MandatoryOnly_MandatoryOnly>();

			List<Node> nodes = WritableNodeSet.FindNodes("ModeGenesis_MandatoryOnly_MandatoryOnly", guids);
			foreach (var node in nodes)
			{
				items.Add(ModeGenesis_MandatoryOnly_MandatoryOnly(node));
			}

			return new ModeGeneses_MandatoryOnly_MandatoryOnly(this, items);
		}
		/// <summary>
		/// Returns null unless a node with this exact suffixed tag has the Guid.
		/// </summary>
		public ModeGenesis_MandatoryOnly_MandatoryOnly ModeGenesis_MandatoryOnly_MandatoryOnly(Guid guid)
		{
			List<Node> nodes = WritableNodeSet.FindNodes("ModeGenesis_MandatoryOnly_MandatoryOnly", new List<Guid>(new [] { guid }));

			if (nodes.Count > 0)
			{
				return ModeGenesis_MandatoryOnly_MandatoryOnly(nodes[0]);
			}

			return null;
		}

		
		/// <summary>
		/// OptionalOnly variant, following the same find, convert and wrap steps.
		/// </summary>
		public ModeGeneses_OptionalOnly_OptionalOnly ModeGeneses_OptionalOnly_OptionalOnly(List<Guid> guids)
		{
			var items = new List<ModeGenesis_OptionalOnly_OptionalOnly>();

			List<Node> nodes = WritableNodeSet.FindNodes("ModeGenesis_OptionalOnly_OptionalOnly", guids);
			foreach (var node in nodes)
			{
				items.Add(ModeGenesis_OptionalOnly_OptionalOnly(node));
			}

			return new ModeGeneses_OptionalOnly_OptionalOnly(this, items);
		}
		/// <summary>
		/// First node under the OptionalOnly genesis tag, or null.
		/// </summary>
		public ModeGenesis_OptionalOnly_OptionalOnly ModeGenesis_OptionalOnly_OptionalOnly(Guid guid)
		{
			List<Node> nodes = WritableNodeSet.FindNodes("ModeGenesis_OptionalOnly_OptionalOnly", new List<Guid>(new [] { guid }));

			if (nodes.Count > 0)
			{
				return ModeGenesis_OptionalOnly_OptionalOnly(nodes[0]);
			}

			return null;
		}

		
		/// <summary>
		/// Tree variant of ModeGeneses; an empty match gives an empty collection.
		/// </summary>
		public ModeGeneses_Tree_Tree ModeGeneses_Tree_Tree(List<Guid> guids)
		{
			var items = new List<ModeGenesis_Tree_Tree>();

			List<Node> nodes = WritableNodeSet.FindNodes("ModeGenesis_Tree_Tree", guids);
			foreach (var node in nodes)
			{
				items.Add(ModeGenesis_Tree_Tree(node));
			}

			return new ModeGeneses_Tree_Tree(this, items);
		}
		/// <summary>
		/// First node under the Tree genesis tag, or null.
		/// </summary>
		public ModeGenesis_Tree_Tree ModeGenesis_Tree_Tree(Guid guid)
		{
			List<Node> nodes = WritableNodeSet.FindNodes("ModeGenesis_Tree_Tree", new List<Guid>(new [] { guid }));

			if (nodes.Count > 0)
			{
				return ModeGenesis_Tree_Tree(nodes[0]);
			}

			return null;
		}

		
		/// <summary>
		/// Builds ModeKinds from nodes tagged "ModeKind".
		/// </summary>
		public ModeKinds ModeKinds(List<Guid> guids)
		{
			var items = new List<ModeKind>();

			List<Node> nodes = WritableNodeSet.FindNodes("ModeKind", guids);
			foreach (var node in nodes)
			{
				items.Add(ModeKind(node));
			}

			return new ModeKinds(this, items);
		}
		/// <summary>
		/// Returns the first ModeKind match or null.
		/// </summary>
		public ModeKind ModeKind(Guid guid)
		{
			List<Node> nodes = WritableNodeSet.FindNodes("ModeKind", new List<Guid>(new [] { guid }));

			if (nodes.Count > 0)
			{
				return ModeKind(nodes[0]);
			}

			return null;
		}

		
		/// <summary>
		/// Collects ModeLinkKind entries; the conversion goes through the ModeLinkKind overload
		/// that takes a node, so its behaviour decides what each item holds.
		/// </summary>
		public ModeLinkKinds ModeLinkKinds(List<Guid> guids)
		{
			var items = new List<ModeLinkKind>();

			List<Node> nodes = WritableNodeSet.FindNodes("ModeLinkKind", guids);
			foreach (var node in nodes)
			{
				items.Add(ModeLinkKind(node));
			}

			// Like every list lookup here, the collection is returned even when empty, so callers
			// can iterate it without a null check.
			return new ModeLinkKinds(this, items);
		}
		
	}

}
