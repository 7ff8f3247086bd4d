/*
 * Defines a void handler signature whose only input is TransactionBeginEventArgs.
 */
namespace Norrizo.Ralvivia.CommunicationData
{
    public delegate void AfterTransactionBeginDelegate(TransactionBeginEventArgs args);
}
