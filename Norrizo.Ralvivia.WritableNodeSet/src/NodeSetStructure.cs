/*
 * Looks up kinds of the underlying data NodeSet by name and returns them as WritableNodeSet
 * wrappers. Each lookup opens its own ReadableUsableTransaction on the writable set's NodeSet, and
 * it is disposed when the method returns. Kind returns whichever wrapper Kind.NewKind picks. The
 * typed lookups check the class of the found kind and throw WritableNodeSetException naming the
 * actual type when it does not match.
 */
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet
{
	public class NodeSetStructure
	{
		/// <summary>
		/// Lookups go through this data-layer set, while writableNodeSet is handed to every wrapper
		/// created here.
		/// </summary>
		private global::Norrizo.Ralvivia.Data.NodeSet nodeSet_;
		private WritableNodeSet writableNodeSet;

		internal NodeSetStructure(global::Norrizo.Ralvivia.Data.NodeSet nodeSet, WritableNodeSet writableNodeSet)
		{
			nodeSet_= nodeSet;
			this.writableNodeSet= writableNodeSet;
		}
		
		public RootKind RootKind
		{
			get
			{
				// Builds a new wrapper on every read and opens no transaction.
				return new RootKind(nodeSet_.RootKind, writableNodeSet);
			}
		}
		
		public Kind Kind(string kindName)
		{
			// The transaction covers only the lookup and the wrapper creation, and ends on return.
			using(ReadableUsableTransaction readableUsableTransaction_= new ReadableUsableTransaction(writableNodeSet.NodeSet))
			{
				global::Norrizo.Ralvivia.Data.Kind kind_= nodeSet_.FindKind(kindName, readableUsableTransaction_);	
				
				return global::Norrizo.Ralvivia.WritableNodeSet.Kind.NewKind(kind_, writableNodeSet);
			}
		}

		public TreeKind TreeKind(string treeKindName)
		{
			using(ReadableUsableTransaction readableUsableTransaction_= new ReadableUsableTransaction(writableNodeSet.NodeSet))
			{
				global::Norrizo.Ralvivia.Data.Kind kind_= nodeSet_.FindKind(treeKindName, readableUsableTransaction_);

				// A type test is used here rather than a direct cast, so a name that resolves to
				// another category yields a descriptive WritableNodeSetException.
				if(kind_ is global::Norrizo.Ralvivia.Data.TreeKind)
				{
					return new TreeKind((global::Norrizo.Ralvivia.Data.TreeKind)kind_, writableNodeSet);
				}
				else
				{
					// The message quotes the requested name and the runtime class name of the kind
					// that was found.
					throw new WritableNodeSetException("The provided kind name ('"+treeKindName+"') does not correspond to a TreeKind: it is a '"+kind_.GetType().Name+"'.");
				}
			}
		}
		
		public OnlyKind OnlyKind(string onlyKindName)
		{
			using(ReadableUsableTransaction readableUsableTransaction_= new ReadableUsableTransaction(writableNodeSet.NodeSet))
			{
				global::Norrizo.Ralvivia.Data.Kind kind_= nodeSet_.FindKind(onlyKindName, readableUsableTransaction_);

				if(kind_ is global::Norrizo.Ralvivia.Data.OnlyKind)
				{
					return new OnlyKind((global::Norrizo.Ralvivia.Data.OnlyKind)kind_, writableNodeSet);
				}
				else
				{
					throw new WritableNodeSetException("The provided kind name ('"+onlyKindName+"') does not correspond to a OnlyKind: it is a '"+kind_.GetType().Name+"'.");
				}
			}		
		}

		public LinkKind LinkKind(string linkKindName)
		{
			using(ReadableUsableTransaction readableUsableTransaction_= new ReadableUsableTransaction(writableNodeSet.NodeSet))
			{
				global::Norrizo.Ralvivia.Data.Kind kind_= nodeSet_.FindKind(linkKindName, readableUsableTransaction_);

				if(kind_ is global::Norrizo.Ralvivia.Data.LinkKind)
				{
					return new LinkKind((global::Norrizo.Ralvivia.Data.LinkKind)kind_, writableNodeSet);
				}
				else
				{
					throw new WritableNodeSetException("The provided kind name ('"+linkKindName+"') does not correspond to a LinkKind: it is a '"+kind_.GetType().Name+"'.");
				}
			}
		}
	
		public HeapKind HeapKind(string heapKindName)
		{
			using(ReadableUsableTransaction readableUsableTransaction_= new ReadableUsableTransaction(writableNodeSet.NodeSet))
			{
				global::Norrizo.Ralvivia.Data.Kind kind_= nodeSet_.FindKind(heapKindName, readableUsableTransaction_);

				if(kind_ is global::Norrizo.Ralvivia.Data.HeapKind)
				{
					return new HeapKind((global::Norrizo.Ralvivia.Data.HeapKind)kind_, writableNodeSet);
				}
				else
				{
					throw new WritableNodeSetException("The provided kind name ('"+heapKindName+"') does not correspond to a HeapKind: it is a '"+kind_.GetType().Name+"'.");
				}
			}
		}
	}
}
