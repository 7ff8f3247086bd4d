#pragma warning disable 0169 // don't report unused internal private method
#pragma warning disable 1591 // don't ask for XML comments on public members
using System;                       // Needed for IDisposable
using System.Collections.Generic;   // Needed for IEnumerable
using Norrizo.Ralvivia.WritableNodeSet;
using _IS = Norrizo.Ralvivia.TypedRuleSet._InterfaceManager;

namespace Norrizo.Ralvivia.TypedRuleSet {

	public partial class TypedRuleSet : IDisposable {

		/*======================================================*/
		/*                       Public Methods                 */
		/*======================================================*/

		#region // Writable New                                                                          // version="0.0.3" type="block"


		#region // Access Writable                                                                       // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="Access"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'Access'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind Access</param>
		public Access Access(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			// A null node gives null rather than an exception, so callers can pass optional
			// references straight through. A node of the wrong kind still throws.
			if (writableNode == null)                                           return null;
			// Is accepts the exact kind or any kind that inherits from it. A derived node
			// therefore passes the check and is wrapped by the Access wrapper, not by the wrapper
			// of its own kind.
			if (!writableNode.Is(Structure.Access)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'Access' Node as expected.");
			// The kind check above does not prove the node is a TreeNode instance. If a node of
			// the right kind has another storage class, this cast throws InvalidCastException
			// instead of the ArgumentException callers get for a wrong kind.
			return Norrizo.Ralvivia.TypedRuleSet.Access.New(this, (TreeNode)writableNode);
		}

		#endregion // Access

		#region // AddOnManager Writable                                                                 // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="AddOnManager"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'AddOnManager'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind AddOnManager</param>
		public AddOnManager AddOnManager(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			// Only the kind is checked here. Nothing verifies that the node belongs to this
			// WritableNodeSet.
			if (!writableNode.Is(Structure.AddOnManager)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'AddOnManager' Node as expected.");
			// AddOnManager nodes are unwrapped as OnlyNode, not TreeNode. The cast must match how
			// the WritableNodeSet stores this kind, or it throws InvalidCastException after the
			// kind check has passed.
			return Norrizo.Ralvivia.TypedRuleSet.AddOnManager.New(this, (OnlyNode)writableNode);
		}

		#endregion // AddOnManager

		#region // Administrator Writable                                                                // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="Administrator"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'Administrator'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind Administrator</param>
		public Administrator Administrator(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			// A wrong kind raises ArgumentException, and a null node never reaches this check.
			if (!writableNode.Is(Structure.Administrator)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'Administrator' Node as expected.");
			// Administrator is unwrapped as TreeNode, with this TypedRuleSet passed as the owner
			// of the wrapper.
			return Norrizo.Ralvivia.TypedRuleSet.Administrator.New(this, (TreeNode)writableNode);
		}

		#endregion // Administrator

		#region // AppliArchitect Writable                                                                  // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="AppliArchitect"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'AppliArchitect'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind AppliArchitect</param>
		public AppliArchitect AppliArchitect(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.AppliArchitect)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'AppliArchitect' Node as expected.");
			// AppliArchitect is unwrapped as TreeNode, with this TypedRuleSet passed as the owner
			// of the wrapper.
			return Norrizo.Ralvivia.TypedRuleSet.AppliArchitect.New(this, (TreeNode)writableNode);
		}

		#endregion // AppliArchitect

		#region // ApplyingOfInheritance Writable                                                           // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="ApplyingOfInheritance"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'ApplyingOfInheritance'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind ApplyingOfInheritance</param>
		public ApplyingOfInheritance ApplyingOfInheritance(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.ApplyingOfInheritance)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'ApplyingOfInheritance' Node as expected.");
			// All ApplyingOfInheritance variants are unwrapped as LinkNode. A node whose kind
			// passes Is but which is stored in another node class makes this cast throw
			// InvalidCastException.
			return Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance.New(this, (LinkNode)writableNode);
		}

		#endregion // ApplyingOfInheritance

		#region // ApplyingOfInheritance_MandatoryOnly Writable                                            // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="ApplyingOfInheritance_MandatoryOnly"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'ApplyingOfInheritance_MandatoryOnly'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind ApplyingOfInheritance_MandatoryOnly</param>
		public ApplyingOfInheritance_MandatoryOnly ApplyingOfInheritance_MandatoryOnly(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			// This check passes for ApplyingOfInheritance_MandatoryOnly and for any kind derived
			// from it. ApplyingOfInheritance itself is rejected unless it inherits from this kind.
			if (!writableNode.Is(Structure.ApplyingOfInheritance_MandatoryOnly)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'ApplyingOfInheritance_MandatoryOnly' Node as expected.");
			return Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_MandatoryOnly.New(this, (LinkNode)writableNode);
		}

		#endregion // ApplyingOfInheritance_MandatoryOnly

		#region // ApplyingOfInheritance_OptionalOnly Writable                                             // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="ApplyingOfInheritance_OptionalOnly"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'ApplyingOfInheritance_OptionalOnly'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind ApplyingOfInheritance_OptionalOnly</param>
		public ApplyingOfInheritance_OptionalOnly ApplyingOfInheritance_OptionalOnly(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			// This check passes for ApplyingOfInheritance_OptionalOnly and for any kind derived
			// from it.
			if (!writableNode.Is(Structure.ApplyingOfInheritance_OptionalOnly)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'ApplyingOfInheritance_OptionalOnly' Node as expected.");
			return Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_OptionalOnly.New(this, (LinkNode)writableNode);
		}

		#endregion // ApplyingOfInheritance_OptionalOnly

		#region // ApplyingOfInheritance_Tree Writable                                                     // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="ApplyingOfInheritance_Tree"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'ApplyingOfInheritance_Tree'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind ApplyingOfInheritance_Tree</param>
		public ApplyingOfInheritance_Tree ApplyingOfInheritance_Tree(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			// This check passes for ApplyingOfInheritance_Tree and for any kind derived from it.
			if (!writableNode.Is(Structure.ApplyingOfInheritance_Tree)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'ApplyingOfInheritance_Tree' Node as expected.");
			return Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_Tree.New(this, (LinkNode)writableNode);
		}

		#endregion // ApplyingOfInheritance_Tree

		#region // Attribute Writable                                                                      // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="Attribute"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'Attribute'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind Attribute</param>
		public Attribute Attribute(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.Attribute)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'Attribute' Node as expected.");
			// Attribute is unwrapped as TreeNode. The fully qualified name is needed because this
			// method has the same name as the type.
			return Norrizo.Ralvivia.TypedRuleSet.Attribute.New(this, (TreeNode)writableNode);
		}

		#endregion // Attribute

		#region // AttributeEditor Writable                                                                // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="AttributeEditor"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'AttributeEditor'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind AttributeEditor</param>
		public AttributeEditor AttributeEditor(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.AttributeEditor)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'AttributeEditor' Node as expected.");
			// AttributeEditor is unwrapped as TreeNode. The cast throws InvalidCastException if
			// the node is stored otherwise.
			return Norrizo.Ralvivia.TypedRuleSet.AttributeEditor.New(this, (TreeNode)writableNode);
		}

		#endregion // AttributeEditor

		#region // AutoIncrementTreeKeyProperties Writable                                                // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="AutoIncrementTreeKeyProperties"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'AutoIncrementTreeKeyProperties'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind AutoIncrementTreeKeyProperties</param>
		public AutoIncrementTreeKeyProperties AutoIncrementTreeKeyProperties(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			// AutoIncrementTreeKeyProperties passes on its own kind or a derived kind. Its node is
			// then unwrapped as OnlyNode.
			if (!writableNode.Is(Structure.AutoIncrementTreeKeyProperties)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'AutoIncrementTreeKeyProperties' Node as expected.");
			return Norrizo.Ralvivia.TypedRuleSet.AutoIncrementTreeKeyProperties.New(this, (OnlyNode)writableNode);
		}

		#endregion // AutoIncrementTreeKeyProperties

		#region // AutoIncrementTreeKind Writable                                                          // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="AutoIncrementTreeKind"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'AutoIncrementTreeKind'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind AutoIncrementTreeKind</param>
		public AutoIncrementTreeKind AutoIncrementTreeKind(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.AutoIncrementTreeKind)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'AutoIncrementTreeKind' Node as expected.");
			// The factory chooses the concrete wrapper class from the node, not this method. That
			// is why it can return a subtype of AutoIncrementTreeKind. The cast to
			// AutoIncrementTreeKind throws InvalidCastException if the object that comes back is
			// not of that type, even though the kind check above passed.
			return (AutoIncrementTreeKind)_IS.KindNew(this, (TreeNode)writableNode);
		}

		#endregion // AutoIncrementTreeKind

		#region // BackwardEdge Writable                                                                   // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="BackwardEdge"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'BackwardEdge'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind BackwardEdge</param>
		public BackwardEdge BackwardEdge(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.BackwardEdge)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'BackwardEdge' Node as expected.");
			// Edges are built through _IS.TypedEdgeNew, which picks the concrete edge wrapper. The
			// result is then narrowed to BackwardEdge, and the cast throws InvalidCastException if
			// the factory returns another type.
			return (BackwardEdge)_IS.TypedEdgeNew(this, (OnlyNode)writableNode);
		}

		#endregion // BackwardEdge

		#region // BackwardHeapEdge Writable                                                               // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="BackwardHeapEdge"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'BackwardHeapEdge'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind BackwardHeapEdge</param>
		public BackwardHeapEdge BackwardHeapEdge(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.BackwardHeapEdge)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'BackwardHeapEdge' Node as expected.");
			// BackwardHeapEdge is built by its own New with an OnlyNode, not through TypedEdgeNew.
			// The result is therefore always the BackwardHeapEdge wrapper, even for derived kinds.
			return Norrizo.Ralvivia.TypedRuleSet.BackwardHeapEdge.New(this, (OnlyNode)writableNode);
		}

