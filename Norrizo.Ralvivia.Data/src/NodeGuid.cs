using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.Data
{
	/// <summary>
	/// NodeGUID is a key (only for loaded node') in the NodeSet
	/// Provides GUID and access to the node
	/// </summary>
	public class NodeGuid: System.IDisposable
	{
		internal Norrizo.Ralvivia.Multithreading.TransactionalDictionary<object, Norrizo.Ralvivia.Multithreading.TransactionalList<NodeGuid>> tempChildrenDictionary;

		/// <summary>
		/// Node GUID
		/// </summary>
		private Guid guid;

		/// <summary>
		/// Is node to be deleted
		/// </summary>
		private Norrizo.Ralvivia.Multithreading.TransactionalBool toBeDeleted;


		#region data
		/// <summary>
		/// Detached nodeguid are temporary ones, only used for file loading
		/// They are not put in the NodeSet
		/// </summary>
		public Norrizo.Ralvivia.Multithreading.TransactionalBool Detached;

		private static ulong lastTimeAutoincrement = 0;
		private static object lastTimeLocker = new object();

		public Kind Kind;

		/// <summary>
		/// The node last access time
		/// </summary>
		[CLSCompliant(false)]  //Just because the XmlSerializer don't support UInt64...
		public ulong LastTime;

		/// <summary>
		/// Does the node actually exist
		/// </summary>
		public Norrizo.Ralvivia.Multithreading.TransactionalBool Exists;

		/// <summary>
		/// Is this guid visible ? used fpr buffers
		/// </summary>
		public Norrizo.Ralvivia.Multithreading.TransactionalBool Visible;

		#endregion

		#region kind / loading / links...
		public Kind GetKind(Multithreading.BaseTransaction transaction)
		{
			if (node_ == null)
				return Kind;
			else
				return node_.GetKind(transaction);
		}
		#endregion


		#region external interface
		/// <summary>
		/// Read only property
		/// </summary>
		public Guid Guid
		{
			get
			{
				return guid;
			}
		}

		public bool IsNull
		{
			get
			{
				return this.Guid == Guid.Empty;
			}
		}

		public bool IsLoaded(Multithreading.BaseTransaction transaction)
		{
			// The expression is true when the guid is empty, when a node is held, when Exists is
			// false, or when Visible is false; it is false only for a non-empty, existing, visible
			// guid with no node held.
			return (
				this.Guid != Guid.Empty && node_ == null && Exists.GetValue(transaction)
				) == false || Visible.GetValue(transaction) == false;
		}

		public bool IsLoadedAndExists(Multithreading.BaseTransaction transaction)
		{
			return Exists.GetValue(transaction) && IsLoaded(transaction);
		}

		public bool IsBad(LazyLoadingMode lazyLoadingMode, Multithreading.BaseTransaction transaction)
		{
			// Only a non-empty guid with no node held can be bad: with lazy loading off it cannot
			// be loaded later.
			if (this.Guid != Guid.Empty && this.node_ == null)
			{
				if (lazyLoadingMode == LazyLoadingMode.Off)
					return true;

				if (IsLoaded(transaction) == false)
					return true;
			}

			return false;
		}

		/// <summary>
		/// Set the node for deletion
		/// </summary>
		public void SetToBeDeleted(Multithreading.BaseTransaction transaction)
		{
			// When a node is held, the deletion mark goes on the node; the local flag is used only
			// without one, and Update copies it onto the node once it arrives.
			if (IsLoaded(transaction))
			{
				Node n = GetNode(transaction);
				if (n != null)
				{
					n.SetToBeDeleted(true, transaction);
					return;
				}
			}

			this.toBeDeleted.SetValue(true, transaction);
		}


		/// <summary>
		/// return true if deleted or to be deleted
		/// </summary>
		public bool GetToBeDeleted(Multithreading.BaseTransaction transaction)
		{
			// Reads the node's own mark when available, so this stays consistent with
			// SetToBeDeleted.
			if (IsLoaded(transaction))
			{
				Node n = GetNode(transaction);

				if (n != null)
				{
					return n.GetToBeDeleted(transaction);
				}
			}

			return this.toBeDeleted.GetValue(transaction);
		}

		/// <summary>
		/// Get the node if it is loaded or loads it if needed
		/// </summary>
		/// <returns></returns>
		public Node GetNode(Multithreading.BaseTransaction transaction)
		{
			if (Guid == Guid.Empty)
				return null;

			LoadIfNeeded(transaction);

			// One counter is shared by all NodeGuids, so LastTime orders accesses across
			// instances; the lock keeps two threads from getting the same value.
			lock (lastTimeLocker) //because I do not want to introduce multi-thread awareness in autoincrement classes
			{
				this.LastTime = ++lastTimeAutoincrement;
			}

			return node_;
		}

		public string GetStringIdentifier(Multithreading.BaseTransaction transaction)
		{
			return GetStringIdentifier(null, transaction);
		}

		/// <summary>
		/// return Kind(Guid) if the node is not loaded nor deleted
		/// </summary>
		public string GetStringIdentifier(Dictionary<Guid, string> knownStringIdentifiers, Multithreading.BaseTransaction transaction)
		{
			// Whenever IsLoaded is false the result is Kind(Guid); the empty, new and not-visible
			// labels are reached only when IsLoaded is true.
			if (IsLoaded(transaction) == false)
				return Kind.GetCode(transaction) + "(" + Guid + ")";
			else
			{
				if (Guid == Guid.Empty)
					return Kind.GetCode(transaction) + "(null)";

				if (Exists.GetValue(transaction) == false)
                    return Kind.GetCode(transaction) + "(new)";

				if (Visible.GetValue(transaction) == false)
					return Kind.GetCode(transaction) + "(not visible)";

				// Without a dictionary of known identifiers the node is not asked and the plain
				// Kind(Guid) form is returned.
				if (knownStringIdentifiers != null)
					return GetNode(transaction).GetStringIdentifier(knownStringIdentifiers, transaction);
			}

			return Kind.GetCode(transaction) + "(" + Guid + ")";
		}

        /// <summary>
        /// Provides the NodeGuid matching the given GUID and Kind
        /// </summary>
		public static NodeGuid Get(Guid guid, Kind kind, Multithreading.BaseTransaction transaction)
		{
			return Get(guid, kind, true, transaction);
		}

		/// <summary>
		/// Provides the NodeGuid matching the given GUID and Kind
		/// </summary>
		public static NodeGuid Get(Guid guid, Kind kind, bool exists, Multithreading.BaseTransaction transaction)
		{
			// An empty guid always gets a fresh, unregistered NodeGuid whose transactional flags
			// are created without initial values.
			if (guid == Guid.Empty)
				return new NodeGuid(Guid.Empty, kind, true, transaction);

			// The lookup and the creation happen under the same lock, so two callers asking for
			// the same guid get one shared NodeGuid instead of registering two.
			lock (kind.NodeSet.GetNodesDictionaryLockToRead(transaction))
			{
				NodeGuid nodeGuid = kind.NodeSet.GetNodeGuid(guid, transaction);

				if (nodeGuid == null)
				{
					if (guid != Guid.Empty && kind.GetIsAbstract(transaction))
						throw new ArgumentException("NodeGuid can only be built with an instanciable Kind");

					nodeGuid = new NodeGuid(guid, kind, exists, transaction);
				}

				return nodeGuid;
			}
		}


		public static NodeGuid GetNew(Kind kind, Multithreading.BaseTransaction transaction)
		{
			return new NodeGuid(kind, transaction);
		}

		public static NodeGuid GetDetached(Kind kind)
		{
			return new NodeGuid(Guid.NewGuid(), kind);
		}

		public static NodeGuid GetDetached(Guid guid, Kind kind)
		{
			return new NodeGuid(guid, kind);
		}


		public static NodeGuid Get(Node node, Multithreading.BaseTransaction transaction)
		{
			lock (node.NodeSet.GetNodesDictionaryLockToRead(transaction))
			{
				NodeGuid nodeGuid = node.NodeSet.GetNodeGuid(node.Guid, transaction);
				if (nodeGuid != null)
					return nodeGuid;
				// A node whose guid is no longer in the NodeSet was removed or belongs to another
				// set; a new NodeGuid is not created for it.
				throw new ApplicationErrorException("The given node '" + node.ToString(transaction) + "' does not exist anymore in NodeSet. Maybe you are trying to use an old reference to it.", TranslationMode.Off);
			}
		}

		public static NodeGuid GetNew(Node node, Multithreading.BaseTransaction transaction)
		{
			lock (node.NodeSet.GetNodesDictionaryLockToRead(transaction))
			{
				NodeGuid nodeGuid = node.NodeSet.GetNodeGuid(node.Guid, transaction);
				// Registering twice would give one guid two NodeGuids in the NodeSet, so this
				// fails instead.
				if (nodeGuid != null)
					throw new ArgumentException("Given node is already registered in NodeSet");
				return new NodeGuid(node, transaction);
			}
		}
		#endregion

		private Node node_ = null;

		#region constructors

		private NodeGuid(Guid guid, Kind kind, bool exists, Multithreading.BaseTransaction transaction)
		{
			if (kind == null)
				throw new ArgumentException("Kind can not be null");

			this.guid = guid;
			this.Kind = kind;

			this.Detached = new Norrizo.Ralvivia.Multithreading.TransactionalBool(false, kind.DataSource);

			// Only non-empty guids are registered in the NodeSet; empty ones stay private to the
			// caller.
			if (guid != Guid.Empty)
			{
				this.Exists = new Norrizo.Ralvivia.Multithreading.TransactionalBool(exists, kind.DataSource);
				this.Visible = new Norrizo.Ralvivia.Multithreading.TransactionalBool(true, kind.DataSource);
				this.toBeDeleted = new Norrizo.Ralvivia.Multithreading.TransactionalBool(false, kind.DataSource);

				kind.NodeSet.AddNodeGuid(this, transaction);
			}
			else
			{
				this.toBeDeleted = new Norrizo.Ralvivia.Multithreading.TransactionalBool(kind.DataSource);
				this.Exists = new Norrizo.Ralvivia.Multithreading.TransactionalBool(kind.DataSource);
				this.Visible = new Norrizo.Ralvivia.Multithreading.TransactionalBool(kind.DataSource);
			}
		}

		private NodeGuid(Node node, Multithreading.BaseTransaction transaction)
		{
			if (node != null)
			{
				this.node_ = node;

				toBeDeleted = new Norrizo.Ralvivia.Multithreading.TransactionalBool(false, node.NodeSet.DataSource);
				Exists = new Norrizo.Ralvivia.Multithreading.TransactionalBool(true, node.NodeSet.DataSource);
				Visible = new Norrizo.Ralvivia.Multithreading.TransactionalBool(true, node.NodeSet.DataSource);

				lock (lastTimeLocker) //because I do not want to introduce multi-thread awareness in autoincrement classes
				{
					this.LastTime = ++lastTimeAutoincrement;
				}

				guid = node.Guid;
				this.Kind = node.GetKind(transaction);

				this.Detached = new Norrizo.Ralvivia.Multithreading.TransactionalBool(false, node.NodeSet.DataSource);

				this.Kind.NodeSet.AddNodeGuid(this, transaction);
			}
			else
				throw new ArgumentNullException("Cannot create nodeGuid with a null node, use ctor NodeGuid(Guid guid, Kind kind) and set Guid = Empty");
		}

		/// <summary>
		/// sets guid to an unknown, newly generated guid of given kind, of a node that have to be created
		/// kind HAVE to be instanciable
		/// </summary>
		/// <param name="kind"></param>
		private NodeGuid(Kind kind, Multithreading.BaseTransaction transaction)
		{
			if (kind.GetIsAbstract(transaction))
				throw new ArgumentException("NodeGuid can only be built with an instanciable Kind");

			this.guid = Guid.NewGuid();
			this.Kind = kind;
			this.Detached = new Norrizo.Ralvivia.Multithreading.TransactionalBool(false, kind.DataSource);
			this.Exists = new Norrizo.Ralvivia.Multithreading.TransactionalBool(false, kind.NodeSet.DataSource);
			this.Visible = new Norrizo.Ralvivia.Multithreading.TransactionalBool(true, kind.NodeSet.DataSource);
			this.toBeDeleted = new Norrizo.Ralvivia.Multithreading.TransactionalBool(false, kind.NodeSet.DataSource);

			this.Kind.NodeSet.AddNodeGuid(this, transaction);
		}

		/// <summary>
		/// sets guid to an unknown, newly generated guid of given kind, of a node that have to be created
		/// kind HAVE to be instanciable
		/// </summary>
		/// <param name="kind"></param>
		private NodeGuid(Guid guid, Kind kind)
		{
			// The transaction is opened only to read the abstract flag; a detached NodeGuid is
			// never added to the NodeSet here.
			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(kind.NodeSet))
			{
				if (kind.GetIsAbstract(transaction))
					throw new ArgumentException("NodeGuid can only be built with an instanciable Kind");
			}

			this.guid = guid;
			this.Kind = kind;
			this.Detached = new Norrizo.Ralvivia.Multithreading.TransactionalBool(true, kind.DataSource);
			this.toBeDeleted = new Norrizo.Ralvivia.Multithreading.TransactionalBool(false, kind.DataSource);
			this.Exists = new Norrizo.Ralvivia.Multithreading.TransactionalBool(false, kind.DataSource);
			this.Visible = new Norrizo.Ralvivia.Multithreading.TransactionalBool(true, kind.DataSource);
		}
		#endregion

		#region update, dynamic loading...

		/// <summary>
		/// needed by LazyLoading and NodeSet
		/// </summary>
		/// <param name="retrievedNode"></param>
		public void Update(Node retrievedNode, Multithreading.BaseTransaction transaction)
		{
			// An empty guid accepts any node and takes on that node's guid and kind below.
			if (Guid != Guid.Empty && retrievedNode.Guid != Guid)
				throw new ArgumentException(this.ToString() + " is being updated with the wrong node : " + retrievedNode.ToString());

			this.node_ = retrievedNode;

			// Carries over a deletion requested while the node was not held.
			if (toBeDeleted.GetValue(transaction) && retrievedNode != null)
				retrievedNode.SetToBeDeleted(true, transaction);

			Exists.SetValue(true, transaction);
			Visible.SetValue(true, transaction);

			lock (lastTimeLocker) //because I do not want to introduce multi-thread awareness in autoincrement classes
			{
				this.LastTime = ++lastTimeAutoincrement;
			}

			guid = retrievedNode.Guid;
			this.Kind = retrievedNode.GetKind(transaction);			

			// Children linked while no node was held are replayed onto the node so no link is
			// lost; the temporary dictionary is then dropped so they are replayed only once.
			if (tempChildrenDictionary != null)
			{
				foreach (object parentRelation in tempChildrenDictionary.GetKeys(transaction))
				{
					IKindRelation r = (IKindRelation) parentRelation;
					if (tempChildrenDictionary[parentRelation, transaction] != null)
						foreach (NodeGuid childNodeGuid in tempChildrenDictionary[parentRelation, transaction][transaction])
						{
							node_.transactionalNode.addChildReference(r, childNodeGuid, transaction);
						}
				}
				tempChildrenDictionary = null;
			}
		}

		public void Register(Multithreading.BaseTransaction transaction)
		{
			// Only a detached NodeGuid is added, so calling this twice never registers it twice.
			if (Detached.GetValue(transaction) == true)
			{
				Detached.SetValue(false, transaction);
				Kind.NodeSet.AddNodeGuid(this, transaction);
			}
		}

		public void SetGuid(Guid newValue)
		{
			// Reads the committed value, so a Detached change still pending in a transaction does
			// not allow or block this.
			if (Detached.GetCommitedValue())
				guid = newValue;
			else
				throw new ArgumentException("Only detached nodes (newly created nodes in a buffer) can have their guids set");
		}

		/// <summary>
		/// load if needed only because the check is made here instead of in the nodeSet as a convenience so people do not have to know if the node is loaded or not...
		/// </summary>
		/// <param name="nodeGuid"></param>
		/// <returns></returns>
		public void LoadIfNeeded(Multithreading.BaseTransaction transaction)
		{
			if (IsLoaded(transaction) == false)
				Kind.NodeSet.DynamicNodeLoading(this);
		}

		/// <summary>
		/// unload the node referenced by this NodeGuid to get its memory back, will be lazy-loaded again on next use with any function and so regenerate the node
		/// do not call it ! GeometryNode will be unloaded alone depending on its points reference activity
		/// </summary>
		public void Unload(Multithreading.BaseTransaction transaction) //potential problem with multithread operations : the node can be unloaded during the call of a function, or even before the returned object is able to do anything
		{
			// Each attribute releases its data for this node before the reference is dropped; the
			// next GetNode reloads it.
			if (IsLoaded(transaction) == false)
				throw new LazyLoadingException("trying to unload a not loaded node !");

			Kind kind = node_.GetKind(transaction);

			foreach (Attribute attribute in kind.GetAttributes(transaction))
			{
				attribute.deleteOrUnloadNode(node_, transaction);
			}

			node_ = null;
		}

		/// <summary>
		/// Add the link to previously un-existant/unknown parent
		/// </summary>
		/// <param name="parentKeyKind"></param>
		/// <param name="nodeGuid"></param>
		internal void addChildReference(IKindRelation parentRelation, NodeGuid childNodeGuid, Multithreading.BaseTransaction transaction)
		{
			if (node_ != null)
			{
				node_.transactionalNode.addChildReference(parentRelation, childNodeGuid, transaction);
			}
			else
			{
				// Without a node, child links are buffered per parent relation until Update
				// applies them.
				if (this.tempChildrenDictionary == null)
					this.tempChildrenDictionary = new TransactionalDictionary<object,TransactionalList<NodeGuid>>(parentRelation.Kind.DataSource);

				if (this.tempChildrenDictionary.ContainsKey(parentRelation, transaction) == false)
					this.tempChildrenDictionary.Add(parentRelation, new TransactionalList<NodeGuid>(parentRelation.Kind.DataSource), transaction);

				
				this.tempChildrenDictionary[parentRelation, transaction].Add(childNodeGuid, transaction);
			}
		}

		/// <summary>
		/// remove the link to previously un-existant/unknown parent
		/// </summary>
		/// <param name="parentKeyKind"></param>
		/// <param name="nodeGuid"></param>
		internal void removeChildReference(object parentRelation, NodeGuid childNodeGuid, Multithreading.BaseTransaction transaction)
		{
			if (node_ != null)
			{
				node_.transactionalNode.removeChildReference(parentRelation, childNodeGuid, transaction);
			}
			else
			{
				if (this.tempChildrenDictionary != null && this.tempChildrenDictionary.ContainsKey(parentRelation, transaction) &&  this.tempChildrenDictionary[parentRelation, transaction] != null)
				{
					this.tempChildrenDictionary[parentRelation, transaction].Remove(childNodeGuid, transaction);
				}
			}
		}

		/// <summary>
		/// return added child nodes by a parent relation
		/// </summary>
		/// <param name="parentRelation"></param>
		/// <param name="nodeGuid"></param>
		internal List<NodeGuid> getChildrenNodeGuids(object parentRelation, Multithreading.BaseTransaction transaction)
		{
			if (node_ != null)
			{
				return node_.transactionalNode.GetChildrenNodeGuids(parentRelation, transaction);
			}
			else
			{
				// Returns null, not an empty list, when nothing was buffered for this relation;
				// the list returned otherwise is a copy.
				if (this.tempChildrenDictionary == null || this.tempChildrenDictionary.ContainsKey(parentRelation, transaction) == false || this.tempChildrenDictionary[parentRelation, transaction] == null)
					return null;

				return new List<NodeGuid>(this.tempChildrenDictionary[parentRelation, transaction][transaction]);
			}
		}
		#endregion

		/// <summary>
		/// publicly shown name
		/// </summary>
		/// <returns></returns>
		override public string ToString()
		{
			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(Kind.NodeSet))
				return ToString(transaction);
		}

		/// <summary>
		/// publicly shown name
		/// </summary>
		/// <returns></returns>
		public string ToString(Multithreading.BaseTransaction transaction)
		{
			return Kind.GetCode(transaction) + "(" + (Guid == Guid.Empty ? "empty" : Guid.ToString()) + ")" + (IsLoaded(transaction) == false ? "[not loaded]" : "");
		}

		public static string ToString(IEnumerable<NodeGuid> nodeGuids, Multithreading.BaseTransaction transaction)
		{
			string result = "";

			foreach (NodeGuid nodeGuid in nodeGuids)
			{
				// Joins with ", "; an empty sequence gives an empty string.
				if (string.IsNullOrEmpty(result) == false) result += ", ";
				result += nodeGuid.ToString(transaction);
			}

			return result;
		}

		#region Disposal
		~NodeGuid()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}		
		

		private bool disposed = false;
		private void Dispose(bool disposing)
		{
			// Only the explicit Dispose call releases the node and buffered children; the
			// finalizer does nothing because those objects may already be finalized.
			if (disposing && !disposed)
			{
				if (node_ != null)
				{
					node_.Dispose();
				}

				if (tempChildrenDictionary != null)
				{
					tempChildrenDictionary.Dispose();
				}

				disposed = true;
			}
		}
		#endregion
	}
}
