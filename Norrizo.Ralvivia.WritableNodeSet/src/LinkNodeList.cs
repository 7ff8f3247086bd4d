/*
 * Typed list of LinkNode built on the inherited nodeList collection. Each KeyNode overload maps
 * every element to its key node for the given key kind and collects the results, in element order,
 * into a list of the matching node type. The internal add methods fill the list, and the indexer
 * casts elements back to LinkNode.
 */
using System.Collections;
using System.Collections.Generic;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet
{
	public class LinkNodeList: NodeList
	{		
		public LinkNodeList(IEnumerable<LinkNode> nodeList)
		{
			addRange(nodeList);
		}
		
		public LinkNodeList()
		{
		}

		public TreeNodeList KeyNode(TreeKeyKind keyKind)
		{
			TreeNodeList treeNodeList= new TreeNodeList();
			
			foreach(LinkNode linkNode in nodeList)
			{
				treeNodeList.add(linkNode.KeyNode(keyKind));
			}
			
			return treeNodeList;
		}

		public OnlyNodeList KeyNode(OnlyKeyKind keyKind)
		{
			OnlyNodeList onlyNodeList= new OnlyNodeList();
			
			foreach(LinkNode linkNode in nodeList)
			{
				onlyNodeList.add(linkNode.KeyNode(keyKind));
			}
			
			return onlyNodeList;
		}

		/// <summary>
		/// Adds one entry per element, so the result has as many entries as this list, and key
		/// nodes shared by several elements appear once per element.
		/// </summary>
		public LinkNodeList KeyNode(LinkKeyKind keyKind)
		{
			LinkNodeList linkNodeList= new LinkNodeList();
			
			foreach(LinkNode linkNode in nodeList)
			{
				linkNodeList.add(linkNode.KeyNode(keyKind));
			}
			
			return linkNodeList;
		}

		public HeapNodeList KeyNode(HeapKeyKind keyKind)
		{
			HeapNodeList heapNodeList= new HeapNodeList();
			
			foreach(LinkNode linkNode in nodeList)
			{
				heapNodeList.add(linkNode.KeyNode(keyKind));
			}
			
			return heapNodeList;
		}

		internal void add(LinkNode node)
		{
			nodeList.Add(node);
		}
		
		internal void addRange(IEnumerable<LinkNode> nodeList)
		{
			foreach(LinkNode node in nodeList)
			{
				this.nodeList.Add(node);
			}
		}

		/// <summary>
		/// Appends the other list's elements in that list's order.
		/// </summary>
		internal void addRange(LinkNodeList linkNodeList)
		{
			foreach(LinkNode node in linkNodeList.nodeList)
			{
				nodeList.Add(node);
			}
		}
		
		public LinkNode this[int index]
		{
			get
			{
				return (LinkNode)nodeList[index];
			}
		}
	}
}
