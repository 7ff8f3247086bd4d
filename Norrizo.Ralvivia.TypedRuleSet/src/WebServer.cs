/*
 * Typed wrapper for a web server node. New checks the node's kind before constructing the wrapper.
 * The properties expose the rule set's root and the Role child of this node.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public partial class WebServer : __TypedRuleSetObject
	{
		public OnlyNode OnlyNode
		{
			get { return (OnlyNode) Node; }
		}


		protected WebServer(TypedRuleSet typedRuleSet, OnlyNode webServerOnlyNode) :
			base(typedRuleSet, webServerOnlyNode)
		{
		}


		/// <summary>
		/// A null node gives null, and a node not of the WebServer kind throws ArgumentException.
		/// </summary>
		internal static WebServer New(TypedRuleSet typedRuleSet, OnlyNode webServerOnlyNode)
		{
			if (webServerOnlyNode == null)
				return null;

			if (webServerOnlyNode.Is(typedRuleSet.Structure.WebServer))
				return new WebServer(typedRuleSet, webServerOnlyNode);

			throw new System.ArgumentException("Unexpected type of OnlyNode.");
		}
	}


	public partial class WebServer
	{
		public Root Root
		{
			get
			{
				// Comes from the rule set rather than this node, so every web server of one rule
				// set returns the same Root.
				return typedRuleSet.Root;
			}
		}


		public Role Role
		{
			get
			{
				// Fetches this node's child of kind Role; Role.New then wraps it.
				var roleTreeNode = Node.Child(typedRuleSet.Structure.Role);
				var role = Norrizo.Ralvivia.TypedRuleSet.Role.New(typedRuleSet, roleTreeNode);
				return role;
			}
		}
	}
}
