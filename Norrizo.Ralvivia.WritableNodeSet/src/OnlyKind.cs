/*
 * Wraps a data-layer OnlyKind for the writable node set and exposes its flags, parent kinds,
 * states, nodes and related kinds as wrapper objects. Members that take no transaction open a
 * short-lived ReadableUsableTransaction on the set's NodeSet and dispose it on return. The GetAll
 * methods run under a transaction the caller supplies. Node queries can take an InputBuffer: nodes
 * the buffer marks as deleted are left out, and the buffer is passed to each node that is built.
 */
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet
{
	// ____Kind
	// |-OnlyKind

	public class OnlyKind: Kind
	{
		public readonly global::Norrizo.Ralvivia.Data.OnlyKind OnlyKind_;
			
		protected internal OnlyKind(global::Norrizo.Ralvivia.Data.OnlyKind onlyKind_, WritableNodeSet writableNodeSet)
			:base(onlyKind_, writableNodeSet)
		{
			OnlyKind_= onlyKind_;	
		}

		/// <summary>
		/// Lets a wrapper be passed where a data-layer OnlyKind is expected. A null wrapper
		/// converts to null rather than throwing.
		/// </summary>
		public static implicit operator global::Norrizo.Ralvivia.Data.OnlyKind(OnlyKind kind)
		{
			if(kind == null) return null;
			return kind.OnlyKind_;
		}
		
		public bool IsMandatory
		{
			get
			{
				using(ReadableUsableTransaction readableUsableTransaction_= new ReadableUsableTransaction(this.WritableNodeSet.NodeSet))
				{
					return OnlyKind_.GetIsMandatory(readableUsableTransaction_);
				}
			}			
		}

		public bool IsModal
		{
			get
			{
				using(ReadableUsableTransaction readableUsableTransaction_= new ReadableUsableTransaction(this.WritableNodeSet.NodeSet))
				{
					return OnlyKind_.GetIsModal(readableUsableTransaction_);
				}
			}			
		}
		
		/// <summary>
		/// The four State overloads differ only in the parent kind's type, which selects the state
		/// wrapper class. Each one indexes Kind_.States by parent kind and version and builds the
		/// wrapper while its transaction is still open.
		/// </summary>
		public OnlyTreeState State(global::Norrizo.Ralvivia.Data.TreeKind parentStateTreeKind, string version)
		{
			using(ReadableUsableTransaction readableUsableTransaction_= new ReadableUsableTransaction(this.WritableNodeSet.NodeSet))
			{
				return new OnlyTreeState(Kind_.States[parentStateTreeKind, version, readableUsableTransaction_], this.WritableNodeSet, readableUsableTransaction_);
			}
		}

		public OnlyOnlyState State(global::Norrizo.Ralvivia.Data.OnlyKind parentStateOnlyKind, string version)
		{
			using(ReadableUsableTransaction readableUsableTransaction_= new ReadableUsableTransaction(this.WritableNodeSet.NodeSet))
			{
				return new OnlyOnlyState(Kind_.States[parentStateOnlyKind, version, readableUsableTransaction_], this.WritableNodeSet, readableUsableTransaction_);
			}
		}

		public OnlyLinkState State(global::Norrizo.Ralvivia.Data.LinkKind parentStateLinkKind, string version)
		{
			using(ReadableUsableTransaction readableUsableTransaction_= new ReadableUsableTransaction(this.WritableNodeSet.NodeSet))
			{
				return new OnlyLinkState(Kind_.States[parentStateLinkKind, version, readableUsableTransaction_], this.WritableNodeSet, readableUsableTransaction_);
			}
		}

		public OnlyHeapState State(global::Norrizo.Ralvivia.Data.HeapKind parentStateHeapKind, string version)
		{
			using(ReadableUsableTransaction readableUsableTransaction_= new ReadableUsableTransaction(this.WritableNodeSet.NodeSet))
			{
				return new OnlyHeapState(Kind_.States[parentStateHeapKind, version, readableUsableTransaction_], this.WritableNodeSet, readableUsableTransaction_);
			}
		}
		
		public Kind ParentKind
		{
			get
			{
				using(ReadableUsableTransaction readableUsableTransaction_= new ReadableUsableTransaction(this.WritableNodeSet.NodeSet))
				{
					return Kind.NewKind(OnlyKind_.GetParentKind(readableUsableTransaction_), this.WritableNodeSet);
				}
			}	
		}
		
		/// <summary>
		/// Builds a new list on each read, in the order the parent constraints return the kinds.
		/// </summary>
		public KindList ConstrainedParentKinds
		{
			get
			{
				KindList kindList= new KindList();
				
				using(ReadableUsableTransaction readableUsableTransaction_= new ReadableUsableTransaction(this.WritableNodeSet.NodeSet))
				{
					foreach(global::Norrizo.Ralvivia.Data.Kind kind_ in OnlyKind_.OnlyParentConstraints.GetParentKinds(readableUsableTransaction_))
					{
						kindList.Add(Kind.NewKind(kind_, this.WritableNodeSet));
					}
				} 
				
				return kindList;
			}	
		}
		
		/// <summary>
		/// The primary key values go to FindNodeByPK in the order given, and the result is cast to
		/// a data-layer OnlyNode before wrapping.
		/// </summary>
		public OnlyNode FindOnlyNodeByPK(params object[] primaryKeyValues)
		{
			using(ReadableUsableTransaction readableUsableTransaction_= new ReadableUsableTransaction(this.WritableNodeSet.NodeSet))
			{
				return Node.NewOnlyNode((global::Norrizo.Ralvivia.Data.OnlyNode)OnlyKind_.FindNodeByPK(readableUsableTransaction_, primaryKeyValues), this.WritableNodeSet, null, readableUsableTransaction_);
			}
		}
		
		public OnlyNodeList GetAllLoadedOnlyNodes(InputBuffer inputBuffer, BaseTransaction transaction)
		{
			OnlyNodeList onlyNodeList= new OnlyNodeList();
			
			foreach(global::Norrizo.Ralvivia.Data.OnlyNode onlyNode_ in Kind_.GetAllLoadedNodes(transaction))
			{
				// Skips a node only when a buffer is given, it holds an entry for the node, and
				// that entry IsDeleted. Nodes absent from the buffer are kept.
				if(inputBuffer!=null && inputBuffer.retrieveNode(onlyNode_)!=null && inputBuffer.retrieveNode(onlyNode_).IsDeleted) continue;
				
				OnlyNode onlyNode= Node.NewOnlyNode(onlyNode_, this.WritableNodeSet, inputBuffer, transaction);
				onlyNodeList.add(onlyNode);
			} 
			
			return onlyNodeList;
		}
		
		/// <summary>
		/// With no buffer, no node is filtered out.
		/// </summary>
		public OnlyNodeList GetAllOnlyNodes(BaseTransaction transaction)
		{
			return GetAllOnlyNodes(null, transaction);
		}

		/// <summary>
		/// Applies the same filtering as GetAllLoadedOnlyNodes, but over GetAllNodes instead of
		/// only the loaded nodes.
		/// </summary>
		public OnlyNodeList GetAllOnlyNodes(InputBuffer inputBuffer, BaseTransaction transaction)
		{
			OnlyNodeList onlyNodeList= new OnlyNodeList();
			
			foreach(global::Norrizo.Ralvivia.Data.OnlyNode onlyNode_ in Kind_.GetAllNodes(transaction))
			{
				if(inputBuffer!=null && inputBuffer.retrieveNode(onlyNode_)!=null && inputBuffer.retrieveNode(onlyNode_).IsDeleted) continue;
				
				OnlyNode onlyNode= Node.NewOnlyNode(onlyNode_, this.WritableNodeSet, inputBuffer, transaction);
				onlyNodeList.add(onlyNode);
			} 
			
			return onlyNodeList;
		}
		
		/// <summary>
		/// The mode and core lists wrap each data kind directly in a new OnlyKind instead of going
		/// through Kind.NewKind.
		/// </summary>
		public OnlyKindList GetAllModeOnlyKinds(BaseTransaction transaction)
		{
			OnlyKindList onlyKindList= new OnlyKindList();
			
			foreach(global::Norrizo.Ralvivia.Data.OnlyKind onlyKind_ in Kind_.GetAllModeKinds(transaction))
			{
				OnlyKind onlyKind= new OnlyKind(onlyKind_, this.WritableNodeSet);
				onlyKindList.add(onlyKind);
			} 
			
			return onlyKindList;
		}

		public OnlyKindList GetAllCoreOnlyKinds(BaseTransaction transaction)
		{
			OnlyKindList onlyKindList= new OnlyKindList();
			
			foreach(global::Norrizo.Ralvivia.Data.OnlyKind onlyKind_ in Kind_.GetAllCoreKinds(transaction))
			{
				OnlyKind onlyKind= new OnlyKind(onlyKind_, this.WritableNodeSet);
				onlyKindList.add(onlyKind);
			} 
			
			return onlyKindList;
		}
	}
}
