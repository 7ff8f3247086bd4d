/*
 * Turns an untyped WritableNodeSet Node into the matching typed wrapper of this rule set, with one
 * accessor per node structure. Every accessor runs the same three steps in order. A null node
 * returns null. A node whose Is check against its Structure entry fails throws ArgumentException.
 * Any other node is cast to the concrete node class that its wrapper is built on (TreeNode,
 * OnlyNode, LinkNode or HeapNode), then passed with this rule set as owner either to the wrapper
 * type's static New or to a shared factory on the _InterfaceManager field, whose result the
 * accessor casts down to its own wrapper type.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using System;

namespace Norrizo.Ralvivia.TypedRuleSet {
	public partial class TypedRuleSet : IDisposable {
		public GetterExpression GetterExpression(Node writableNode) {
			// The null check has to come before Is, because calling Is on a null reference would
			// throw NullReferenceException; a null input therefore comes back as null rather than
			// as an exception, and every accessor below keeps this contract.
			if (writableNode == null) { return null; }

			// Checking the structure before casting means a node of the wrong kind fails with an
			// ArgumentException that names the expected kind. Without it, the failure would be an
			// InvalidCastException, or a wrapper silently built on the wrong node when the node
			// class happens to match.
			if (!(
				writableNode.Is(Structure.GetterExpression)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'GetterExpression' Node as expected.");
			}

			// The fully qualified name is required here: inside this class the simple name
			// GetterExpression binds to this method, so GetterExpression.New would not reach the
			// type's static factory. The TreeNode cast still throws InvalidCastException if a node
			// passes the structure check but is a different node class.
			return Norrizo.Ralvivia.TypedRuleSet.GetterExpression.New(this, (TreeNode)writableNode);
		}

		public GuiVertex GuiVertex(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.GuiVertex)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'GuiVertex' Node as expected.");
			}

			// VertexNew is shared with the HeapVertex accessor, so its result needs a cast down to
			// GuiVertex. That cast throws InvalidCastException if the factory returns a different
			// vertex type for this node.
			return (GuiVertex)_InterfaceManager.VertexNew(this, (TreeNode)writableNode);
		}

		public GuiWayBuilder GuiWayBuilder(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.GuiWayBuilder)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'GuiWayBuilder' Node as expected.");
			}

			// Unlike the vertex accessors, this wrapper is built on OnlyNode rather than TreeNode
			// and goes through its own static New instead of a shared factory.
			return Norrizo.Ralvivia.TypedRuleSet.GuiWayBuilder.New(this, (OnlyNode)writableNode);
		}

		public HeapEdge HeapEdge(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.HeapEdge)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'HeapEdge' Node as expected.");
			}

			// This is the only accessor here that uses TypedEdgeNew; the result is cast down to
			// HeapEdge in the same way as the other factory routes.
			return (HeapEdge)_InterfaceManager.TypedEdgeNew(this, (OnlyNode)writableNode);
		}

		public HeapEvaluator HeapEvaluator(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.HeapEvaluator)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'HeapEvaluator' Node as expected.");
			}

			// Evaluator wrappers in this file, including this one, HeapFieldEvaluator,
			// HeapStateEvaluator and KeyKindEvaluator, are each built on a LinkNode.
			return Norrizo.Ralvivia.TypedRuleSet.HeapEvaluator.New(this, (LinkNode)writableNode);
		}

		public HeapFieldEvaluator HeapFieldEvaluator(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.HeapFieldEvaluator)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'HeapFieldEvaluator' Node as expected.");
			}

			// Same LinkNode route as HeapEvaluator; only the structure check and the target type
			// differ.
			return Norrizo.Ralvivia.TypedRuleSet.HeapFieldEvaluator.New(this, (LinkNode)writableNode);
		}

		public HeapGuiVertex HeapGuiVertex(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.HeapGuiVertex)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'HeapGuiVertex' Node as expected.");
			}

			// HeapGuiVertex uses its own static New on a TreeNode, whereas GuiVertex and
			// HeapVertex go through VertexNew.
			return Norrizo.Ralvivia.TypedRuleSet.HeapGuiVertex.New(this, (TreeNode)writableNode);
		}

		public HeapKind HeapKind(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.HeapKind)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'HeapKind' Node as expected.");
			}

			// KindNew is shared with IntTreeKind, so the returned object is cast down to HeapKind
			// here and to IntTreeKind there.
			return (HeapKind)_InterfaceManager.KindNew(this, (TreeNode)writableNode);
		}

		public HeapNodeAction HeapNodeAction(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.HeapNodeAction)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'HeapNodeAction' Node as expected.");
			}

			// TypedNodeActionNew also serves InsertingNodeAction; both hand it an OnlyNode and
			// differ only in the cast applied to the result.
			return (HeapNodeAction)_InterfaceManager.TypedNodeActionNew(this, (OnlyNode)writableNode);
		}

		public HeapStateEvaluator HeapStateEvaluator(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.HeapStateEvaluator)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'HeapStateEvaluator' Node as expected.");
			}

			// Built on a LinkNode, like the other evaluator wrappers.
			return Norrizo.Ralvivia.TypedRuleSet.HeapStateEvaluator.New(this, (LinkNode)writableNode);
		}

		public HeapVertex HeapVertex(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.HeapVertex)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'HeapVertex' Node as expected.");
			}

			// Same factory call as GuiVertex; the two accessors differ only in the structure
			// checked and the type of the final cast.
			return (HeapVertex)_InterfaceManager.VertexNew(this, (TreeNode)writableNode);
		}

		public HeapView HeapView(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.HeapView)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'HeapView' Node as expected.");
			}

			// HeapView is built on a LinkNode through its static New.
			return Norrizo.Ralvivia.TypedRuleSet.HeapView.New(this, (LinkNode)writableNode);
		}

		public HeapWayVertex HeapWayVertex(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.HeapWayVertex)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'HeapWayVertex' Node as expected.");
			}

			// Although it is a vertex, HeapWayVertex uses its own static New rather than the
			// VertexNew factory used by HeapVertex.
			return Norrizo.Ralvivia.TypedRuleSet.HeapWayVertex.New(this, (TreeNode)writableNode);
		}

		public HidingColumn HidingColumn(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.HidingColumn)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'HidingColumn' Node as expected.");
			}

			// HidingColumn wraps a TreeNode, while KeyParentNodeColumn further down wraps a
			// LinkNode, so the cast follows the structure and not the shared name suffix.
			return Norrizo.Ralvivia.TypedRuleSet.HidingColumn.New(this, (TreeNode)writableNode);
		}

		public HugeEdge HugeEdge(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.HugeEdge)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'HugeEdge' Node as expected.");
			}

			// HugeEdge uses its own static New on an OnlyNode, whereas HeapEdge goes through
			// TypedEdgeNew.
			return Norrizo.Ralvivia.TypedRuleSet.HugeEdge.New(this, (OnlyNode)writableNode);
		}

		public Icon Icon(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.Icon)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'Icon' Node as expected.");
			}

			// Icon, IconField, IconFieldEditor, IconFilter and IconSize all wrap a TreeNode
			// through their static New.
			return Norrizo.Ralvivia.TypedRuleSet.Icon.New(this, (TreeNode)writableNode);
		}

		public IconField IconField(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.IconField)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'IconField' Node as expected.");
			}

			return Norrizo.Ralvivia.TypedRuleSet.IconField.New(this, (TreeNode)writableNode);
		}

		public IconFieldEditor IconFieldEditor(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.IconFieldEditor)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'IconFieldEditor' Node as expected.");
			}

			return Norrizo.Ralvivia.TypedRuleSet.IconFieldEditor.New(this, (TreeNode)writableNode);
		}

		public IconFilter IconFilter(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.IconFilter)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'IconFilter' Node as expected.");
			}

			return Norrizo.Ralvivia.TypedRuleSet.IconFilter.New(this, (TreeNode)writableNode);
		}

		public IconFiltering IconFiltering(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.IconFiltering)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'IconFiltering' Node as expected.");
			}

			// IconFiltering differs from the other Icon accessors in casting to LinkNode, so
			// passing a TreeNode-backed node that passed the check would throw
			// InvalidCastException here.
			return Norrizo.Ralvivia.TypedRuleSet.IconFiltering.New(this, (LinkNode)writableNode);
		}

		public IconSize IconSize(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.IconSize)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'IconSize' Node as expected.");
			}

			return Norrizo.Ralvivia.TypedRuleSet.IconSize.New(this, (TreeNode)writableNode);
		}

		public ImageField ImageField(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.ImageField)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'ImageField' Node as expected.");
			}

			// ImageField and its editor and layout wrappers all cast to TreeNode.
			return Norrizo.Ralvivia.TypedRuleSet.ImageField.New(this, (TreeNode)writableNode);
		}

		public ImageFieldEditor ImageFieldEditor(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.ImageFieldEditor)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'ImageFieldEditor' Node as expected.");
			}

			return Norrizo.Ralvivia.TypedRuleSet.ImageFieldEditor.New(this, (TreeNode)writableNode);
		}

		public ImageLayout ImageLayout(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.ImageLayout)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'ImageLayout' Node as expected.");
			}

			return Norrizo.Ralvivia.TypedRuleSet.ImageLayout.New(this, (TreeNode)writableNode);
		}

		public IncomingEvent IncomingEvent(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.IncomingEvent)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'IncomingEvent' Node as expected.");
			}

			// IncomingEvent is the only accessor in this file that casts to HeapNode. The related
			// InsertingIncomingEvent and KeyUpdatingIncomingEvent accessors cast to OnlyNode
			// instead.
			return Norrizo.Ralvivia.TypedRuleSet.IncomingEvent.New(this, (HeapNode)writableNode);
		}

		public InfoMessage InfoMessage(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.InfoMessage)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'InfoMessage' Node as expected.");
			}

			// InfoMessage wraps a TreeNode through its static New.
			return Norrizo.Ralvivia.TypedRuleSet.InfoMessage.New(this, (TreeNode)writableNode);
		}

		public InheritanceLayer InheritanceLayer(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.InheritanceLayer)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'InheritanceLayer' Node as expected.");
			}

			// InheritanceLayer wraps a TreeNode through its static New.
			return Norrizo.Ralvivia.TypedRuleSet.InheritanceLayer.New(this, (TreeNode)writableNode);
		}

		public InsertingHeapNodeAction InsertingHeapNodeAction(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.InsertingHeapNodeAction)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'InsertingHeapNodeAction' Node as expected.");
			}

			// The Inserting accessors cast to OnlyNode, except InsertingOutgoingNodeAction and
			// InsertingUpdatingOutgoingNodeAction, which cast to TreeNode.
			return Norrizo.Ralvivia.TypedRuleSet.InsertingHeapNodeAction.New(this, (OnlyNode)writableNode);
		}

		public InsertingIncomingEvent InsertingIncomingEvent(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.InsertingIncomingEvent)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'InsertingIncomingEvent' Node as expected.");
			}

			// Built on an OnlyNode, unlike IncomingEvent, which is built on a HeapNode.
			return Norrizo.Ralvivia.TypedRuleSet.InsertingIncomingEvent.New(this, (OnlyNode)writableNode);
		}

		public InsertingLinkNodeAction InsertingLinkNodeAction(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.InsertingLinkNodeAction)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'InsertingLinkNodeAction' Node as expected.");
			}

			// InsertingLinkNodeAction wraps an OnlyNode through its static New.
			return Norrizo.Ralvivia.TypedRuleSet.InsertingLinkNodeAction.New(this, (OnlyNode)writableNode);
		}

		public InsertingNodeAction InsertingNodeAction(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.InsertingNodeAction)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'InsertingNodeAction' Node as expected.");
			}

			// This is the only Inserting accessor that goes through the shared TypedNodeActionNew
			// factory, the same one HeapNodeAction uses, so its result is cast down to
			// InsertingNodeAction.
			return (InsertingNodeAction)_InterfaceManager.TypedNodeActionNew(this, (OnlyNode)writableNode);
		}

		public InsertingOnlyNodeAction InsertingOnlyNodeAction(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.InsertingOnlyNodeAction)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'InsertingOnlyNodeAction' Node as expected.");
			}

			// InsertingOnlyNodeAction wraps an OnlyNode through its static New.
			return Norrizo.Ralvivia.TypedRuleSet.InsertingOnlyNodeAction.New(this, (OnlyNode)writableNode);
		}

		public InsertingOutgoingNodeAction InsertingOutgoingNodeAction(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.InsertingOutgoingNodeAction)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'InsertingOutgoingNodeAction' Node as expected.");
			}

			// This accessor casts to TreeNode, while most other Inserting accessors cast to
			// OnlyNode.
			return Norrizo.Ralvivia.TypedRuleSet.InsertingOutgoingNodeAction.New(this, (TreeNode)writableNode);
		}

		public InsertingTreeNodeAction InsertingTreeNodeAction(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.InsertingTreeNodeAction)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'InsertingTreeNodeAction' Node as expected.");
			}

			// Despite the TreeNode in its name, this wrapper is built on an OnlyNode cast.
			return Norrizo.Ralvivia.TypedRuleSet.InsertingTreeNodeAction.New(this, (OnlyNode)writableNode);
		}

		public InsertingUpdatingOutgoingNodeAction InsertingUpdatingOutgoingNodeAction(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.InsertingUpdatingOutgoingNodeAction)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'InsertingUpdatingOutgoingNodeAction' Node as expected.");
			}

			// Casts to TreeNode, like InsertingOutgoingNodeAction.
			return Norrizo.Ralvivia.TypedRuleSet.InsertingUpdatingOutgoingNodeAction.New(this, (TreeNode)writableNode);
		}

		public IntField IntField(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.IntField)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'IntField' Node as expected.");
			}

			// IntField and IntFieldEditor wrap a TreeNode through their static New.
			return Norrizo.Ralvivia.TypedRuleSet.IntField.New(this, (TreeNode)writableNode);
		}

		public IntFieldEditor IntFieldEditor(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.IntFieldEditor)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'IntFieldEditor' Node as expected.");
			}

			return Norrizo.Ralvivia.TypedRuleSet.IntFieldEditor.New(this, (TreeNode)writableNode);
		}

		public IntTreeKind IntTreeKind(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.IntTreeKind)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'IntTreeKind' Node as expected.");
			}

			// Uses the same KindNew factory as HeapKind, with the result cast down to IntTreeKind.
			return (IntTreeKind)_InterfaceManager.KindNew(this, (TreeNode)writableNode);
		}

		public Ip Ip(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.Ip)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'Ip' Node as expected.");
			}

			// The Ip family (Ip, IpAddress, IpFiltering, IpRange, IpSubnet) all wrap a TreeNode
			// through their static New.
			return Norrizo.Ralvivia.TypedRuleSet.Ip.New(this, (TreeNode)writableNode);
		}

		public IpAddress IpAddress(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.IpAddress)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'IpAddress' Node as expected.");
			}

			return Norrizo.Ralvivia.TypedRuleSet.IpAddress.New(this, (TreeNode)writableNode);
		}

		public IpFiltering IpFiltering(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.IpFiltering)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'IpFiltering' Node as expected.");
			}

			// IpFiltering casts to TreeNode, whereas IconFiltering casts to LinkNode.
			return Norrizo.Ralvivia.TypedRuleSet.IpFiltering.New(this, (TreeNode)writableNode);
		}

		public IpRange IpRange(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.IpRange)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'IpRange' Node as expected.");
			}

			return Norrizo.Ralvivia.TypedRuleSet.IpRange.New(this, (TreeNode)writableNode);
		}

		public IpSubnet IpSubnet(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.IpSubnet)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'IpSubnet' Node as expected.");
			}

			return Norrizo.Ralvivia.TypedRuleSet.IpSubnet.New(this, (TreeNode)writableNode);
		}

		public KeyKind KeyKind(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.KeyKind)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'KeyKind' Node as expected.");
			}

			// KeyKind wraps a TreeNode, while KeyKindConstraint and KeyKindEvaluator below wrap a
			// LinkNode.
			return Norrizo.Ralvivia.TypedRuleSet.KeyKind.New(this, (TreeNode)writableNode);
		}

		public KeyKindConstraint KeyKindConstraint(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.KeyKindConstraint)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'KeyKindConstraint' Node as expected.");
			}

			// KeyKindConstraint is built on a LinkNode through its static New.
			return Norrizo.Ralvivia.TypedRuleSet.KeyKindConstraint.New(this, (LinkNode)writableNode);
		}

		public KeyKindEvaluator KeyKindEvaluator(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.KeyKindEvaluator)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'KeyKindEvaluator' Node as expected.");
			}

			// Built on a LinkNode, like the other evaluator wrappers.
			return Norrizo.Ralvivia.TypedRuleSet.KeyKindEvaluator.New(this, (LinkNode)writableNode);
		}

		public KeyParentNodeColumn KeyParentNodeColumn(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.KeyParentNodeColumn)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'KeyParentNodeColumn' Node as expected.");
			}

			// Built on a LinkNode, unlike HidingColumn.
			return Norrizo.Ralvivia.TypedRuleSet.KeyParentNodeColumn.New(this, (LinkNode)writableNode);
		}

		public KeyUpdatingIncomingEvent KeyUpdatingIncomingEvent(Node writableNode) {
			if (writableNode == null) { return null; }

			if (!(
				writableNode.Is(Structure.KeyUpdatingIncomingEvent)
			)) {
				throw new ArgumentException(
				"The provided WritableNodeSet Node is not a 'KeyUpdatingIncomingEvent' Node as expected.");
			}

			// Built on an OnlyNode, like InsertingIncomingEvent; only IncomingEvent itself casts
			// to HeapNode.
			return Norrizo.Ralvivia.TypedRuleSet.KeyUpdatingIncomingEvent.New(this, (OnlyNode)writableNode);
		}
	} // TypedRuleSet
} // Norrizo.Ralvivia.TypedRuleSet
