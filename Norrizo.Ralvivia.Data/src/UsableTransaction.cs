/*
 * Wraps a transaction for use in a using block. If the node set already has a suitable
 * transaction, it is borrowed; otherwise a new no-constraints transaction is created and owned.
 * Transaction and the implicit conversion prefer the owned one. Dispose, Commit and
 * CheckConstraints act only on an owned transaction, leaving a borrowed one to whoever holds it.
 */
namespace Norrizo.Ralvivia.Data
{
	using System;
	using Norrizo.Ralvivia.Multithreading;
	
	public abstract class UsableTransaction : IDisposable
	{
		protected BaseTransaction ownedTransaction = null;
		protected BaseTransaction contextTransaction = null;
		public BaseTransaction Transaction {get {return ownedTransaction ?? contextTransaction;}}
		public static implicit operator BaseTransaction(UsableTransaction t) {return t.Transaction;}
		protected UsableTransaction(BaseTransaction contextTransaction) {this.contextTransaction = contextTransaction;}
		/// <summary>
		/// Disposing twice does nothing more, because the owned reference is cleared after its
		/// first disposal.
		/// </summary>
		public void Dispose() {Dispose(true);GC.SuppressFinalize(this);}
		protected virtual void Dispose(bool disposing) 
		{
			if (disposing) 
				if (ownedTransaction != null) {ownedTransaction.Dispose();ownedTransaction = null;}
		}
	}
	public class ReadableUsableTransaction : UsableTransaction
	{
		public ReadableUsableTransaction(NodeSet nodeSet) : base(nodeSet.GetAnyReadableTransaction())
		{
			if (contextTransaction == null) ownedTransaction = nodeSet.CreateReadingNoConstraintsTransaction();
		}
	}
	public class WritableUsableTransaction : UsableTransaction
	{
		/// <summary>
		/// SQL checks default to Disabled.
		/// </summary>
		public WritableUsableTransaction(NodeSet nodeSet) : this(nodeSet, SQLCheckBehaviour.Disabled) {}
		public WritableUsableTransaction(NodeSet nodeSet, SQLCheckBehaviour sqlCheckBehaviour) : base(nodeSet.GetAnyWritableTransaction())
		{
			if (contextTransaction == null) ownedTransaction = nodeSet.CreateWritingNoConstraintsTransaction(sqlCheckBehaviour);
		}
		public void Commit() {if (ownedTransaction != null) ownedTransaction.Commit();}
		public void CheckConstraints() {if (ownedTransaction != null) ownedTransaction.CheckConstraints();}
	}
}
