/*
 * Holds nodes in insertion order in a protected list that subclasses share. Enumeration, add,
 * remove, contains and count are forwarded to that list, and equality and hashing are defined
 * element by element in order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


namespace Norrizo.Ralvivia.WritableNodeSet
{
    abstract public class NodeList : IEnumerable<Node>
    {
        #region IEnumerable<Node> Members
        public IEnumerator<Node> GetEnumerator()
        {
            // List<Node>.Enumerator is a struct that implements IEnumerator<Node>, so this cast
            // boxes it and always succeeds.
            return (IEnumerator<Node>)nodeList.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return nodeList.GetEnumerator();
        }
        #endregion

        #region public methods
        public void Add(Node node)
        {
            nodeList.Add(node);
        }

        public void Remove(Node node)
        {
            // Only the first occurrence is removed when a node appears more than once; an absent
            // node leaves the list unchanged.
            nodeList.Remove(node);
        }

        public bool Contains(Node node)
        {
            return nodeList.Contains(node);
        }

        #endregion

        public int Count
        {
            get
            {
                return nodeList.Count;
            }
        }

    	public override bool Equals(object obj)
    	{
    		// Any two NodeList subclasses can be equal, because the runtime type beyond NodeList
    		// is not compared.
    		if (!((obj) is NodeList))
    		{
    			return false;
    		}
    		NodeList other = (NodeList)obj;
    		if (this.Count != other.Count)
    		{
    			return false;
    		}
    		for (int i = 0; i < this.Count; i++)
    		{
    			if (!object.Equals(nodeList[i], other.nodeList[i]))
    			{
    				return false;
    			}
    		}
    		return true;
    	}

    	public override int GetHashCode()
    	{
    		// Based on the nodes and their order, so lists that are Equals hash the same.
    		int hash = 17;
    		foreach (Node node in nodeList)
    		{
    			hash = unchecked(hash * 31 + (node == null ? 0 : node.GetHashCode()));
    		}
    		return hash;
    	}

    	protected List<Node> nodeList = new List<Node>();
    }
}
