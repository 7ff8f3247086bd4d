using System;
using System.Collections.Generic;
using System.Threading;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Communication;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.NodeSetWriter;
using Norrizo.Ralvivia.Expression;
using Action = Norrizo.Ralvivia.CommunicationData.Action;
using BroadcastWayExplorer = Norrizo.Ralvivia.RuleSetProcessor.BroadcastWayExplorer.BroadcastWayExplorer;

namespace Norrizo.Ralvivia.Server
{
	/// <summary>
	/// Server start: serves a node set file to the clients over Remoting on the port of the
	/// settings, applies the actions they send and broadcasts the result to the roles seeing it.
	/// </summary>
	public class RalviviaServer
	{
		private readonly NodeSet nodeSet;
		private readonly TypedRuleSet.TypedRuleSet ruleSet;
		private readonly RuleSetListeners ruleSetListeners;
		private readonly CommunicationServer communicationServer;
		private volatile bool running = true;
		// The transaction of the client actions being applied; the server's own writes (sessions,
		// logged flags) are not broadcast.
		private Transaction broadcastTransaction;
		// The actions of that transaction with their event actions, in the order the server ran them.
		private List<Action> broadcastSequence;

		public RalviviaServer(string nodeSetFile, int port, string remoteObjectName)
		{
			nodeSet = ComNodeSet.Load(nodeSetFile, ConstraintsMode.Full);
			WritableNodeSet.WritableNodeSet writableNodeSet = new WritableNodeSet.WritableNodeSet(new LocalWriter(nodeSet));
			writableNodeSet.ExpressionParser = new ExpressionParser(writableNodeSet);
			ruleSet = new TypedRuleSet.TypedRuleSet(writableNodeSet, null);
			ruleSetListeners = RuleSetListeners.PlugServerModifier(ruleSet, ApplicationType.Server, ServerMode.Regular, true);

			// Visibility before and after each applied action gives the roles each action reaches.
			writableNodeSet.Writer.NodeChangeEvents.BeforeNodeAction += delegate(Node node, NodeSetEventArgs args)
			{
				if (args.Transaction == broadcastTransaction)
				{
					broadcast.ComputeRolesSeeingRelatedNodesBeforeApply(args.Action, args.Transaction);
					broadcastSequence.Add(new BeforeEventInvokeAction(args.NodeAction, false, false));
					broadcastSequence.Add(args.NodeAction);
				}
			};
			writableNodeSet.Writer.NodeChangeEvents.JustAfterNodeAction += delegate(Node node, NodeSetEventArgs args)
			{
				if (args.Transaction == broadcastTransaction)
					broadcastSequence.Add(new JustAfterEventInvokeAction(args.NodeAction, false, false));
			};
			writableNodeSet.Writer.NodeChangeEvents.AfterNodeAction += delegate(Node node, NodeSetEventArgs args)
			{
				if (args.Transaction == broadcastTransaction)
				{
					broadcast.InflateAndAddToActionListByRole(args.NodeAction, args.Transaction);
					broadcastSequence.Add(new AfterEventInvokeAction(args.NodeAction, false, false));
				}
			};

			communicationServer = new CommunicationServer(ruleSet, port, remoteObjectName);
			communicationServer.Start(new UserManager(ruleSet, ruleSetListeners.RootInitializer.IconProcessor, ruleSetListeners.RootInitializer.NodeLabelBaptizer), retrieveNodeSet, getLazyNodes, LazyLoadingMode.Off);
			ruleSetListeners.RootInitializer.BusinessLogicProcessor.SendSystemIncomingEvent(ruleSet.Global.SystemIncomingEvent.SystemStart, ruleSetListeners.ServerAddons, null);
			Log.AdminInfo("[Server] Listening on port " + port + " (" + remoteObjectName + ")");
		}

		private BroadcastWayExplorer broadcast
		{
			get { return ruleSetListeners.RootInitializer.BroadcastWayExplorer; }
		}

		/// <summary>
		/// Receives the clients' actions one list at a time until Stop.
		/// </summary>
		public void Run()
		{
			while (running)
			{
				ActionsList actions = communicationServer.Receive(nodeSet);
				if (actions == null)
				{
					Thread.Sleep(50);
					continue;
				}
				apply(actions);
			}
		}

