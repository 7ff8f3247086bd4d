/*
 * Builds a value key from an ordered group of nodes, so that groups holding the same node Guids in
 * the same order count as equal, for use as a hash key. Node lists are turned into NodeGuids
 * through the given transaction, and NodeGuid inputs are taken as they are.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.Data {
	internal class GroupOfNodesIndexer {
		readonly NodeGuid[] keys;

		//CONSTRUCTOR

		public GroupOfNodesIndexer (List<Node> keys, BaseTransaction transaction)
		{
			var tmpKeys = new List<NodeGuid> ();
			foreach (Node n in keys) {
				NodeGuid uuid = NodeGuid.Get (n, transaction);
				tmpKeys.Add (uuid);
			}

			this.keys = tmpKeys.ToArray ();
		}

		public GroupOfNodesIndexer (Node[] keys, BaseTransaction transaction)
			: this (new List<Node> (keys), transaction)
		{
		}

		public GroupOfNodesIndexer (List<NodeGuid> keys)
		{
			this.keys = keys.ToArray ();
		}

		public GroupOfNodesIndexer (NodeGuid[] keys)
		{
			// Keeps the caller's array itself, so changing it later alters this key's equality and
			// hash.
			this.keys = keys;
		}

		//METHOD

		///<inheritdoc/>
		public override int GetHashCode ()
		{
			int ret = 0;
			// Summing ignores order: [a,b] and [b,a] share a hash, while Equals still tells them
			// apart by position.
			foreach (NodeGuid it in keys)
				ret += it.Guid.GetHashCode ();
			return ret;
		}

		///<inheritdoc/>
		public override bool Equals (object obj)
		{
			var ind = obj as GroupOfNodesIndexer;

			if (ind != null) {
				if (keys.Length != ind.keys.Length)
					return false;
				for (int i = 0; i < keys.Length; i++) {
					if (keys[i].Guid != ind.keys[i].Guid)
						return false;
				}
				return true;
			} else
				return false;
		}

		///<inheritdoc/>
		public override string ToString ()
		{
			try {
				string toRet = "";
				for (int i = 0; i < keys.Length; i++) {
					// Each key is followed by a comma, and an empty group gives an empty string.
					toRet += keys[i].ToString () + ",";
				}
				return toRet;
			} catch (System.Exception) {
				return base.ToString ();
			}
		}
	}
}
