/*
 * Re-raises the node-change and transaction events of one WritableNodeSet's writer in this layer's
 * own types. The constructor hooks seven handlers on WritableNodeSet.Writer.NodeChangeEvents, and
 * Dispose unhooks the same seven. For a node action, a handler wraps the node and arguments,
 * getKeys turns the action into EventKeys, and callSubscribers runs the matching subscribers from
 * the before, just-after or after dictionary in SubscriptionRank order. Transaction events are
 * only wrapped and raised through the four public events.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet
{
	public sealed class NodeChangeEvents : IDisposable
	{
		public readonly WritableNodeSet WritableNodeSet;

		/// <summary>
		/// Subscribers for the after-node-action phase, grouped by key. Each key holds a list, so
		/// several subscribers can share a key and the same subscriber can appear twice.
		/// </summary>
		Dictionary<EventKey, List<INodeActionEventSubscriber>> afterEvents = new Dictionary<EventKey, List<INodeActionEventSubscriber>>();
		Dictionary<EventKey, List<INodeActionEventSubscriber>> justAfterEvents = new Dictionary<EventKey, List<INodeActionEventSubscriber>>();
		Dictionary<EventKey, List<INodeActionEventSubscriber>> beforeEvents = new Dictionary<EventKey, List<INodeActionEventSubscriber>>();

		/// <summary>
		/// Shared by every instance because it is static, so ranks keep increasing across all node
		/// sets.
		/// </summary>
		private static int lastSubscriptionRank = 1;

		/// <summary>
		/// Reading this property changes state: it returns the current value and then increments
		/// it. The first read gives 1 and the second gives 2, so each read hands out a new, higher
		/// rank.
		/// </summary>
		public static int LastSubscriptionRank { get { return lastSubscriptionRank++; } }

		#region Transaction Events

		/// <summary>
		/// Raised from the matching writer handler below with wrapped arguments. The handler checks
		/// for null, so raising with no listeners does nothing.
		/// </summary>
		public event AfterTransactionBeginDelegate AfterTransactionBegin;
		public event BeforeTransactionCommitDelegate BeforeTransactionCommit;
		public event AfterTransactionCommitDelegate AfterTransactionCommit;
		public event AfterTransactionRollbackDelegate AfterTransactionRollback;

		#endregion

		/// <summary>
		/// Hooks all seven writer events at once. Until Dispose runs, the writer's events hold
		/// references to these handlers and keep routing to this instance.
		/// </summary>
		public NodeChangeEvents(WritableNodeSet writableNodeSet)
		{
			this.WritableNodeSet = writableNodeSet;
			WritableNodeSet.Writer.NodeChangeEvents.BeforeNodeAction += nodeChangeEvents_BeforeNodeAction;
			WritableNodeSet.Writer.NodeChangeEvents.AfterNodeAction += nodeChangeEvents_AfterNodeAction;
			WritableNodeSet.Writer.NodeChangeEvents.JustAfterNodeAction += nodeChangeEvents_JustAfterNodeAction;
			WritableNodeSet.Writer.NodeChangeEvents.AfterTransactionBegin += nodeChangeEvents_AfterTransactionBegin;
			WritableNodeSet.Writer.NodeChangeEvents.BeforeTransactionCommit += nodeChangeEvents_BeforeTransactionCommit;
			WritableNodeSet.Writer.NodeChangeEvents.AfterTransactionCommit += nodeChangeEvents_AfterTransactionCommit;
			WritableNodeSet.Writer.NodeChangeEvents.AfterTransactionRollback += nodeChangeEvents_AfterTransactionRollback;
		}

		/// <summary>
		/// Rejects null. The list for a key is created the first time that key is seen, so adding
		/// never fails on a new key.
		/// </summary>
		public void AddAfterEvent(INodeActionEventSubscriber afterEvent)
		{
			if (afterEvent == null) throw new ArgumentNullException();

			if (!afterEvents.ContainsKey(afterEvent.Key)) afterEvents[afterEvent.Key] = new List<INodeActionEventSubscriber>();
			afterEvents[afterEvent.Key].Add(afterEvent);
		}

		/// <summary>
		/// Unlike the Add methods, this does not check for null. It throws KeyNotFoundException if
		/// nothing was ever added under the key. List.Remove drops only the first matching entry,
		/// does nothing if the subscriber is absent, and leaves an emptied list in the dictionary.
		/// </summary>
		public void RemoveAfterEvent(INodeActionEventSubscriber afterEvent)
		{
			afterEvents[afterEvent.Key].Remove(afterEvent);
		}

		public void AddJustAfterEvent(INodeActionEventSubscriber justAfterEvent)
		{
			if (justAfterEvent == null) throw new ArgumentNullException();

			if (!justAfterEvents.ContainsKey(justAfterEvent.Key)) justAfterEvents[justAfterEvent.Key] = new List<INodeActionEventSubscriber>();
			justAfterEvents[justAfterEvent.Key].Add(justAfterEvent);
		}

		public void RemoveJustAfterEvent(INodeActionEventSubscriber justAfterEvent)
		{
			justAfterEvents[justAfterEvent.Key].Remove(justAfterEvent);
		}

		public void AddBeforeEvent(INodeActionEventSubscriber beforeEvent)
		{
			if (beforeEvent == null) throw new ArgumentNullException();

			if (!beforeEvents.ContainsKey(beforeEvent.Key)) beforeEvents[beforeEvent.Key] = new List<INodeActionEventSubscriber>();
			beforeEvents[beforeEvent.Key].Add(beforeEvent);
		}

		public void RemoveBeforeEvent(INodeActionEventSubscriber beforeEvent)
		{
			beforeEvents[beforeEvent.Key].Remove(beforeEvent);
		}

		/// <summary>
		/// The same three steps are used by the after and just-after handlers below. They wrap the
		/// raw node with this node set and the action's transaction, wrap the args, and dispatch
		/// against the phase's own dictionary.
		/// </summary>
		void nodeChangeEvents_BeforeNodeAction(Data.Node impactedNode, Norrizo.Ralvivia.CommunicationData.NodeSetEventArgs args)
		{
			Node impactedNode_ = Node.NewNode(impactedNode, WritableNodeSet, null, args.Transaction);
			NodeSetEventArgs wArgs = new NodeSetEventArgs(args, WritableNodeSet);
			callSubscribers(impactedNode_, beforeEvents, wArgs);
		}

		void nodeChangeEvents_AfterNodeAction(Data.Node impactedNode, Norrizo.Ralvivia.CommunicationData.NodeSetEventArgs args)
		{
			Node impactedNode_ = Node.NewNode(impactedNode, WritableNodeSet, null, args.Transaction);
			NodeSetEventArgs wArgs = new NodeSetEventArgs(args, WritableNodeSet);
			callSubscribers(impactedNode_, afterEvents, wArgs);
		}

		void nodeChangeEvents_JustAfterNodeAction(Data.Node impactedNode, Norrizo.Ralvivia.CommunicationData.NodeSetEventArgs args)
		{
			Node impactedNode_ = Node.NewNode(impactedNode, WritableNodeSet, null, args.Transaction);
			NodeSetEventArgs wArgs = new NodeSetEventArgs(args, WritableNodeSet);
			callSubscribers(impactedNode_, justAfterEvents, wArgs);
		}

		/// <summary>
		/// The transaction handlers do not look up keys or subscribers; they only wrap and forward.
		/// </summary>
		void nodeChangeEvents_AfterTransactionBegin(Norrizo.Ralvivia.CommunicationData.TransactionBeginEventArgs args)
		{
			TransactionBeginEventArgs tArgs = new TransactionBeginEventArgs(args, WritableNodeSet);
			if (AfterTransactionBegin != null) AfterTransactionBegin(tArgs);
		}

		void nodeChangeEvents_BeforeTransactionCommit(Norrizo.Ralvivia.CommunicationData.TransactionCommitEventArgs args)
		{
			TransactionCommitEventArgs tArgs = new TransactionCommitEventArgs(args, WritableNodeSet);
			if (BeforeTransactionCommit != null) BeforeTransactionCommit(tArgs);
		}

		void nodeChangeEvents_AfterTransactionCommit(Norrizo.Ralvivia.CommunicationData.TransactionCommitEventArgs args)
		{
			TransactionCommitEventArgs tArgs = new TransactionCommitEventArgs(args, WritableNodeSet);
			if (AfterTransactionCommit != null) AfterTransactionCommit(tArgs);
		}

		void nodeChangeEvents_AfterTransactionRollback(Norrizo.Ralvivia.CommunicationData.TransactionRollbackEventArgs args)
		{
			TransactionRollbackEventArgs tArgs = new TransactionRollbackEventArgs(args, WritableNodeSet);
			if (AfterTransactionRollback != null) AfterTransactionRollback(tArgs);
		}

		/// <summary>
		/// Builds every key an action can match; each type test is independent and adds its keys in
		/// turn. An UpdateFieldNodeAction gives (field, Update) and (base kind, Change). An insert
		/// gives (base kind, Insert), (base kind, Change) and one (attribute, Update) per attribute
		/// of the kind, so a kind with 3 attributes yields 5 keys.
		/// </summary>
		List<EventKey> getKeys(NodeSetEventArgs wArgs)
		{
			List<EventKey> keys = new List<EventKey>();
			BaseTransaction transaction = wArgs.NodeSetEventArgs_.Transaction;

			if (wArgs.ProcessingAction.Action is UpdateFieldNodeAction)
			{
				keys.Add(new EventKey(((UpdateFieldNodeAction)wArgs.ProcessingAction.Action).FieldValue.Field, EventType.Update));
				keys.Add(new EventKey(((NodeAction)(UpdateFieldNodeAction)wArgs.ProcessingAction.Action).ImpactedKind.GetBaseKind(transaction), EventType.Change));
			}
			if (wArgs.ProcessingAction.Action is UpdateStateNodeAction)
			{
				keys.Add(new EventKey(((UpdateStateNodeAction)wArgs.ProcessingAction.Action).StateNodeGuid.State, EventType.Update));
				keys.Add(new EventKey(((NodeAction)(UpdateStateNodeAction)wArgs.ProcessingAction.Action).ImpactedKind.GetBaseKind(transaction), EventType.Change));
			}
			if (wArgs.ProcessingAction.Action is UpdateTriggerNodeAction)
			{
				keys.Add(new EventKey(((UpdateTriggerNodeAction)wArgs.ProcessingAction.Action).Trigger, EventType.Update));
			}
			if (wArgs.ProcessingAction.Action is UpdateTreeKeyNodeAction)
			{
				keys.Add(new EventKey(((UpdateTreeKeyNodeAction)wArgs.ProcessingAction.Action).GetKey(transaction), EventType.Update));
				// The root-level ItokChange key is added only when the node is not being inserted
				// in this step.
				if (!wArgs.IsInserted) keys.Add(new EventKey(WritableNodeSet.Root, EventType.ItokChange));
			}
			if (wArgs.ProcessingAction.Action is InsertNodeAction)
			{
				keys.Add(new EventKey(((NodeAction)(InsertNodeAction)wArgs.ProcessingAction.Action).ImpactedKind.GetBaseKind(transaction), EventType.Insert));
				keys.Add(new EventKey(((NodeAction)(InsertNodeAction)wArgs.ProcessingAction.Action).ImpactedKind.GetBaseKind(transaction), EventType.Change));
				foreach (Data.Attribute impactedAttribute in ((NodeAction)(InsertNodeAction)wArgs.ProcessingAction.Action).ImpactedKind.GetAttributes(transaction))
					keys.Add(new EventKey(impactedAttribute, EventType.Update));
			}
			if (wArgs.ProcessingAction.Action is DeleteNodeAction)
			{
				keys.Add(new EventKey(((NodeAction)(DeleteNodeAction)wArgs.ProcessingAction.Action).ImpactedKind.GetBaseKind(transaction), EventType.Delete));
				keys.Add(new EventKey(((NodeAction)(DeleteNodeAction)wArgs.ProcessingAction.Action).ImpactedKind.GetBaseKind(transaction), EventType.Change));
			}
			return keys;
		}

		/// <summary>
		/// Gathers all subscribers for every key before calling any of them, so registrations
		/// changed inside Perform take effect on the next dispatch. A subscriber stored under two
		/// keys that both match is called twice. Keys with no entry are skipped rather than
		/// throwing.
		/// </summary>
		void callSubscribers(Node impactedNode, Dictionary<EventKey, List<INodeActionEventSubscriber>> subscribersDictionary, NodeSetEventArgs wArgs)
		{
			List<INodeActionEventSubscriber> subscribers = new List<INodeActionEventSubscriber>();

			foreach (EventKey key in getKeys(wArgs))
			{
				if (subscribersDictionary.ContainsKey(key))
				{
					foreach (INodeActionEventSubscriber subscriber in subscribersDictionary[key].ToArray())
						subscribers.Add(subscriber);
				}
			}

			Comparison<INodeActionEventSubscriber> comparison = new Comparison<INodeActionEventSubscriber>(compareINodeActionEventSubscribers);
			// List.Sort is not stable, so subscribers with equal ranks run in no guaranteed order.
			subscribers.Sort(comparison);

			foreach (INodeActionEventSubscriber subscriber in subscribers)
			{
				// Exceptions from Perform are not caught, so one failure stops the remaining
				// subscribers and reaches the writer's event.
				subscriber.Perform(impactedNode, wArgs);
			}
		}

		private int compareINodeActionEventSubscribers(INodeActionEventSubscriber subscriber1, INodeActionEventSubscriber subscriber2)
		{
			// A negative result puts subscriber1 first. For ranks 3 and 7 the result is -4, so
			// rank 3 runs before rank 7, meaning earlier subscriptions run first.
			return subscriber1.SubscriptionRank - subscriber2.SubscriptionRank;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only detaches from the writer when called with true, the path Dispose uses. Registered
		/// subscribers and public event listeners are left as they are.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (disposing)
			{
				WritableNodeSet.Writer.NodeChangeEvents.BeforeNodeAction -= nodeChangeEvents_BeforeNodeAction;
				WritableNodeSet.Writer.NodeChangeEvents.AfterNodeAction -= nodeChangeEvents_AfterNodeAction;
				WritableNodeSet.Writer.NodeChangeEvents.JustAfterNodeAction -= nodeChangeEvents_JustAfterNodeAction;
				WritableNodeSet.Writer.NodeChangeEvents.AfterTransactionBegin -= nodeChangeEvents_AfterTransactionBegin;
				WritableNodeSet.Writer.NodeChangeEvents.BeforeTransactionCommit -= nodeChangeEvents_BeforeTransactionCommit;
				WritableNodeSet.Writer.NodeChangeEvents.AfterTransactionCommit -= nodeChangeEvents_AfterTransactionCommit;
				WritableNodeSet.Writer.NodeChangeEvents.AfterTransactionRollback -= nodeChangeEvents_AfterTransactionRollback;
			}
		}
	}
}