		/// <summary>
		/// Checks the sender may do the actions, applies them in one transaction, acknowledges them
		/// to the sender and sends them to every connected role that sees them.
		/// </summary>
		private void apply(ActionsList actions)
		{
			Dictionary<HeapNode, IndexedCollection<RoleSession>> roleSessions = communicationServer.GetConnectedAndConnectingRoleSessions();
			OrderedDictionary<Action, IndexedCollection<HeapNode>> impactedRoles;
			using (Transaction transaction = nodeSet.CreateTransaction(actions.Role))
			{
				try
				{
					broadcast.InitBroadcast(new IndexedCollection<HeapNode>(roleSessions.Keys), transaction);
					broadcastTransaction = transaction;
					broadcastSequence = new List<Action>();
					broadcast.CheckAuthorization(actions, transaction);
					ruleSet.WritableNodeSet.Writer.Execute(actions, transaction);
					transaction.CheckConstraints();
					transaction.Commit();
					impactedRoles = new OrderedDictionary<Action, IndexedCollection<HeapNode>>();
					OrderedDictionary<Action, IndexedCollection<HeapNode>> impactedRolesByNodeAction = broadcast.ImpactedRolesByNodeAction(transaction);
					// The actions derived for the roles whose view changed, with their event actions, come
					// first; then the actions and event actions as the server ran them, so that the clients'
					// listeners run as the server's did. An event action goes to the roles of its node action.
					List<Action> sent = new List<Action>();
					foreach (Action action in impactedRolesByNodeAction.Keys)
						if (!broadcastSequence.Contains(action))
							sent.Add(action);
					sent.AddRange(broadcastSequence);
					foreach (Action action in sent)
					{
						Action nodeAction = action is EventInvokeAction ? action.ReferencedAction : action;
						if (impactedRolesByNodeAction.ContainsKey(nodeAction))
							impactedRoles.Add(action, impactedRolesByNodeAction[nodeAction]);
					}
				}
				catch (Exception ex)
				{
					Log.DsetaError("[Server] Actions refused", ex);
					communicationServer.SendAckNodeAction(actions, ex);
					return;
				}
				finally
				{
					broadcastTransaction = null;
					broadcast.EndBroadcast(transaction);
				}
			}

			foreach (KeyValuePair<HeapNode, IndexedCollection<RoleSession>> pair in roleSessions)
			{
				foreach (RoleSession roleSession in pair.Value)
				{
					ActionsList roleActions = new ActionsList(pair.Key);
					using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(nodeSet))
					{
						foreach (KeyValuePair<Action, IndexedCollection<HeapNode>> impacted in impactedRoles)
						{
							if (impacted.Value.Contains(pair.Key))
							{
								roleActions.Add(impacted.Key, transaction);
							}
						}
					}
					bool sender = roleSession.SessionID == actions.SessionID;
					if (sender || roleActions.Count > 0)
					{
						communicationServer.Send(roleActions, roleSession, new List<object>(), sender ? new AckAction(actions.CommandID) : null);
					}
				}
			}
		}

		/// <summary>
		/// The whole part of the node set the role sees, sent in chunks.
		/// </summary>
		private LoginResponseChunk retrieveNodeSet(LoginRequest loginRequest, TypedRuleSet.Role rsRole)
		{
			RoleSession roleSession = communicationServer.GetRoleSession(loginRequest.RoleConn.SessionID);
			if (roleSession.LoginResponseAction == null)
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(nodeSet))
				{
					IndexedCollection<Node> nodes = broadcast.GetReachableNodesOfRole(nodeSet, (HeapNode)rsRole.Node.Node_, LazyLoadingMode.Off, transaction);
					ComNodeSet comNodeSet = ComNodeSet.FromNodes(nodeSet, nodes, true, LazyLoadingMode.Off, transaction);
					roleSession.LoginResponseAction = new LoginZeroResponse(comNodeSet, nodeSet.LazyLoadingParams, null, LoginResponseDetails.LoginZeroOnRequest);
				}
			}
			return roleSession.LoginResponseAction.GetNextChunk(nodeSet);
		}

		/// <summary>
		/// The client holds the whole node set it sees, so only nodes already serialized for the
		/// session are returned.
		/// </summary>
		private SerializableReturnedLazyLoadingArgs getLazyNodes(SerializableLazyLoadingArgs serializedArgs, Dictionary<Guid, FullComNode> preloadedSerializedNodes, UsableTransaction transaction)
		{
			SerializableReturnedLazyLoadingArgs result = new SerializableReturnedLazyLoadingArgs();
			result.AddFullComNodesFromQueue(new List<FullComNode>(preloadedSerializedNodes.Values));
			return result;
		}

		public void Stop()
		{
			running = false;
			ruleSetListeners.RootInitializer.BusinessLogicProcessor.SendSystemIncomingEvent(ruleSet.Global.SystemIncomingEvent.SystemShutdown, ruleSetListeners.ServerAddons, null);
			communicationServer.Stop();
		}

		public static void Main(string[] args)
		{
			Log.PlugFileLogger();
			Log.Begin("Ralvivia Server");
			RalviviaServer server = new RalviviaServer(args.Length > 0 ? args[0] : Properties.Settings.Default.NodeSetFile, args.Length > 1 ? int.Parse(args[1]) : Properties.Settings.Default.Port, Properties.Settings.Default.RemoteObjectName);
			Console.CancelKeyPress += delegate(object sender, ConsoleCancelEventArgs e) { e.Cancel = true; server.Stop(); };
			server.Run();
		}
	}
}
