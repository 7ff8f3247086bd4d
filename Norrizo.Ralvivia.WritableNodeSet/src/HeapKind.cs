/*
 * Wraps a data-layer heap kind for the writable node set and hands out its contributor kinds,
 * states, nodes and related kinds as wrapper objects. Members without a transaction parameter open
 * their own ReadableUsableTransaction on the writable node set's NodeSet and dispose it before
 * returning. Members that take a BaseTransaction use the caller's transaction instead.
 * GetAllHeapNodes and GetAllLoadedHeapNodes skip nodes that the given input buffer marks as
 * deleted, then wrap the rest with Node.NewHeapNode so they share that buffer.
 */
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;


namespace Norrizo.Ralvivia.WritableNodeSet
{
	/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/HeapKind/class[@name='HeapKind']/summary" />

	public class HeapKind : Kind
	{
		/// <summary>Internal Data.HeapKind associated to the current HeapKind instance</summary>
		public Data.HeapKind HeapKind_;

		/// <summary>
		/// The base constructor receives the same object, and HeapKind_ keeps a typed reference to
		/// it so callers need no cast.
		/// </summary>
		protected internal HeapKind(Data.HeapKind heapKind_, WritableNodeSet writableNodeSet) : base(heapKind_, writableNodeSet)
		{
			this.HeapKind_ = heapKind_;
		}

