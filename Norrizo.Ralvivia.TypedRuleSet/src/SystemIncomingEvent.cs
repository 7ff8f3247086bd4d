using System;
using Norrizo.Ralvivia.WritableNodeSet;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Typed wrapper over a SystemIncomingEvent TreeNode whose key is its Name.
	/// </summary>
	public class SystemIncomingEvent : __TypedRuleSetObject
	{
		public TreeNode TreeNode { get { return (TreeNode) Node ; } }
		protected SystemIncomingEvent(TypedRuleSet typedRuleSet, TreeNode systemIncomingEventTreeNode): base(typedRuleSet,systemIncomingEventTreeNode) {}

		#region Private methods

		/// <summary>
		/// A null node gives null and a node of another class throws ArgumentException.
		/// </summary>
		internal static SystemIncomingEvent New(TypedRuleSet typedRuleSet, TreeNode systemIncomingEventTreeNode)
		{
			if (systemIncomingEventTreeNode == null)
				return null;
			else if (systemIncomingEventTreeNode.Is(typedRuleSet.Structure.SystemIncomingEvent))
				return new SystemIncomingEvent(typedRuleSet, systemIncomingEventTreeNode);
			else
				throw new ArgumentException("Unexpected type of TreeNode.");
		}

		#endregion

		/// <summary>Return true if <see cref="Norrizo.Dseta.TypedRuleSet.SystemIncomingEvent.Name"/> of this object is "SystemStart".</summary>
		public bool IsSystemStart { get { using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return Node.GetStringFromKeys(transaction) == "SystemStart"; } }

		/// <summary>Return true if <see cref="Norrizo.Dseta.TypedRuleSet.SystemIncomingEvent.Name"/> of this object is "SystemShutdown".</summary>
		public bool IsSystemShutdown { get { using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return Node.GetStringFromKeys(transaction) == "SystemShutdown"; } }

		/// <summary>Equivalent to the Key of this object</summary>
		public string Name
		{
			get
			{
				// Throws InvalidCastException if the key is not a string.
				return (string) TreeNode.Key;
			}
			set
			{
				// Renaming changes the results of IsSystemStart and IsSystemShutdown, which
				// compare the key text exactly.
				TreeNode.UpdateKey(value);
			}
		}

		/// <summary>Get the value <see cref="Norrizo.Dseta.TypedRuleSet.Root"/> of the attribute 'root'</summary>
		public Root Root { get { return typedRuleSet.Root; } }

		// Getter/Setter for role description
		public string Description { get { return TreeNode[typedRuleSet.Structure.SystemIncomingEvent__Description] as string; } set { TreeNode[typedRuleSet.Structure.SystemIncomingEvent__Description, typedRuleSet.RoleNode] = value; } }

		// Method to click the role send
		public void SendClick( params string[] parameters) { TreeNode.Click( typedRuleSet.Structure.SystemIncomingEvent__Send, parameters, typedRuleSet.RoleNode ); }

		/// <summary>Get the value <see cref="Norrizo.Dseta.TypedRuleSet.IncomingEvent"/> of the attribute 'incomingEvent'.</summary>
		public IncomingEvent IncomingEvent {
			// Null when no IncomingEvent child exists, since New maps a null node to null.
			get
			{
				 HeapNode node = Node.Child( typedRuleSet.Structure.IncomingEvent );
				IncomingEvent instance = Norrizo.Ralvivia.TypedRuleSet.IncomingEvent.New(typedRuleSet, node);
				return instance;
			}
		}

	}
}
