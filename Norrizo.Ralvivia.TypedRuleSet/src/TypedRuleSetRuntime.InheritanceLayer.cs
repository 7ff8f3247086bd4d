/*
 * Wraps one inheritance-layer tree node of a typed rule set and gives typed access to what hangs
 * off it. Instances come from the static New factory, which checks the node's type first. The Is…
 * name checks each open a short read transaction and compare the node's key string with a fixed
 * literal. The other members reach related nodes through roles in typedRuleSet.Structure (the heap
 * parent as Config, a parent layer, child layers, DsetaClass and the ApplyingOfInheritance links,
 * filterable by subtype) and wrap each node found with that type's own New. The derived flags
 * evaluate shared expressions from typedRuleSet.Global against this node.
 */
using System;
using System.Collections.Generic;

using Norrizo.Ralvivia.Expression;
using ApplicationErrorException = Norrizo.Ralvivia.Data.ApplicationErrorException;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// The typed rule set and the wrapped node come from the base class; this class holds no state
	/// of its own, so every property re-reads the node set on each call.
	/// </summary>
	public class InheritanceLayer : __TypedRuleSetObject
	{
		/// <summary>
		/// Hides the base TreeNode member with a downcast of Node. The cast succeeds for instances
		/// built by New, because its parameter is already a TreeNode.
		/// </summary>
		public new TreeNode TreeNode { get { return (TreeNode) Node; } }
		
		/// <summary>
		/// Protected, so outside code gets instances through New, which checks the node type first.
		/// </summary>
		protected InheritanceLayer(TypedRuleSet typedRuleSet, TreeNode inheritanceLayerTreeNode) : base(typedRuleSet, inheritanceLayerTreeNode)
		{
		}
		
		/// <summary>
		/// A null node gives null rather than an exception, so navigation properties return null
		/// when their target is absent. A node of any other structure type throws
		/// ArgumentException.
		/// </summary>
		internal static new InheritanceLayer New(TypedRuleSet typedRuleSet, TreeNode inheritanceLayerTreeNode)
		{
			if (inheritanceLayerTreeNode == null)
				return null;
			else if (inheritanceLayerTreeNode.Is(typedRuleSet.Structure.InheritanceLayer))
				return new InheritanceLayer(typedRuleSet, inheritanceLayerTreeNode);
			else throw new ArgumentException("Unexpected type of TreeNode.");
		}
		
		public bool IsiRoot
		{
			get
			{
				// A separate read transaction is opened per call and released by using even if the
				// key lookup throws, so checking several Is… properties in a row costs one
				// transaction each.
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					// Plain string equality: ordinal and case-sensitive, so a key differing only
					// in letter case gives false.
					return Node.GetStringFromKeys(transaction) == "iRoot";
				}
			}
		}
		
		public bool IsiProperty_1
		{
			get
			{
				// Same pattern as IsiRoot, with a different literal; at most one of these name
				// checks can be true for a given key string.
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "iProperty_1";
				}
			}
		}
		
		public bool IsiProperty_2
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "iProperty_2";
				}
			}
		}
		
		public bool IsItokProperty_Field
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "ItokProperty_Field";
				}
			}
		}
		
		public bool IsiIp_1
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "iIp_1";
				}
			}
		}
		
		public bool IsiKind_1_1
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "iKind_1_1";
				}
			}
		}
		
		public bool IsiKind_1_2
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "iKind_1_2";
				}
			}
		}
		
		public bool IsiKind_1_3
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "iKind_1_3";
				}
			}
		}
		
		public bool IsiKind_2_1
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "iKind_2_1";
				}
			}
		}
		
		public bool IsiConfiguredColumn_1
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "iConfiguredColumn_1";
				}
			}
		}
		
		public bool IsiConfiguredColumn_2
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "iConfiguredColumn_2";
				}
			}
		}
		
		public bool IsItokCalendar_OP
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					// This literal is a prefix of the one in IsItokCalendar_OP_TE, but == compares
					// whole strings, so a key of "ItokCalendar_OP_TE" makes only
					// IsItokCalendar_OP_TE true.
					return Node.GetStringFromKeys(transaction) == "ItokCalendar_OP";
				}
			}
		}
		
		public bool IsItokCalendar_OP_TE
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "ItokCalendar_OP_TE";
				}
			}
		}
		
		public bool IsiOutgoingAction_1
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "iOutgoingAction_1";
				}
			}
		}
		
		public bool IsiOutgoingAction_2
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "iOutgoingAction_2";
				}
			}
		}
		
		public bool IsiOutgoingAction_3
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "iOutgoingAction_3";
				}
			}
		}
		
		public bool IsiOutgoingAction_4
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "iOutgoingAction_4";
				}
			}
		}
		
		public bool IsiVertex
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					// Each name check rereads the key, so the result follows any later change made
					// through the Code setter or elsewhere.
					return Node.GetStringFromKeys(transaction) == "iVertex";
				}
			}
		}
		
		public bool IsiEdge_1
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "iEdge_1";
				}
			}
		}
		
		public bool IsiEdge_2
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "iEdge_2";
				}
			}
		}
		/// <summary>
		/// Setting/getting result from the state Code.
		/// </summary>
		public String Code
		{
			// Reads the key directly, with no transaction, unlike the name checks. The cast passes
			// null through and throws InvalidCastException if the key is a non-string object.
			get { return (String) TreeNode.Key; }
			// Goes through UpdateKey rather than assigning, so the node set itself applies the
			// change.
			set { TreeNode.UpdateKey(value); }
		}
		
		/// <summary>
		/// Getting result from the state Config.
		/// </summary>
		public Config Config
		{	
			get
			{
				// The Config is the heap parent of this tree node; Config.New builds the wrapper
				// from whatever node is found here.
				HeapNode node = TreeNode.ParentHeapNode;
				Config config = Config.New(typedRuleSet, node);
				return config;
			}
		}
		
		/// <summary>
		/// Setting/getting result from the state ParentInheritanceLayer.
		/// </summary>
		public InheritanceLayer ParentInheritanceLayer
		{	
			get
			{
				// The indexer looks up the single node linked under the parent-layer role. When it
				// is unset, New turns the null into a null result.
				TreeNode node = TreeNode[typedRuleSet.Structure.InheritanceLayer__ParentInheritanceLayer];
				return New(typedRuleSet, node);
			}
			set
			{
				// Assigning null clears the link, and any other value stores that layer's node.
				// Both writes pass typedRuleSet.RoleNode as the second index argument, which the
				// getter does not use.
				if(value == null)
					TreeNode[typedRuleSet.Structure.InheritanceLayer__ParentInheritanceLayer, typedRuleSet.RoleNode] = null;
				else
					TreeNode[typedRuleSet.Structure.InheritanceLayer__ParentInheritanceLayer, typedRuleSet.RoleNode] = value.Node;
			}
		}
		
		/// <summary>
		/// Evaluating the dynamic expression 'IsRuleSetInheritanceLayer'.
		/// </summary>
		public Boolean IsRuleSetInheritanceLayer
		{
			get
			{
				bool? result;
				// The expression object is shared through typedRuleSet.Global and evaluated
				// against this node inside a read transaction that is closed before the result is
				// checked.
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					result = typedRuleSet.Global.InheritanceLayer.IsRuleSetInheritanceLayerExpression.Evaluate(Node, transaction);
				}
				// The expression yields bool?. A null result is raised as
				// ApplicationErrorException rather than read as false, so a missing value cannot
				// pass silently as a negative answer.
				if(result != null)
					return (bool)result;
				else
					throw new ApplicationErrorException("Evaluation of bool IsRuleSetInheritanceLayer should not return null");
			}
		}
		
		/// <summary>
		/// Evaluating the dynamic expression 'IsAccessingInheritanceLayer'.
		/// </summary>
		public Boolean IsAccessingInheritanceLayer
		{
			get
			{
				bool? result;
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					// Same evaluate-then-check sequence as IsRuleSetInheritanceLayer, using the
					// accessing-layer expression.
					result = typedRuleSet.Global.InheritanceLayer.IsAccessingInheritanceLayerExpression.Evaluate(Node, transaction);
				}
				if(result != null)
					return (bool)result;
				else
					throw new ApplicationErrorException("Evaluation of bool IsAccessingInheritanceLayer should not return null");
			}
		}
		
		/// <summary>
		/// Evaluating the dynamic expression 'IsDualInheritanceLayer'.
		/// </summary>
		public Boolean IsDualInheritanceLayer
		{
			get
			{
				bool? result;
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					// Same sequence with the dual-layer expression; a null result raises an error
					// naming this property.
					result = typedRuleSet.Global.InheritanceLayer.IsDualInheritanceLayerExpression.Evaluate(Node, transaction);
				}
				if(result != null)
					return (bool)result;
				else
					throw new ApplicationErrorException("Evaluation of bool IsDualInheritanceLayer should not return null");
			}
		}
		
		/// <summary>
		/// Evaluating the dynamic expression 'IsApplicationInheritanceLayer'.
		/// </summary>
		public Boolean IsApplicationInheritanceLayer
		{
			get
			{
				bool? result;
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					// Same sequence with the application-layer expression.
					result = typedRuleSet.Global.InheritanceLayer.IsApplicationInheritanceLayerExpression.Evaluate(Node, transaction);
				}
				if(result != null)
					return (bool)result;
				else
					throw new ApplicationErrorException("Evaluation of bool IsApplicationInheritanceLayer should not return null");
			}
		}
		
		/// <summary>
		/// Evaluating the dynamic expression 'IsRootInheritanceLayer'.
		/// </summary>
		public Boolean IsRootInheritanceLayer
		{
			get
			{
				bool? result;
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					// Same sequence with the root-layer expression. This is separate from IsiRoot,
					// which compares only the key string.
					result = typedRuleSet.Global.InheritanceLayer.IsRootInheritanceLayerExpression.Evaluate(Node, transaction);
				}
				if(result != null)
					return (bool)result;
				else
					throw new ApplicationErrorException("Evaluation of bool IsRootInheritanceLayer should not return null");
			}
		}
		
		/// <summary>
		/// Performing the navigation pathToInheritanceLayer: DsetaClass
		/// </summary>
		public DsetaClass DsetaClass
		{
			get
			{
				// The class is reached as a direct heap child of this layer's node.
				// DsetaClass.New is given the node as found.
				HeapNode node = Node.Child(typedRuleSet.Structure.DsetaClass);
				// The DsetaClass factory decides what a missing or mismatched node produces.
				DsetaClass ralviviaClass = DsetaClass.New(typedRuleSet, node);
				return ralviviaClass;
			}
		}
		
		/// <summary>
		/// This function expect the entered key 'InheritanceLayer.ApplyingOfInheritance.BaseMonoParentKind'
		/// to be the one  and only one that is already pointing to this Node.
		/// </summary>
		public ApplyingOfInheritance ApplyingOfInheritance(BaseMonoParentKind baseMonoParentKind)
		{
			// The link child is selected by the ApplyingOfInheritance__InheritanceLayer role plus
			// the given kind's node as key. A null baseMonoParentKind throws
			// NullReferenceException before any lookup.
			LinkNode node = Node.Child(typedRuleSet.Structure.ApplyingOfInheritance__InheritanceLayer, baseMonoParentKind.Node);
			// Fully qualified because the method name ApplyingOfInheritance hides the type name
			// inside this class.
			ApplyingOfInheritance applyingOfInheritance = Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance.New(typedRuleSet, node);
			return applyingOfInheritance;
		}
		
		public ApplyingOfInheritances ApplyingOfInheritances
		{
			get
			{
				List<ApplyingOfInheritance> applyingOfInheritanceList = new List<ApplyingOfInheritance>();
				// Takes every link child under the role, with no subtype filter, in the order
				// Children enumerates them. With no children the result is an empty collection,
				// not null.
				foreach (LinkNode node in Node.Children(typedRuleSet.Structure.ApplyingOfInheritance__InheritanceLayer))
					applyingOfInheritanceList.Add(Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance.New(typedRuleSet, node));
				return new ApplyingOfInheritances(typedRuleSet, applyingOfInheritanceList);
			}
		}
		
		public ApplyingOfInheritance InsertApplyingOfInheritance(BaseMonoParentKind baseMonoParentKind)
		{
			// Creates a new node of type ApplyingOfInheritance, attached under the link role and
			// keyed by the given kind's node, then wraps it. The same key is what
			// ApplyingOfInheritance(kind) later looks up.
			LinkNode node = Node.InsertChild(typedRuleSet.Structure.ApplyingOfInheritance, typedRuleSet.Structure.ApplyingOfInheritance__InheritanceLayer, new WritableNodeSet.Node[] { baseMonoParentKind.Node });
			return Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance.New(typedRuleSet, node);
		}
		
		/// <summary>
		/// Performing the navigation pathToInheritanceLayer: ApplyingOfInheritance_Tree
		/// </summary>
		public ApplyingOfInheritance_Tree ApplyingOfInheritance_Tree(BaseTreeKind baseTreeKind)
		{
			// Uses the same role as ApplyingOfInheritance; only the key type differs. Which
			// subtype the found node has is left to ApplyingOfInheritance_Tree.New.
			LinkNode node = Node.Child(typedRuleSet.Structure.ApplyingOfInheritance__InheritanceLayer, baseTreeKind.Node);
			ApplyingOfInheritance_Tree applyingOfInheritance_Tree = Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_Tree.New(typedRuleSet, node);
			return applyingOfInheritance_Tree;
		}
		
		/// <summary>
		/// Performing the navigation pathToInheritanceLayer: ApplyingOfInheritance_Tree
		/// </summary>
		public ApplyingOfInheritances_Tree ApplyingOfInheritances_Tree
		{
			get
			{
				List<ApplyingOfInheritance_Tree> applyingOfInheritanceList = new List<ApplyingOfInheritance_Tree>();
				// Children of other subtypes are skipped. For example, with one Tree link and one
				// MandatoryOnly link, this returns one element while ApplyingOfInheritances
				// returns two.
				foreach(LinkNode node in Node.Children(typedRuleSet.Structure.ApplyingOfInheritance__InheritanceLayer))
					if (node.Is(typedRuleSet.Structure.ApplyingOfInheritance_Tree))
						applyingOfInheritanceList.Add(Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_Tree.New(typedRuleSet, node));
				return new ApplyingOfInheritances_Tree(typedRuleSet, applyingOfInheritanceList);
			}
		}
		
		/// <summary>
		/// Performing the navigation pathToInheritanceLayer: ApplyingOfInheritance_MandatoryOnly
		/// </summary>
		public ApplyingOfInheritance_MandatoryOnly ApplyingOfInheritance_MandatoryOnly(BaseMandatoryOnlyKind baseMandatoryOnlyKind)
		{
			// Same keyed lookup as ApplyingOfInheritance, narrowed to the mandatory-only wrapper
			// type.
			LinkNode node = Node.Child(typedRuleSet.Structure.ApplyingOfInheritance__InheritanceLayer, baseMandatoryOnlyKind.Node);
			ApplyingOfInheritance_MandatoryOnly applyingOfInheritance_MandatoryOnly = Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_MandatoryOnly.New(typedRuleSet, node);
			return applyingOfInheritance_MandatoryOnly;
		}
		
		/// <summary>
		/// Performing the navigation pathToInheritanceLayer: ApplyingOfInheritance_MandatoryOnly
		/// </summary>
		public ApplyingOfInheritances_MandatoryOnly ApplyingOfInheritances_MandatoryOnly
		{
			get
			{
				List<ApplyingOfInheritance_MandatoryOnly> applyingOfInheritanceList = new List<ApplyingOfInheritance_MandatoryOnly>();
				// Filters the shared role's children down to mandatory-only links; the list is
				// rebuilt on every get.
				foreach(LinkNode node in Node.Children(typedRuleSet.Structure.ApplyingOfInheritance__InheritanceLayer))
					if (node.Is(typedRuleSet.Structure.ApplyingOfInheritance_MandatoryOnly))
						applyingOfInheritanceList.Add(Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_MandatoryOnly.New(typedRuleSet, node));
				return new ApplyingOfInheritances_MandatoryOnly(typedRuleSet, applyingOfInheritanceList);
			}
		}
		
		/// <summary>
		/// Performing the navigation pathToInheritanceLayer: ApplyingOfInheritance_OptionalOnly
		/// </summary>
		public ApplyingOfInheritance_OptionalOnly ApplyingOfInheritance_OptionalOnly(BaseOptionalOnlyKind baseOptionalOnlyKind)
		{
			// Same keyed lookup on the shared role, wrapped as optional-only.
			LinkNode node = Node.Child(typedRuleSet.Structure.ApplyingOfInheritance__InheritanceLayer, baseOptionalOnlyKind.Node);
			ApplyingOfInheritance_OptionalOnly applyingOfInheritance_OptionalOnly = Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_OptionalOnly.New(typedRuleSet, node);
			return applyingOfInheritance_OptionalOnly;
		}
		
		/// <summary>
		/// Performing the navigation pathToInheritanceLayer: ApplyingOfInheritance_OptionalOnly
		/// </summary>
		public ApplyingOfInheritances_OptionalOnly ApplyingOfInheritances_OptionalOnly
		{
			get
			{
				List<ApplyingOfInheritance_OptionalOnly> applyingOfInheritanceList = new List<ApplyingOfInheritance_OptionalOnly>();
				// Keeps only optional-only link children, in enumeration order; other subtypes are
				// dropped.
				foreach(LinkNode node in Node.Children(typedRuleSet.Structure.ApplyingOfInheritance__InheritanceLayer))
					if (node.Is(typedRuleSet.Structure.ApplyingOfInheritance_OptionalOnly))
						applyingOfInheritanceList.Add(Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_OptionalOnly.New(typedRuleSet, node));
				return new ApplyingOfInheritances_OptionalOnly(typedRuleSet, applyingOfInheritanceList);
			}
		}
		
		/// <summary>
		/// Performing the navigation pathToInheritanceLayer: ChildrenInheritanceLayers
		/// </summary>
		public InheritanceLayers ChildrenInheritanceLayers
		{
			// Queries this node's children under the same InheritanceLayer__ParentInheritanceLayer
			// role that the ParentInheritanceLayer getter and setter use, and builds a new
			// InheritanceLayers collection on each get.
			get { return new InheritanceLayers(typedRuleSet, ChildrenInheritanceLayers_Convert(Node.Children(typedRuleSet.Structure.InheritanceLayer__ParentInheritanceLayer))); }
		}
		
		private List<InheritanceLayer> ChildrenInheritanceLayers_Convert(IEnumerable<WritableNodeSet.Node> kindNodes)
		{
			List<InheritanceLayer> inheritanceLayerList = new List<InheritanceLayer>();
			foreach (WritableNodeSet.Node node in kindNodes)
				inheritanceLayerList.Add(New(typedRuleSet, (TreeNode) node));
			return inheritanceLayerList;
		}
	}
}
