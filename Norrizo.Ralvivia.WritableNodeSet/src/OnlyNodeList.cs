/*
 * Typed list of OnlyNode built on the inherited nodeList. Each Parent...Nodes property collects
 * every element's parent into a list of one node type, in element order. It throws
 * WritableNodeSetException at the first element whose parent kind belongs to another category,
 * naming the property to use instead. As a result, a list whose elements have parents of mixed
 * categories cannot be read through any single one of these properties.
 */
using System.Collections;
using System.Collections.Generic;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet
{
	public class OnlyNodeList: NodeList
	{		
		public OnlyNodeList(IEnumerable<OnlyNode> nodeList)
		{
			addRange(nodeList);
		}
		
		public OnlyNodeList()
		{
		}
		
		public TreeNodeList ParentTreeNodes
		{
			get
			{
				TreeNodeList treeNodeList= new TreeNodeList();
				
				foreach(OnlyNode onlyNode in nodeList)
				{
					// The test is on the element kind's parent kind, not on the parent node. An
					// empty list returns an empty result without any check.
					if(onlyNode.OnlyKind.ParentKind is TreeKind)
					{						
						treeNodeList.add(onlyNode.ParentTreeNode);
					}
					else
					{
						// The suggested property name is built as 'Parent', then the parent kind's
						// category, then 's'.
						throw new WritableNodeSetException("The parent Node of the current OnlyNodeList element is not a TreeNode: use the 'Parent"+Kind.getCategory(onlyNode.OnlyKind.ParentKind.Kind_)+"s' Property to retrieve it.");
					}
				}
				
				return treeNodeList;
			}	
		}

		public LinkNodeList ParentLinkNodes
		{
			get
			{
				LinkNodeList linkNodeList= new LinkNodeList();
				
				foreach(OnlyNode onlyNode in nodeList)
				{
					if(onlyNode.OnlyKind.ParentKind is LinkKind)
					{						
						linkNodeList.add(onlyNode.ParentLinkNode);
					}
					else
					{
						throw new WritableNodeSetException("The parent Node of the current OnlyNodeList element is not a LinkNode: use the 'Parent"+Kind.getCategory(onlyNode.OnlyKind.ParentKind.Kind_)+"s' Property to retrieve it.");
					}
				}
				
				return linkNodeList;
			}	
		}

		public OnlyNodeList ParentOnlyNodes
		{
			get
			{
				OnlyNodeList onlyNodeList= new OnlyNodeList();
				
				foreach(OnlyNode onlyNode in nodeList)
				{
					if(onlyNode.OnlyKind.ParentKind is OnlyKind)
					{						
						onlyNodeList.add(onlyNode.ParentOnlyNode);
					}
					else
					{
						throw new WritableNodeSetException("The parent Node of the current OnlyNodeList element is not a OnlyNode: use the 'Parent"+Kind.getCategory(onlyNode.OnlyKind.ParentKind.Kind_)+"s' Property to retrieve it.");
					}
				}
				
				return onlyNodeList;
			}	
		}

		public HeapNodeList ParentHeapNodes
		{
			get
			{
				HeapNodeList heapNodeList= new HeapNodeList();
				
				foreach(OnlyNode onlyNode in nodeList)
				{
					if(onlyNode.OnlyKind.ParentKind is HeapKind)
					{						
						heapNodeList.add(onlyNode.ParentHeapNode);
					}
					else
					{
						throw new WritableNodeSetException("The parent Node of the current OnlyNodeList element is not a HeapNode: use the 'Parent"+Kind.getCategory(onlyNode.OnlyKind.ParentKind.Kind_)+"s' Property to retrieve it.");
					}
				}
				
				return heapNodeList;
			}	
		}

		internal void add(OnlyNode node)
		{
			nodeList.Add(node);
		}
		
		internal void addRange(IEnumerable<OnlyNode> nodeList)
		{
			foreach(OnlyNode node in nodeList)
			{
				this.nodeList.Add(node);
			}
		}

		internal void addRange(OnlyNodeList onlyNodeList)
		{
			foreach(OnlyNode node in onlyNodeList.nodeList)
			{
				nodeList.Add(node);
			}
		}
		
		/// <summary>
		/// Casts each element back to OnlyNode on read.
		/// </summary>
		public OnlyNode this[int index]
		{
			get
			{
				return (OnlyNode)nodeList[index];
			}
		}
	}
}