		/// <summary>
		/// Retrieves to internal Data.HeapKind associated to the current HeapKind instance
		/// </summary>
		public static implicit operator Data.HeapKind(HeapKind kind) 
		{
			// A null wrapper converts to null instead of throwing a NullReferenceException.
			if(kind == null) 
				return null;
			return kind.HeapKind_;
		}

		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/HeapKind/class[@name='HeapKind']/property[@name='ContributorKinds']/*" />
		public KindList ContributorKinds
		{
			get
			{
				KindList result = new KindList();
				// The result list is filled while the transaction is open, and each data kind is
				// wrapped through NewKind. The list itself is returned after the transaction has
				// been disposed.
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.WritableNodeSet.NodeSet))
					foreach (Data.Kind kindOfNode in this.HeapKind_.GetContributorKinds(transaction)[transaction])
						result.Add(NewKind(kindOfNode, this.WritableNodeSet));
				return result;
			}	
		}
		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/HeapKind/class[@name='HeapKind']/method[@name='State'][1]/*" />
		public HeapTreeState State(Data.TreeKind parentStateTreeKind, string version)
		{ 			
			// The four State overloads differ only in the parent kind's type and the wrapper they
			// build. Each looks up the state by parent kind and version string under a short-lived
			// transaction, which is also passed to the wrapper's constructor.
			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.WritableNodeSet.NodeSet))
				return new HeapTreeState(this.Kind_.States[parentStateTreeKind, version, transaction], this.WritableNodeSet, transaction); 
		}  	
		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/HeapKind/class[@name='HeapKind']/method[@name='State'][2]/*" />
		public HeapOnlyState State(Data.OnlyKind parentStateOnlyKind, string version)
		{ 			
			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.WritableNodeSet.NodeSet))
				return new HeapOnlyState(this.Kind_.States[parentStateOnlyKind, version, transaction], this.WritableNodeSet, transaction); 
		}  	
		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/HeapKind/class[@name='HeapKind']/method[@name='State'][3]/*" />
		public HeapLinkState State(Data.LinkKind parentStateLinkKind, string version)
		{ 			
			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.WritableNodeSet.NodeSet))
				return new HeapLinkState(this.Kind_.States[parentStateLinkKind, version, transaction], this.WritableNodeSet, transaction); 
		}  	
		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/HeapKind/class[@name='HeapKind']/method[@name='State'][4]/*" />
		public HeapHeapState State(Data.HeapKind parentStateHeapKind, string version)
		{ 			
			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.WritableNodeSet.NodeSet))
				return new HeapHeapState(this.Kind_.States[parentStateHeapKind, version, transaction], this.WritableNodeSet, transaction); 
		}  	
		/// <include file="Data.Documentation.xml" path="DataDoc/HeapKind/method[@name='FindHeapNodeByPK']/*" />
		/// <summary>
		/// see Data.Doc
		/// </summary>
		public HeapNode FindHeapNodeByPK(params object[] primaryKeyValues)
		{	
			// The cast to Data.Kind selects the base FindNodeByPK. The cast to Data.HeapNode
			// throws InvalidCastException if the match is another node class and lets null
			// through. The null argument leaves the returned node unbound to any input buffer.
			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.WritableNodeSet.NodeSet))
				return Node.NewHeapNode((Data.HeapNode) ((Data.Kind) this.HeapKind_).FindNodeByPK(transaction, primaryKeyValues),
		     		               this.WritableNodeSet, null, transaction);
		}		

		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/HeapKind/class[@name='HeapKind']/method[@name='GetAllHeapNodes'][1]/*" />
		public HeapNodeList GetAllHeapNodes(BaseTransaction transaction)
		{
			// With a null buffer no deleted-node filtering takes place, so every node from the
			// kind is returned.
			return GetAllHeapNodes(null, transaction);
		}

		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/HeapKind/class[@name='HeapKind']/method[@name='GetAllHeapNodes'][2]/*" />
		public HeapNodeList GetAllHeapNodes(InputBuffer inputBuffer, BaseTransaction transaction)
		{
			HeapNodeList listOfNodes = new HeapNodeList();
			foreach (Data.HeapNode node in this.Kind_.GetAllNodes(transaction))
			{
				// retrieveNode is called twice. A node missing from the buffer is kept, and only a
				// buffered copy flagged IsDeleted excludes it. For example, for nodes A, B and C
				// with B deleted in the buffer, the result is A and C.
				if (inputBuffer != null && inputBuffer.retrieveNode(node) != null && inputBuffer.retrieveNode(node).IsDeleted)
					continue;
				HeapNode HeapNode_ = Node.NewHeapNode(node, this.WritableNodeSet, inputBuffer, transaction);
				listOfNodes.add(HeapNode_);
			}
			return listOfNodes;
		}

		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/HeapKind/class[@name='HeapKind']/method[@name='GetAllLoadedHeapNodes']/*" />
		public HeapNodeList GetAllLoadedHeapNodes(InputBuffer inputBuffer, BaseTransaction transaction)
		{
			HeapNodeList listOfNodes = new HeapNodeList();
			// Same filtering and wrapping as GetAllHeapNodes, but the source is GetAllLoadedNodes.
			foreach (Data.HeapNode node in this.Kind_.GetAllLoadedNodes(transaction))
			{
				if (inputBuffer != null && inputBuffer.retrieveNode(node) != null && inputBuffer.retrieveNode(node).IsDeleted)
					continue;
				HeapNode HeapNode_ = Node.NewHeapNode(node, this.WritableNodeSet, inputBuffer, transaction);
				listOfNodes.add(HeapNode_);
			}
			return listOfNodes;
		}

		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/HeapKind/class[@name='HeapKind']/method[@name='GetAllModeHeapKinds']/*" />
		public HeapKindList GetAllModeHeapKinds(BaseTransaction transaction)
		{
			HeapKindList HeapKindList = new HeapKindList();
			// Each mode kind is wrapped directly with new HeapKind rather than through NewKind.
			// The foreach cast throws InvalidCastException if an element is not a Data.HeapKind.
			foreach (Data.HeapKind HeapKind_ in this.Kind_.GetAllModeKinds(transaction))
			{
				HeapKind HeapKind = new HeapKind(HeapKind_, this.WritableNodeSet);
				HeapKindList.add(HeapKind);
			}
			return HeapKindList;
		}

		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/HeapKind/class[@name='HeapKind']/method[@name='GetAllCoreHeapKinds']/*" />
		public HeapKindList GetAllCoreHeapKinds(BaseTransaction transaction)
		{
			HeapKindList HeapKindList = new HeapKindList();
			// Same wrapping as GetAllModeHeapKinds, applied to the core kinds.
			foreach (Data.HeapKind HeapKind_ in this.Kind_.GetAllCoreKinds(transaction))
			{
				HeapKind HeapKind = new HeapKind(HeapKind_, this.WritableNodeSet);
				HeapKindList.add(HeapKind);
			}
			return HeapKindList;
		}
	}
}
