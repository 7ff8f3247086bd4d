/*
 * Defines a void handler signature whose only input is TransactionCommitEventArgs.
 */
namespace Norrizo.Ralvivia.CommunicationData
{
    public delegate void AfterTransactionCommitDelegate(TransactionCommitEventArgs args);
}
