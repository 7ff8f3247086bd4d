namespace Norrizo.Ralvivia.Data {
	using Norrizo.Ralvivia.Multithreading;
	using Norrizo.Tools.Common;

	public class TransactionFactory : BaseTransactionFactory {
		private readonly NodeSet nodeSet;

		public TransactionFactory(NodeSet nodeSet) : base(nodeSet.LockManager) {
			this.nodeSet = nodeSet;
		}

		public Transaction CreateTransaction(HeapNode role) {
			// The limit is exclusive by one: with a maximum of 100, a new transaction is still
			// allowed while 100 are alive and refused once 101 are.
			if (this.aliveTransactions.Count > ServerBusyException.MaximumConcurrentTransactionsCount) {
				throw new ServerBusyException();
			}
			authorizationForNewDataTransaction();

			// début de la transaction, demande d'un token
			getToken();

			Transaction transaction = new Transaction(nodeSet, this, role, lockManager);

			// ajoute la nouvelle transaction à la liste des transactions en cours
			initDataTransaction(transaction);
			// If event registration fails, the transaction is rolled back so it does not stay
			// registered as alive, and the exception is thrown again.
			try {
				registerTransactionEvents(transaction);
			} catch {
				transaction.Rollback();
				throw ;
			}

			return transaction;
		}
	}
}
