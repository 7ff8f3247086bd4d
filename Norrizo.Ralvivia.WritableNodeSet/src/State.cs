/*
 * Wraps Data.State, an attribute with two kinds: the Kind of the property it sits on and its own
 * state kind. NewState combines the two (each one Tree, Only, Link or Heap) to pick one of sixteen
 * classes named parent kind followed by state kind. ____OnlyState and ____HeapState check the
 * state kind when they are constructed, and their errors name the right class through
 * getChildParentCategory. The StateKind getters open and dispose their own
 * ReadableUsableTransaction on the node set. The other accessors use the transaction the caller
 * passes in.
 */
using System;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet {
	
	public abstract class State: Attribute {
		
		public readonly Data.State State_;
		
		protected State(Data.State state_, WritableNodeSet writableNodeSet): base((Data.Attribute)state_, writableNodeSet) {
			this.State_ = state_;
		}
		
		/// <summary>
		/// Builds the class-name prefix, parent kind first. Example: a TreeKind property with an
		/// OnlyKind state gives "TreeOnly", so the error message suggests "TreeOnlyState". Any kind
		/// outside the four throws.
		/// </summary>
		internal static string getChildParentCategory(Data.State state_, BaseTransaction transaction) {
			string parentCategory;
			// The parent kind is read from the property without a transaction; only the state kind
			// needs one.
			Data.Kind stateKind, parentKind = ((Data.Property)state_).Kind;
			if(parentKind is Data.TreeKind) parentCategory = "Tree";
			else if(parentKind is Data.OnlyKind) parentCategory = "Only";
			else if(parentKind is Data.LinkKind) parentCategory = "Link";
			else if(parentKind is Data.HeapKind) parentCategory = "Heap";
			else throw new Exception("Unexpected type of Kind for the attached Kind in the State.GetChildParentCategory() method.");
			
			stateKind = state_.GetStateKind(transaction);
			string state;
			if(stateKind is Data.TreeKind) state = "Tree";
			else if(stateKind is Data.OnlyKind) state = "Only";
			else if(stateKind is Data.LinkKind) state = "Link";
			else if(stateKind is Data.HeapKind) state = "Heap";
			else throw new Exception("Unexpected type of Kind for the attached Kind in the State.GetChildParentCategory() method.");
			
			return parentCategory + state;
		}
		
		/// <summary>
		/// Like the other wrapper conversions, null becomes null.
		/// </summary>
		public static implicit operator Data.State(State state) {
			if(state == null)
				return null;
			else
				return state.State_;
		}
		
		/// <summary>
		/// Null returns null. Example: a LinkKind property with a HeapKind state returns
		/// LinkHeapState. If either kind is none of the four types, every branch falls through to
		/// the plain Exception at the end.
		/// </summary>
		public static State NewState(Data.State state_, WritableNodeSet writableNodeSet, BaseTransaction transaction) {
			if(state_ == null) return null;
			Data.Kind stateKind = state_.GetStateKind(transaction);
			if(((Data.Property)state_).Kind is Data.TreeKind) {
				if(stateKind is Data.TreeKind) return new TreeTreeState(state_, writableNodeSet, transaction);
				if(stateKind is Data.OnlyKind) return new TreeOnlyState(state_, writableNodeSet, transaction);
				if(stateKind is Data.LinkKind) return new TreeLinkState(state_, writableNodeSet, transaction);
				if(stateKind is Data.HeapKind) return new TreeHeapState(state_, writableNodeSet, transaction);
			}
			if(((Data.Property)state_).Kind is Data.OnlyKind) {
				if(stateKind is Data.TreeKind) return new OnlyTreeState(state_, writableNodeSet, transaction);
				if(stateKind is Data.OnlyKind) return new OnlyOnlyState(state_, writableNodeSet, transaction);
				if(stateKind is Data.LinkKind) return new OnlyLinkState(state_, writableNodeSet, transaction);
				if(stateKind is Data.HeapKind) return new OnlyHeapState(state_, writableNodeSet, transaction);
			}
			if(((Data.Property)state_).Kind is Data.LinkKind) {
				if(stateKind is Data.TreeKind) return new LinkTreeState(state_, writableNodeSet, transaction);
				if(stateKind is Data.OnlyKind) return new LinkOnlyState(state_, writableNodeSet, transaction);
				if(stateKind is Data.LinkKind) return new LinkLinkState(state_, writableNodeSet, transaction);
				if(stateKind is Data.HeapKind) return new LinkHeapState(state_, writableNodeSet, transaction);
			}
			if(((Data.Property)state_).Kind is Data.HeapKind) {
				if(stateKind is Data.TreeKind) return new HeapTreeState(state_, writableNodeSet, transaction);
				if(stateKind is Data.OnlyKind) return new HeapOnlyState(state_, writableNodeSet, transaction);
				if(stateKind is Data.LinkKind) return new HeapLinkState(state_, writableNodeSet, transaction);
				if(stateKind is Data.HeapKind) return new HeapHeapState(state_, writableNodeSet, transaction);
			}
			throw new Exception();
		}
		
		public string Version(BaseTransaction transaction) {
			return State_.GetVersion(transaction);
		}
		
		public string ReverseVersion(BaseTransaction transaction) {
			return State_.GetReverseVersion(transaction);
		}
		
		/// <summary>
		/// Protected so that subclass getters and constructors can read the state kind within
		/// whichever transaction they hold.
		/// </summary>
		protected Data.Kind dataStateKind(BaseTransaction transaction) {
			return State_.GetStateKind(transaction);
		}
		
		public Kind StateKind {
			get {
				Kind kind;
				Data.Kind dataStateKind;
				// The Kind wrapper is built inside the using block, so the data kind is read and
				// wrapped before the transaction is disposed.
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(writableNodeSet.NodeSet)) {
					dataStateKind = this.dataStateKind(transaction);
					kind = Kind.NewKind(dataStateKind, writableNodeSet);
				}
				return kind;
			}
		}
		
		public bool IsOneToOne(BaseTransaction transaction) {
			return State_.GetOneToOne(transaction);
		}
		
		public bool IsUniqueInKind(BaseTransaction transaction) {
			return State_.GetUniqueInKind(transaction);
		}
		
		public bool IsUniqueInParent(BaseTransaction transaction) {
			return State_.GetUniqueInParent(transaction);
		}
	}
	
	/// <summary>
	/// Base for states whose state kind is OnlyKind. Its StateKind hides the base property to
	/// return a typed OnlyKind, and the cast there relies on the constructor check.
	/// </summary>
	public abstract class ____OnlyState: State {
		public new OnlyKind StateKind {
			get {
				OnlyKind kind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(writableNodeSet.NodeSet)) {
					kind = new OnlyKind((Data.OnlyKind)dataStateKind(transaction), writableNodeSet);
				}
				return kind;
			}
		}
		
		public ____OnlyState(Data.State state_, WritableNodeSet writableNodeSet, BaseTransaction transaction): base(state_, writableNodeSet) {
			// The check reads the state kind through the caller's transaction. A mismatch throws
			// WritableNodeSetException naming the class that fits the actual kinds.
			if(!(state_.GetStateKind(transaction) is Data.OnlyKind))
				throw new WritableNodeSetException("The StateKind of the provided State is not a OnlyKind: use the '" + getChildParentCategory(state_, transaction) + "State' class to wrap this State.");
		}
	}
	
	public class OnlyOnlyState: ____OnlyState, Only____State {
		public new OnlyKind OnlyKind {
			get {
				// Returns the kind of the property, not the state kind. On the NewState path this
				// class is built only when that kind is a Data.OnlyKind, so the cast holds.
				return new OnlyKind((Data.OnlyKind)((Data.Property)State_).Kind, writableNodeSet);
			}
		}
		
		internal OnlyOnlyState(Data.State state_, WritableNodeSet writableNodeSet, BaseTransaction transaction): base(state_, writableNodeSet, transaction) {
			
		}
	}
	
	public abstract class ____HeapState: State {
		public new HeapKind StateKind {
			get {
				HeapKind kind;
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(writableNodeSet.NodeSet)) {
					kind = new HeapKind((Data.HeapKind)dataStateKind(transaction), writableNodeSet);
				}
				return kind;
			}
		}
		
		internal ____HeapState(Data.State state_, WritableNodeSet writableNodeSet, BaseTransaction transaction): base(state_, writableNodeSet) {
			// dataStateKind can be used here because the base constructor has already set State_.
			if(!(dataStateKind(transaction) is Data.HeapKind))
				throw new WritableNodeSetException("The StateKind of the provided State is not a HeapKind: use the '" + getChildParentCategory(state_, transaction) + "State' class to wrap this State.");
		}
	}
	
	public class HeapHeapState: ____HeapState, Heap____State {
		public new HeapKind HeapKind {
			get {
				// Casts the property's own kind; NewState creates HeapHeapState only when that
				// kind is a Data.HeapKind.
				return new HeapKind((Data.HeapKind)((Data.Property)State_).Kind, writableNodeSet);
			}
		}
		
		internal HeapHeapState(Data.State state_, WritableNodeSet writableNodeSet, BaseTransaction transaction): base(state_, writableNodeSet, transaction) {
			
		}
	}
}
