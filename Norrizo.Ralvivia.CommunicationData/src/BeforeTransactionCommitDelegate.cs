/*
 * Void handler signature that shares TransactionCommitEventArgs with
 * AfterTransactionCommitDelegate.
 */
namespace Norrizo.Ralvivia.CommunicationData
{
    public delegate void BeforeTransactionCommitDelegate(TransactionCommitEventArgs args);
}
