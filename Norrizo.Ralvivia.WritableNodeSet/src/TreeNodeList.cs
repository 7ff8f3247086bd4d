/*
 * Typed list of TreeNode stored in the base nodeList, with properties that map every element to
 * its parent of one category. Each Parent*Nodes property tests the element's declared ParentKind
 * type rather than the actual parent. It throws WritableNodeSetException on the first mismatch, so
 * it returns either a full list or nothing. The add methods are internal, so outside code can only
 * fill the list through the constructor.
 */
using System.Collections.Generic;

namespace Norrizo.Ralvivia.WritableNodeSet
{
	/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/TreeNodeList/class[@name='TreeNodeList']/summary" />
	public class TreeNodeList : NodeList
	{
		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/TreeKind/class[@name='TreeKind']/constructor[@name='WriteableNodeSetList'][1]/summary" />
		public TreeNodeList(IEnumerable<TreeNode> nodeList)
		{
			this.addRange(nodeList);
		}
		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/TreeKind/class[@name='TreeKind']/constructor[@name='WriteableNodeSetList'][2]/summary" />
		public TreeNodeList()
		{
		}	
	
		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/TreeKind/class[@name='TreeKind']/property[@name='ParentTreeNodes']/summary" />
		public TreeNodeList ParentTreeNodes
		{
			get
			{
				TreeNodeList result = new TreeNodeList();
				// Example: three nodes with parent kinds TreeKind, TreeKind and OnlyKind. Two
				// parents are added, then the third throws and no list is returned. Order follows
				// the list, and a parent shared by two nodes appears twice.
				foreach (TreeNode node in this.nodeList)
				{
					if (node.TreeKind.ParentKind is TreeKind)
						result.add(node.ParentTreeNode);
					else
						throw new WritableNodeSetException("The parent Node of the current TreeNodeList element is not a TreeNode: use the 'Parent" + Kind.getCategory(node.TreeKind.ParentKind.Kind_) + "s' Property to retrieve it.");
				}
				return result;
			}
		}
		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/TreeKind/class[@name='TreeKind']/property[@name='ParentLinkNodes']/summary" />
		public LinkNodeList ParentLinkNodes
		{
			get
			{
				LinkNodeList result = new LinkNodeList();
				foreach (TreeNode node in this.nodeList)
				{
					if (node.TreeKind.ParentKind is LinkKind)
						result.add(node.ParentLinkNode);
					else
						throw new WritableNodeSetException("The parent Node of the current TreeNodeList element is not a LinkNode: use the 'Parent" + Kind.getCategory(node.TreeKind.ParentKind.Kind_) + "s' Property to retrieve it.");
				}
				return result;
			}
		}
		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/TreeKind/class[@name='TreeKind']/property[@name='ParentOnlyNodes']/summary" />
		public OnlyNodeList ParentOnlyNodes
		{
			get
			{
				OnlyNodeList result = new OnlyNodeList();
				foreach (TreeNode node in this.nodeList)
				{
					if (node.TreeKind.ParentKind is OnlyKind)
						result.add(node.ParentOnlyNode);
					else
						throw new WritableNodeSetException("The parent Node of the current TreeNodeList element is not a OnlyNode: use the 'Parent" + Kind.getCategory(node.TreeKind.ParentKind.Kind_) + "s' Property to retrieve it.");
				}
				return result;
			}
		}
		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/TreeKind/class[@name='TreeKind']/property[@name='ParentHeapNodes']/summary" />
		public HeapNodeList ParentHeapNodes
		{
			get
			{
				HeapNodeList result = new HeapNodeList();
				foreach (TreeNode node in this.nodeList)
				{
					if (node.TreeKind.ParentKind is HeapKind)
						result.add(node.ParentHeapNode);
					else
						throw new WritableNodeSetException("The parent Node of the current TreeNodeList element is not a HeapNode: use the 'Parent" + Kind.getCategory(node.TreeKind.ParentKind.Kind_) + "s' Property to retrieve it.");
				}
				return result;
			}
		}	

		internal void add(TreeNode node)
		{
			this.nodeList.Add(node);
		}
		internal void addRange(IEnumerable<TreeNode> nodeList)
		{
			// Nodes are appended in enumeration order with no duplicate check; the TreeNodeList
			// overload reads the other list's storage directly.
			foreach(Node node in nodeList)
				this.nodeList.Add(node);
		}
		internal void addRange(TreeNodeList treeNodeList)
		{
			foreach(Node node in treeNodeList.nodeList)
				this.nodeList.Add(node);
		}
	
	
		/// <summary>
		/// Returns the element at a given position
		/// </summary>
		public TreeNode this[int index] 
		{
			// The cast assumes every stored element is a TreeNode, which the typed add methods
			// keep true.
			get {return (TreeNode) this.nodeList[index];}
		}				
	}
}
