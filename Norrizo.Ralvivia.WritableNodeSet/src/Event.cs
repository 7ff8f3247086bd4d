/*
 * Declares the shared contracts of the writable node set's event and naming layer. These are an
 * enumeration of event kinds, a subscriber that acts on a node with event arguments and exposes a
 * key and a rank, and a namer that yields node labels and names inside a transaction. There are
 * also four per-kind state interfaces, each reporting its kind and a version string read through a
 * transaction, an expression evaluated untyped, and delegates for node-action and
 * transaction-lifecycle callbacks. Everything here is declaration only, so behaviour comes from
 * implementers.
 */
using System;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.WritableNodeSet
{
	public enum EventType
    {
        Insert,
        Update,
        Delete,
        Change,
        ItokChange
    }

    public interface INodeActionEventSubscriber
    {
        /// <summary>
        /// Receives the affected node together with the event arguments describing the action.
        /// </summary>
        void Perform(Node node, NodeSetEventArgs args);

        EventKey Key  { get; }

        int SubscriptionRank { get; }
    }

    public interface IWritableNodeBaptizer : Norrizo.Ralvivia.Data.IDataNodeBaptizer
    {

        /// <summary>
        /// Both label methods take the role node first; the second also takes a data-layer node to
        /// label from.
        /// </summary>
        String GetNodeLabelByRuleSet(HeapNode wRoleNode, Node wNode, Norrizo.Ralvivia.Multithreading.BaseTransaction transaction);
        String GetNodeLabel(HeapNode wRoleNode, Node wNode, Norrizo.Ralvivia.Data.Node fromNode, Norrizo.Ralvivia.Multithreading.BaseTransaction transaction);
        String GetNodeName(Node wNode, Norrizo.Ralvivia.Multithreading.BaseTransaction transaction);
    }
	public interface Heap____State
    {
        HeapKind HeapKind { get; }

        String Version(Norrizo.Ralvivia.Multithreading.BaseTransaction transaction);
    }

    public interface Tree____State
    {
        TreeKind TreeKind { get; }

        String Version(Norrizo.Ralvivia.Multithreading.BaseTransaction transaction);
    }

    public interface Only____State
    {
        OnlyKind OnlyKind { get; }

        String Version(Norrizo.Ralvivia.Multithreading.BaseTransaction transaction);
    }
    public interface Link____State
    {
        LinkKind LinkKind { get; }

        String Version(Norrizo.Ralvivia.Multithreading.BaseTransaction transaction);
    }

    public interface IStaticExpression
    {
        /// <summary>
        /// Returns object, so callers must cast the result to the expected type themselves.
        /// </summary>
        object UntypedEvaluate(Norrizo.Ralvivia.Multithreading.BaseTransaction readingTransaction);
    }

	/// <summary>
	/// The three node-action delegates share one signature, so one handler method fits any of them;
	/// the four transaction delegates differ only in their argument type.
	/// </summary>
	public delegate void BeforeNodeActionDelegate(Node node, NodeSetEventArgs args);
	public delegate void AfterNodeActionDelegate(Node node, NodeSetEventArgs args);
	public delegate void JustAfterNodeActionDelegate(Node node, NodeSetEventArgs args);
	public delegate void BeforeTransactionCommitDelegate(TransactionCommitEventArgs args);
	public delegate void AfterTransactionBeginDelegate(TransactionBeginEventArgs args);
	public delegate void AfterTransactionCommitDelegate(TransactionCommitEventArgs args);
	public delegate void AfterTransactionRollbackDelegate(TransactionRollbackEventArgs args);
}
