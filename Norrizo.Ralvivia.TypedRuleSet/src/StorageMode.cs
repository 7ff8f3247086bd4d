using System;
using System.Collections.Generic;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	#region StorageMode
	/// <summary>
	/// StorageMode is identified by its key string; IsServer and IsNone compare that string.
	/// </summary>
	public class StorageMode : __TypedRuleSetObject
	{
		/// <summary>Implements basic properties inherited from __TypedRuleSetObject interface.</summary>
		public TreeNode TreeNode
		{
			get
			{
				return (TreeNode)Node;
			}
		}

		#region Constructor
		protected StorageMode(TypedRuleSet typedRuleSet, TreeNode storageModeTreeNode) : base(typedRuleSet, storageModeTreeNode)
		{
		}

		/// <summary>Returns the type specified instance wrapping the TreeNode.
		/// </summary>
		internal static new StorageMode New(TypedRuleSet typedRuleSet, TreeNode storageModeTreeNode)
		{
			// Null maps to null; a node that is not a StorageMode throws ArgumentException.
			if (storageModeTreeNode == null)
				return null;
			else if (storageModeTreeNode.Is(typedRuleSet.Structure.StorageMode))
				return new StorageMode(typedRuleSet, storageModeTreeNode);
			else
				throw new System.ArgumentException("Unexpected type of TreeNode.");
		}
		#endregion

		public bool IsServer
		{
			get
			{
				// Each read opens its own readable transaction on the node set and disposes it
				// before returning.
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					// Ordinal, case-sensitive match against the key string, so "server" is not
					// IsServer.
					return Node.GetStringFromKeys(transaction) == "Server";
				}
			}
		}

		public bool IsNone
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "None";
				}
			}
		}

		#region Attribute Methods
		/// <summary>
		/// Returns the value of dataset key Name in the format specified by the data type.
		/// </summary>
		public string Name
		{
			get
			{
				// The key doubles as the name that IsServer and IsNone test, so renaming it
				// changes those flags.
				return (string)TreeNode.Key;
			}
			set
			{
				TreeNode.UpdateKey((object)value);
			}
		}
		#endregion

		#region Relationship Methods	
		/// <summary>
		/// Typed instance for the Parent (as selected the role Root) with the StorageModes.
		/// </summary>
		public Root Root
		{
			get
			{					
				// Every storage mode reports the single root of the rule set rather than walking
				// up to a parent node.
				return typedRuleSet.Root;
			}
		}
		/// <summary>
		/// Typed instance collection for the Child (as selected the role Kinds) with the StorageMode.
		/// </summary>
		public Kinds Kinds
		{
			get
			{
				return new Kinds(typedRuleSet, Kinds_Convert(this.Node.Children(typedRuleSet.Structure.Kind__StorageMode)));
			}
		}

		#region Helpers:
		private List<Kind> Kinds_Convert(IEnumerable<WritableNodeSet.Node> kindNodes)
		{
			List<Kind> result = new List<Kind>();
			foreach (WritableNodeSet.Node element in kindNodes)
			{
				// The cast assumes every Kind__StorageMode child is a TreeNode; Kind wrappers are
				// built through the interface manager.
				result.Add(_InterfaceManager.KindNew(typedRuleSet, (TreeNode)element));
			}
			return result;
		}
		#endregion
		#endregion

		#region Propery Methods
		/// <summary>
		/// The Description
		/// </summary>
		public string Description
		{
			get
			{
				return (string)TreeNode[typedRuleSet.Structure.StorageMode__Description];
			}
			set
			{
				TreeNode[typedRuleSet.Structure.StorageMode__Description, typedRuleSet.RoleNode] = value;
			}
		}
		#endregion
	}
	#endregion
}
