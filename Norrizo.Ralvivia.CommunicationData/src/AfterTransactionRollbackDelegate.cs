/*
 * Defines a void handler signature whose only input is TransactionRollbackEventArgs.
 */
namespace Norrizo.Ralvivia.CommunicationData
{
    public delegate void AfterTransactionRollbackDelegate(TransactionRollbackEventArgs args);
}