		#endregion // BackwardHeapEdge

		#region // BackwardLinkEdge Writable                                                               // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="BackwardLinkEdge"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'BackwardLinkEdge'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind BackwardLinkEdge</param>
		public BackwardLinkEdge BackwardLinkEdge(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.BackwardLinkEdge)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'BackwardLinkEdge' Node as expected.");
			// BackwardLinkEdge is built directly with an OnlyNode, so the wrapper class is fixed.
			return Norrizo.Ralvivia.TypedRuleSet.BackwardLinkEdge.New(this, (OnlyNode)writableNode);
		}

		#endregion // BackwardLinkEdge

		#region // BackwardOnlyEdge Writable                                                               // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="BackwardOnlyEdge"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'BackwardOnlyEdge'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind BackwardOnlyEdge</param>
		public BackwardOnlyEdge BackwardOnlyEdge(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.BackwardOnlyEdge)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'BackwardOnlyEdge' Node as expected.");
			// BackwardOnlyEdge is built directly with an OnlyNode, so the wrapper class is fixed.
			return Norrizo.Ralvivia.TypedRuleSet.BackwardOnlyEdge.New(this, (OnlyNode)writableNode);
		}

		#endregion // BackwardOnlyEdge

		#region // BackwardStateEdge Writable                                                               // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="BackwardStateEdge"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'BackwardStateEdge'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind BackwardStateEdge</param>
		public BackwardStateEdge BackwardStateEdge(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.BackwardStateEdge)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'BackwardStateEdge' Node as expected.");
			// BackwardStateEdge is built directly with an OnlyNode, so the wrapper class is fixed.
			return Norrizo.Ralvivia.TypedRuleSet.BackwardStateEdge.New(this, (OnlyNode)writableNode);
		}

		#endregion // BackwardStateEdge

		#region // BackwardTreeEdge Writable                                                               // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="BackwardTreeEdge"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'BackwardTreeEdge'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind BackwardTreeEdge</param>
		public BackwardTreeEdge BackwardTreeEdge(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.BackwardTreeEdge)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'BackwardTreeEdge' Node as expected.");
			// BackwardTreeEdge is built directly with an OnlyNode, so the wrapper class is fixed.
			return Norrizo.Ralvivia.TypedRuleSet.BackwardTreeEdge.New(this, (OnlyNode)writableNode);
		}

		#endregion // BackwardTreeEdge

		#region // BaseAutoIncrementTreeKind Writable                                                      // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="BaseAutoIncrementTreeKind"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'BaseAutoIncrementTreeKind'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind BaseAutoIncrementTreeKind</param>
		public BaseAutoIncrementTreeKind BaseAutoIncrementTreeKind(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.BaseAutoIncrementTreeKind)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'BaseAutoIncrementTreeKind' Node as expected.");
			// BaseAutoIncrementTreeKind is built by its own New, not by KindNew, so derived kinds
			// such as AutoIncrementTreeKind come back as this base wrapper.
			return Norrizo.Ralvivia.TypedRuleSet.BaseAutoIncrementTreeKind.New(this, (TreeNode)writableNode);
		}

		#endregion // BaseAutoIncrementTreeKind

		#region // BaseDateTimeTreeKind Writable                                                           // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="BaseDateTimeTreeKind"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'BaseDateTimeTreeKind'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind BaseDateTimeTreeKind</param>
		public BaseDateTimeTreeKind BaseDateTimeTreeKind(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.BaseDateTimeTreeKind)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'BaseDateTimeTreeKind' Node as expected.");
			// BaseDateTimeTreeKind is built directly, so the wrapper class does not follow the
			// node's actual kind.
			return Norrizo.Ralvivia.TypedRuleSet.BaseDateTimeTreeKind.New(this, (TreeNode)writableNode);
		}

		#endregion // BaseDateTimeTreeKind

		#region // BaseDecimalTreeKind Writable                                                             // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="BaseDecimalTreeKind"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'BaseDecimalTreeKind'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind BaseDecimalTreeKind</param>
		public BaseDecimalTreeKind BaseDecimalTreeKind(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.BaseDecimalTreeKind)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'BaseDecimalTreeKind' Node as expected.");
			// BaseDecimalTreeKind is built directly, so the wrapper class does not follow the
			// node's actual kind.
			return Norrizo.Ralvivia.TypedRuleSet.BaseDecimalTreeKind.New(this, (TreeNode)writableNode);
		}

		#endregion // BaseDecimalTreeKind

		#region // BaseHeapKind Writable                                                                   // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="BaseHeapKind"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'BaseHeapKind'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind BaseHeapKind</param>
		public BaseHeapKind BaseHeapKind(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.BaseHeapKind)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'BaseHeapKind' Node as expected.");
			// BaseHeapKind is built directly from a TreeNode, even though the kind describes heap
			// nodes. The definition node itself is a tree node.
			return Norrizo.Ralvivia.TypedRuleSet.BaseHeapKind.New(this, (TreeNode)writableNode);
		}

		#endregion // BaseHeapKind

		#region // BaseIntTreeKind Writable                                                                // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="BaseIntTreeKind"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'BaseIntTreeKind'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind BaseIntTreeKind</param>
		public BaseIntTreeKind BaseIntTreeKind(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.BaseIntTreeKind)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'BaseIntTreeKind' Node as expected.");
			// BaseIntTreeKind is built directly, so the wrapper class does not follow the node's
			// actual kind.
			return Norrizo.Ralvivia.TypedRuleSet.BaseIntTreeKind.New(this, (TreeNode)writableNode);
		}

		#endregion // BaseIntTreeKind

		#region // BaseKind Writable                                                                       // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="BaseKind"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'BaseKind'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind BaseKind</param>
		public BaseKind BaseKind(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.BaseKind)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'BaseKind' Node as expected.");
			// BaseKind is built through _IS.KindNew rather than a New method of its own, so the
			// object returned can be any derived wrapper the factory picks for the node. The outer
			// cast only narrows the result to BaseKind, and it fails with InvalidCastException if
			// the factory returns something else.
			return (BaseKind)_IS.KindNew(this, (TreeNode)writableNode);
		}

		#endregion // BaseKind

		#region // BaseLinkKind Writable                                                                   // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="BaseLinkKind"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'BaseLinkKind'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind BaseLinkKind</param>
		public BaseLinkKind BaseLinkKind(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.BaseLinkKind)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'BaseLinkKind' Node as expected.");
			// BaseLinkKind is built directly from a TreeNode, because the definition node is a
			// tree node even for link kinds.
			return Norrizo.Ralvivia.TypedRuleSet.BaseLinkKind.New(this, (TreeNode)writableNode);
		}

		#endregion // BaseLinkKind

		#region // BaseMandatoryOnlyKind Writable                                                           // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="BaseMandatoryOnlyKind"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'BaseMandatoryOnlyKind'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind BaseMandatoryOnlyKind</param>
		public BaseMandatoryOnlyKind BaseMandatoryOnlyKind(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.BaseMandatoryOnlyKind)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'BaseMandatoryOnlyKind' Node as expected.");
			// BaseMandatoryOnlyKind is built directly, so derived kinds still get this wrapper.
			return Norrizo.Ralvivia.TypedRuleSet.BaseMandatoryOnlyKind.New(this, (TreeNode)writableNode);
		}

		#endregion // BaseMandatoryOnlyKind

		#region // BaseMonoParentKind Writable                                                                  // version="0.0.4"

		/// <summary>Give read/write access to a matching <see cref="BaseMonoParentKind"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'BaseMonoParentKind'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind BaseMonoParentKind</param>
		public BaseMonoParentKind BaseMonoParentKind(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.BaseMonoParentKind)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'BaseMonoParentKind' Node as expected.");
			// Like the other base kinds, BaseMonoParentKind is built through _IS.KindNew, so the
			// concrete class depends on the node. Keep this path if new derived kinds are added,
			// because a direct New here would always yield the base wrapper.
			return (BaseMonoParentKind)_IS.KindNew(this, (TreeNode)writableNode);
		}

		#endregion // BaseMonoParentKind

		#region // BaseOnlyKind Writable                                                                   // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="BaseOnlyKind"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'BaseOnlyKind'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind BaseOnlyKind</param>
		public BaseOnlyKind BaseOnlyKind(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.BaseOnlyKind)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'BaseOnlyKind' Node as expected.");
			// Built through _IS.KindNew, so the result may be any subtype of BaseOnlyKind that the
			// factory chooses for this node. The cast throws InvalidCastException if that object
			// is not a BaseOnlyKind.
			return (BaseOnlyKind)_IS.KindNew(this, (TreeNode)writableNode);
		}

		#endregion // BaseOnlyKind

		#region // BaseOptionalOnlyKind Writable                                                             // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="BaseOptionalOnlyKind"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'BaseOptionalOnlyKind'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind BaseOptionalOnlyKind</param>
		public BaseOptionalOnlyKind BaseOptionalOnlyKind(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.BaseOptionalOnlyKind)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'BaseOptionalOnlyKind' Node as expected.");
			// BaseOptionalOnlyKind is built directly, unlike BaseOnlyKind, which goes through
			// KindNew.
			return Norrizo.Ralvivia.TypedRuleSet.BaseOptionalOnlyKind.New(this, (TreeNode)writableNode);
		}

		#endregion // BaseOptionalOnlyKind

		#region // BaseRankTreeKind Writable                                                                 // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="BaseRankTreeKind"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'BaseRankTreeKind'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind BaseRankTreeKind</param>
		public BaseRankTreeKind BaseRankTreeKind(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.BaseRankTreeKind)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'BaseRankTreeKind' Node as expected.");
			// BaseRankTreeKind is built directly, so the wrapper class does not follow the node's
			// actual kind.
			return Norrizo.Ralvivia.TypedRuleSet.BaseRankTreeKind.New(this, (TreeNode)writableNode);
		}

		#endregion // BaseRankTreeKind

		#region // BaseStringTreeKind Writable                                                               // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="BaseStringTreeKind"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'BaseStringTreeKind'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind BaseStringTreeKind</param>
		public BaseStringTreeKind BaseStringTreeKind(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.BaseStringTreeKind)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'BaseStringTreeKind' Node as expected.");
			// BaseStringTreeKind is built directly, so the wrapper class does not follow the
			// node's actual kind.
			return Norrizo.Ralvivia.TypedRuleSet.BaseStringTreeKind.New(this, (TreeNode)writableNode);
		}

		#endregion // BaseStringTreeKind

		#region // BaseTreeKind Writable                                                                    // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="BaseTreeKind"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'BaseTreeKind'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind BaseTreeKind</param>
		public BaseTreeKind BaseTreeKind(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.BaseTreeKind)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'BaseTreeKind' Node as expected.");
			// Built through _IS.KindNew, so the wrapper may be a more derived tree kind.
			// BaseDateTimeTreeKind and BaseIntTreeKind have their own accessors, but this one can
			// still return them when the node's kind inherits from BaseTreeKind.
			return (BaseTreeKind)_IS.KindNew(this, (TreeNode)writableNode);
		}

		#endregion // BaseTreeKind

		#region // BasicColumn Writable                                                                    // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="BasicColumn"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'BasicColumn'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind BasicColumn</param>
		public BasicColumn BasicColumn(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.BasicColumn)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'BasicColumn' Node as expected.");
			// BasicColumn is unwrapped as TreeNode, while Column uses HeapNode.
			return Norrizo.Ralvivia.TypedRuleSet.BasicColumn.New(this, (TreeNode)writableNode);
		}

		#endregion // BasicColumn

		#region // BoolField Writable                                                                       // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="BoolField"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'BoolField'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind BoolField</param>
		public BoolField BoolField(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.BoolField)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'BoolField' Node as expected.");
			// BoolField is wrapped with this TypedRuleSet as its owner, so reads and writes go
			// through this instance.
			return Norrizo.Ralvivia.TypedRuleSet.BoolField.New(this, (TreeNode)writableNode);
		}

		#endregion // BoolField

		#region // BoolFieldEditor Writable                                                                  // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="BoolFieldEditor"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'BoolFieldEditor'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind BoolFieldEditor</param>
		public BoolFieldEditor BoolFieldEditor(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.BoolFieldEditor)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'BoolFieldEditor' Node as expected.");
			// BoolFieldEditor is unwrapped as TreeNode. The cast throws InvalidCastException if
			// the node is stored otherwise.
			return Norrizo.Ralvivia.TypedRuleSet.BoolFieldEditor.New(this, (TreeNode)writableNode);
		}

		#endregion // BoolFieldEditor

		#region // CalendarIncomingEvent Writable                                                           // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="CalendarIncomingEvent"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'CalendarIncomingEvent'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind CalendarIncomingEvent</param>
		public CalendarIncomingEvent CalendarIncomingEvent(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.CalendarIncomingEvent)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'CalendarIncomingEvent' Node as expected.");
			// CalendarIncomingEvent is unwrapped as TreeNode. The cast throws InvalidCastException
			// if the node is stored otherwise.
			return Norrizo.Ralvivia.TypedRuleSet.CalendarIncomingEvent.New(this, (TreeNode)writableNode);
		}

		#endregion // CalendarIncomingEvent

		#region // ChildLinkNodesColumn Writable                                                            // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="ChildLinkNodesColumn"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'ChildLinkNodesColumn'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind ChildLinkNodesColumn</param>
		public ChildLinkNodesColumn ChildLinkNodesColumn(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.ChildLinkNodesColumn)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'ChildLinkNodesColumn' Node as expected.");
			// ChildLinkNodesColumn is unwrapped as LinkNode, while the other column kinds use
			// TreeNode or HeapNode.
			return Norrizo.Ralvivia.TypedRuleSet.ChildLinkNodesColumn.New(this, (LinkNode)writableNode);
		}

		#endregion // ChildLinkNodesColumn

		#region // ClientAddOn Writable                                                                    // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="ClientAddOn"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'ClientAddOn'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind ClientAddOn</param>
		public ClientAddOn ClientAddOn(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.ClientAddOn)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'ClientAddOn' Node as expected.");
			// ClientAddOn is unwrapped as TreeNode. The cast throws InvalidCastException if the
			// node is stored otherwise.
			return Norrizo.Ralvivia.TypedRuleSet.ClientAddOn.New(this, (TreeNode)writableNode);
		}

		#endregion // ClientAddOn

		#region // ClientAddOnRoleKind Writable                                                             // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="ClientAddOnRoleKind"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'ClientAddOnRoleKind'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind ClientAddOnRoleKind</param>
		public ClientAddOnRoleKind ClientAddOnRoleKind(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.ClientAddOnRoleKind)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'ClientAddOnRoleKind' Node as expected.");
			// ClientAddOnRoleKind is unwrapped as LinkNode, although ClientAddOn itself is a
			// TreeNode.
			return Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(this, (LinkNode)writableNode);
		}

		#endregion // ClientAddOnRoleKind

		#region // Color Writable                                                                          // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="Color"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'Color'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind Color</param>
		public Color Color(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.Color)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'Color' Node as expected.");
			// Color is unwrapped as TreeNode. The cast throws InvalidCastException if the node is
			// stored otherwise.
			return Norrizo.Ralvivia.TypedRuleSet.Color.New(this, (TreeNode)writableNode);
		}

		#endregion // Color

		#region // Column Writable                                                                         // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="Column"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'Column'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind Column</param>
		public Column Column(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.Column)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'Column' Node as expected.");
			// Column is unwrapped as HeapNode, unlike BasicColumn, which uses TreeNode. Changing
			// the storage class of either kind requires changing the matching cast here.
			return Norrizo.Ralvivia.TypedRuleSet.Column.New(this, (HeapNode)writableNode);
		}

		#endregion // Column

		#region // ComboBoxBehavior Writable                                                              // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="ComboBoxBehavior"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'ComboBoxBehavior'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind ComboBoxBehavior</param>
		public ComboBoxBehavior ComboBoxBehavior(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.ComboBoxBehavior)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'ComboBoxBehavior' Node as expected.");
			// ComboBoxBehavior is unwrapped as TreeNode. The cast throws InvalidCastException if
			// the node is stored otherwise.
			return Norrizo.Ralvivia.TypedRuleSet.ComboBoxBehavior.New(this, (TreeNode)writableNode);
		}

		#endregion // ComboBoxBehavior

		#region // ConditionalNodeIcon Writable                                                            // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="ConditionalNodeIcon"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'ConditionalNodeIcon'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind ConditionalNodeIcon</param>
		public ConditionalNodeIcon ConditionalNodeIcon(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.ConditionalNodeIcon)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'ConditionalNodeIcon' Node as expected.");
			// ConditionalNodeIcon is unwrapped as TreeNode. The cast throws InvalidCastException
			// if the node is stored otherwise.
			return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(this, (TreeNode)writableNode);
		}

		#endregion // ConditionalNodeIcon

		#region // ConditionalNodeLabelStyle Writable                                                       // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="ConditionalNodeLabelStyle"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'ConditionalNodeLabelStyle'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind ConditionalNodeLabelStyle</param>
		public ConditionalNodeLabelStyle ConditionalNodeLabelStyle(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.ConditionalNodeLabelStyle)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'ConditionalNodeLabelStyle' Node as expected.");
			// ConditionalNodeLabelStyle is unwrapped as TreeNode. The cast throws
			// InvalidCastException if the node is stored otherwise.
			return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(this, (TreeNode)writableNode);
		}

		#endregion // ConditionalNodeLabelStyle

		#region // Config Writable                                                                         // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="Config"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'Config'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind Config</param>
		public Config Config(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.Config)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'Config' Node as expected.");
			// Config is unwrapped as HeapNode. The cast throws InvalidCastException if the node
			// passes the kind check but is held in another node class.
			return Norrizo.Ralvivia.TypedRuleSet.Config.New(this, (HeapNode)writableNode);
		}

		#endregion // Config

		#region // ConfigPriority Writable                                                                 // version="0.0.3"

		/// <summary>Give read/write access to a matching <see cref="ConfigPriority"/> Node or throws an exception if the provided Node's Kind is not, or does not inherits from, 'ConfigPriority'.</summary>
		/// <param name='writableNode'>Path to a Super Node of Kind ConfigPriority</param>
		public ConfigPriority ConfigPriority(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
			if (writableNode == null)                                           return null;
			if (!writableNode.Is(Structure.ConfigPriority)) throw new ArgumentException("The provided WritableNodeSet Node is not a 'ConfigPriority' Node as expected.");
			// ConfigPriority is unwrapped as TreeNode, while Config itself is a HeapNode.
			return Norrizo.Ralvivia.TypedRuleSet.ConfigPriority.New(this, (TreeNode)writableNode);
		}

		#endregion // ConfigPriority

		#endregion // Writable New                                                                          // version="0.0.3"

	}

} // Norrizo.Ralvivia.TypedRuleSet
