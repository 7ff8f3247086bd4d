/*
 * Client side of one role session with the server. The constructor logs in through the channel,
 * either in full or as a delta merged into reference data saved on disk. It then builds the node
 * set, the writable node set and the rule set, and saves fresh reference data on a background
 * thread. StartReceiveLoop must run before SendToServer, because sending is refused unless the
 * session is Connected. The receive thread polls the channel, drops duplicate messages, and
 * applies server actions and acknowledgements in node set transactions. RoleSessionState drives
 * both the loop and the send checks, and Dispose ends the loop and releases the session and its
 * data.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.IO;
using System.Runtime.CompilerServices;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Internationalization.Properties;
using Action = Norrizo.Ralvivia.CommunicationData.Action;
using Attribute = Norrizo.Ralvivia.Data.Attribute;
using LogTools = Norrizo.Tools.Common.LogTools;
using Kind = Norrizo.Ralvivia.Data.Kind;
using TreeKind = Norrizo.Ralvivia.Data.TreeKind;
using Node = Norrizo.Ralvivia.Data.Node;
using AfterTransactionRollbackDelegate = Norrizo.Ralvivia.CommunicationData.AfterTransactionRollbackDelegate;
using TransactionRollbackEventArgs = Norrizo.Ralvivia.CommunicationData.TransactionRollbackEventArgs;

namespace Norrizo.Ralvivia.Communication
{
	/// <summary>
	/// Proxy for one role of a parent access proxy. It owns the role's writer, data and rule set,
	/// and serves lazy node loading by calling the server.
	/// </summary>
	[CLSCompliant(false)]
	public class RoleProxy : ILazyNodeSetSource, IDisposable
	{

		//
		// Types
		//

		public delegate void RoleConnectionClosedDelegate(RoleProxy sourceRoleProxy, ProxyException exception);
		/// <summary>
		/// Carries the AckAction built from an acknowledgement message. The event is raised for
		/// both failed and successful commands.
		/// </summary>
		public delegate void RoleConnectionExecutionAcknowledgedDelegate(RoleProxy sourceRoleProxy, AckAction ackAction);



		//
		// Properties
		//

		private static TimeSpan receiveInterval = Properties.Settings.Default.ClientReceiveLoopPeriodNormalMode;
		/// <summary>
		/// Read once from settings and shared by all instances. When no message arrived, the loop
		/// sleeps for this period in StandBy and for receiveInterval in Connected.
		/// </summary>
		private static TimeSpan receiveStandByInterval = Properties.Settings.Default.ClientReceiveLoopPeriodStandByMode;

		/// <summary>
		/// Incremented only after a send returns without a server exception, and decremented after
		/// each acknowledgement is handled.
		/// </summary>
		private int notAcknowledgedCommandsCount = 0;
		/// <summary>
		/// Sending threads and the receive thread both update the counter, so every change to it
		/// takes this lock.
		/// </summary>
		private object notAcknowledgedCommandsCountLock = new object();
		/// <summary>
		/// Taken both around each Receive call and around each session state assignment, so the
		/// state cannot change while a receive is in progress.
		/// </summary>
		private object roleSessionLock = new object();

		/// <summary>
		/// Each read increments lastSentCommandId and returns the new value, so reading it twice
		/// uses up two ids; for example, 4 becomes 5, then 6.
		/// </summary>
		internal int nextSendCommandId
		{
			get
			{
				// processAckMessage compares every acknowledgement against lastSentCommandId, so
				// only the most recently issued id can be acknowledged without error.
				lastSentCommandId++;
				return lastSentCommandId;
			}
		}

		/// <summary>
		/// Used as the prefix of every log line. It reads parentAccessProxy and roleConnection, so
		/// it works only once the constructor has set both.
		/// </summary>
		private string shortName
		{
			// Produces text of the form RoleProxy(login/role).
			get { return "RoleProxy(" + parentAccessProxy.AccessLogin + "/" + RoleName + ")"; }
		}



		//
		// Events
		//

		public event RoleProxy.RoleConnectionClosedDelegate ConnectionClosed;
		/// <summary>
		/// Raised on the receive thread, so handlers run off the caller's thread.
		/// </summary>
		public event RoleProxy.RoleConnectionExecutionAcknowledgedDelegate ExecutionAcknowledged;
		/// <summary>
		/// This event is raised when the connection state is changed
		/// </summary>
		public event EventHandler SessionStateChanged;



		//
		//	Properties
		//

		public IDsetaChannel DsetaChannel
		{
			// All network calls of this class go through the parent's channel.
			get { return parentAccessProxy.DsetaChannel; }
		}

		public ProxyWriter Writer
		{
			get { return proxyWriter; }
		}
		public ServerDescription ServerDescription
		{
			get { return serverDescription; }
		}
		public WritableNodeSet.WritableNodeSet WritableNodeSet
		{
			get { return writableNodeSet; }
		}
		public TypedRuleSet.TypedRuleSet RuleSet
		{
			get { return ruleSet; }
		}
		public AccessProxy ParentAccessProxy
		{
			get { return parentAccessProxy; }
		}
		public string RoleName
		{
			// The name also identifies the receive thread, which SendToServer checks.
			get { return roleConnection.RoleName; }
		}
		public RoleSessionState RoleSessionState
		{
			get
			{
				// The read takes no lock; only writes are serialized.
				return roleConnection.RoleSessionState;
			}
			set
			{
				// Only the assignment is locked. The event below is raised outside the lock, on
				// whichever thread changed the state, including the receive thread.
				lock (roleSessionLock)
				{
					roleConnection.RoleSessionState = value;
				}

				// Raised on every assignment, even when the new value equals the old one.
				if (SessionStateChanged != null)
				{
					SessionStateChanged(this, new EventArgs());
				}
			}
		}
		/// <summary>
		/// Holds the constructor argument. It stays false even when a failed delta login falls back
		/// to a full login.
		/// </summary>
		public bool ForceLoginZero
		{
			get { return forceLoginZero; }
		}


		/// <summary>
		/// Time in milliseconds to wait for processing monitoring request if nodes are being modified in another thread
		/// Value can be from -1 (infinite time) to Int32.Max
		/// </summary>
		public int WaitForExecutionInProgress
		{
			// Pass-through to the writer, which owns the wait value.
			get { return proxyWriter.WaitForExecutionInProgress; }
			set { proxyWriter.WaitForExecutionInProgress = value; }
		}



		//
		// Member variables
		//

		private EventsManager eventsManager;
		/// <summary>
		/// Created first in the constructor, because loadNodeSet stores the received node set into
		/// it.
		/// </summary>
		private ProxyWriter proxyWriter;
		/// <summary>
		/// Holds the role name, guid, session state and lazy loading mode, and is passed to every
		/// channel call.
		/// </summary>
		private RoleConnection roleConnection;

		private AccessProxy parentAccessProxy;
        /// <summary>
        /// Write access to data
        /// </summary>
		private WritableNodeSet.WritableNodeSet writableNodeSet;
        /// <summary>
        /// Behaviour of role
        /// </summary>
		private TypedRuleSet.TypedRuleSet ruleSet;
		/// <summary>
		/// node corresponding to role
		/// </summary>
		private WritableNodeSet.HeapNode role;
		/// <summary>
		/// Informations specific to the role
		/// </summary>
		private RoleInfo roleInfo;

		private bool forceLoginZero;
		/// <summary>
		/// Filled by loadReferenceData on a background thread from a locally saved file, then
		/// merged with the server's delta.
		/// </summary>
		private NodeSet referenceDataNodeSet;
		/// <summary>
		/// Started by getLocalReferenceData only when a local file is found, and joined in
		/// loadNodeSet before the delta is applied.
		/// </summary>
		private Thread referenceDataNodeSetLoadingThread;
		/// <summary>
		/// Set by the loading thread instead of throwing, and checked after Join.
		/// </summary>
		private Exception referenceDataNodeSetLoadingError;

		private ServerDescription serverDescription;

		private Thread receiveThread;
		/// <summary>
		/// Both filled and drained on the receive thread, by receiveMessage and receiveLoop.
		/// </summary>
		private Queue<ServerMessage> receivedMessages;
		int lastSentCommandId = 0;
		/// <summary>
		/// Highest message id accepted so far, used to skip messages delivered twice.
		/// </summary>
		int lastReceivedMessageId = 0;
		/// <summary>
		/// Id of the last message processed, sent back with each Receive call.
		/// </summary>
		int lastHandledMessageId = 0;



		//
		// Constructors
		//

		public RoleProxy(
			AccessProxy accessProxy,
			RoleConnection roleConnection,
			RoleInfo roleInfo,
			SecureReporter secureReporter,
			ServerDescription serverDescription,
			bool forceLoginZero)
		{
			// Order matters here: the writer must exist before loadNodeSet, and the node set must
			// be loaded before the writable and typed layers are built on it.
			parentAccessProxy = accessProxy;
			proxyWriter = new ProxyWriter(this);
			this.roleConnection = roleConnection;
			this.roleInfo = roleInfo;
			receivedMessages = new Queue<ServerMessage>();
			this.serverDescription = serverDescription;
			referenceDataNodeSet = null;
			referenceDataNodeSetLoadingThread = null;
			referenceDataNodeSetLoadingError = null;
			this.forceLoginZero = forceLoginZero;
			try
			{
				// First attempt, a delta login when a local reference file exists and
				// forceLoginZero is false.
				loadNodeSet(forceLoginZero, secureReporter);
			}
			catch (ClientLoginDeltaException exception)
			{
				// A ClientLoginDeltaException means the local reference data could not be loaded.
				// The role connection has not been dropped, so the login is retried right away.
				Log.Warning(
					Resources.ClientLoginDeltaErrorTitle,
					string.Format(Resources.ClientLoginDeltaErrorMessage, exception.InnerException));

				// Retry forced to a full login, which ignores any local file.
				loadNodeSet(true, secureReporter);
			}

            secureReporter.ReportInfo(new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.SubTask, string.Format(Resources.ConnectingBuildingWritableData, "5/7")));
            // The writable layer wraps the writer, and therefore the node set that loadNodeSet
            // just installed.
            writableNodeSet = new WritableNodeSet.WritableNodeSet(proxyWriter);
            secureReporter.ReportInfo(new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.SubTask, string.Format(Resources.ConnectingBuildingExpressionParser, "6/7")));
			writableNodeSet.ExpressionParser = new ExpressionParser(writableNodeSet);
			// Finds the node that stands for this role in the writable data. The typed rule set is
			// built from it.
			role = RuleSetTools.GetWRole(this.roleInfo, writableNodeSet);
            secureReporter.ReportInfo(new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.SubTask, string.Format(Resources.ConnectingBuildingTypedData, "7/7")));
			ruleSet = new TypedRuleSet.TypedRuleSet(writableNodeSet, role);

			eventsManager = new EventsManager();
			// Subscribes to rollback notifications of the writer's node events; the handler only
			// logs.
			eventsManager.Register(
				proxyWriter.NodeChangeEvents,
				"AfterTransactionRollback",
				new AfterTransactionRollbackDelegate(NodeChangeEvents_AfterTransactionRollback));



		}

		/// <summary>
		/// Logs in and installs the resulting node set into the writer. A full login builds a new
		/// node set from the response. A delta login merges the response into the reference data
		/// loaded from disk. Either way, the result is then saved locally on a background thread.
		/// </summary>
		private void loadNodeSet(bool forceLoginZero, SecureReporter secureReporter)
		{
			// Overwritten by the first chunk's details, which tell whether the server answered
			// with a delta or a full node set.
			bool isLoginZero = true;
			try
			{
				PerfWatcher performance = new PerfWatcher();

				string referenceDataId = null;
				LoginResponse loginResponse = null;
				// -1 is sent when no local rule set version could be read.
				long ruleSetVersion = -1;
				if (forceLoginZero == false)
				{

					// May start the background load of a local reference file and set
					// referenceDataId to its name.
					getLocalReferenceData(ref referenceDataId, ref ruleSetVersion);

				}

				// A null referenceDataId makes the request a full login; otherwise the server is
				// asked for a delta against that id.
				string resHeader = referenceDataId == null ? Resources.ConnectingRequestingLoginZero : Resources.ConnectingRequestingLoginDelta;
				Log.AdminInfo(string.Format(resHeader, shortName));
				secureReporter.ReportInfo(new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.SubTask, string.Format(resHeader, "2/7")));
				Log.CodeDebug("[Communication][" + shortName + "] RoleProxy.loadNodeSet().RetrieveNodeSet(" + (referenceDataId == null ? "LoginZero" : "LoginDelta") + ")");
				LoginRequest loginRequest = new LoginRequest(roleConnection, referenceDataId, ruleSetVersion);

				bool lastChunk = false;
				List<LoginResponseChunk> responseChunks = new List<LoginResponseChunk>();
				// The same request is sent again until the server marks a chunk as the last one;
				// all chunks are kept and decoded together afterwards.
				do
				{
					LoginResponseChunk responseChunk = DsetaChannel.RetrieveNodeSet(loginRequest);
					if (responseChunk.CommException != null)
					{
						// A server-side error is rethrown here; the outer catch then disconnects
						// the role.
						throw SerializableException.Deserialize(responseChunk.CommException);
					}

					// Only the first chunk is inspected to choose the login mode and the progress
					// message.
					if (responseChunks.Count == 0)
					{
						string resFirstMessage = null;
						switch (responseChunk.Details)
						{
							case LoginResponseDetails.LoginDelta:
								resFirstMessage = Resources.ConnectingLoginDelta;
								isLoginZero = false;
								break;
							case LoginResponseDetails.LoginZeroOnRequest:
								// A full login on request is reported as forced or as a first
								// connection, depending on the argument.
								resFirstMessage = (forceLoginZero ?
									Resources.ConnectingLoginZeroOnForced :
									Resources.ConnectingLoginZeroOnFirstConnection);
								isLoginZero = true;
								break;
							case LoginResponseDetails.LoginZeroOnStructChange:
								resFirstMessage = Resources.ConnectingLoginZeroOnStructChange;
								isLoginZero = true;
								break;
							case LoginResponseDetails.LoginZeroOnDiffError:
								resFirstMessage = Resources.ConnectingLoginZeroOnDiffError;
								isLoginZero = true;
								break;
						}
						secureReporter.ShowProgressBar = true;
						secureReporter.ReportInfo(new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.SubTask, string.Format(resFirstMessage, "3/7")));
						Log.AdminInfo(string.Format(resFirstMessage, shortName));
					}

					responseChunks.Add(responseChunk);
					// Percentage of bytes received so far, using integer division; for example,
					// LastByte 250 of TotalLength 1000 reports 25.
					secureReporter.ReportProgress(responseChunk.LastByte * 100 / responseChunk.TotalLength);

					lastChunk = responseChunk.IsLastChunk;
				}
				while (lastChunk == false);
				secureReporter.ShowProgressBar = false;
				secureReporter.ReportInfo(new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.SubTask, string.Format(Resources.ConnectingBuildingData, "4/7")));

				// In a full login, any previously saved reference files for this role no longer
				// apply, so they are deleted first.
				if (isLoginZero)
				{
					performance.TraceAndLog("[Communication][" + shortName + "] RoleProxy.RoleProxy_ctor().loadNodeSet().RetrieveNodeSet(LoginZero)");

					// clean old reference data files
					DirectoryInfo folder = new DirectoryInfo(parentAccessProxy.ReferenceDataFolder);
					// Files are matched by the role guid as a name prefix.
					FileInfo[] files = folder.GetFiles(roleInfo.Guid + "*");
					foreach (FileInfo file in files)
					{
						try
						{
							Log.DsetaDebug("[Communication][" + shortName + "] Deleting old reference data file", "old reference data file = " + file.Name);
							file.Delete();
						}
						catch
						{
							// the file cannot be deleted because it is in use
						}
					}

					// the reference data has to be create
					loginResponse = LoginResponse.FromChunkActions(responseChunks, null, null);

					// and out nodeSet replaced by it
					NodeSet newNodeSet = (loginResponse as LoginZeroResponse).ComNodeSet.ToNodeSet(ConstraintsMode.None, loginResponse.LazyloadingParams);
					// Decodes the full node set without constraints and installs it in the writer.
					proxyWriter.SetNodeSet(newNodeSet);

					performance.TraceAndLog("[Communication][" + shortName + "] RoleProxy.RoleProxy_ctor().loadNodeSet(LoginZero).ToNodeSet()");
				}
				else
				{
					performance.TraceAndLog("[Communication][" + shortName + "] RoleProxy.RoleProxy_ctor().loadNodeSet().RetrieveNodeSet(LoginDelta)");

					// Wait if reference data has been loaded from a local file
					referenceDataNodeSetLoadingThread.Join();
					performance.TraceAndLog("[Communication][" + shortName + "] RoleProxy.RoleProxy_ctor().loadNodeSet().Join(loadReferenceData)");
					if (referenceDataNodeSetLoadingError != null)
					{
						// This exception is caught below without disconnecting, so the constructor
						// can retry with a full login.
						throw new ClientLoginDeltaException(referenceDataNodeSetLoadingError);
					}


					// the reference data nodeSet is filled with delta
					using (WritableUsableTransaction transaction = new WritableUsableTransaction(referenceDataNodeSet))
					{
						loginResponse = LoginResponse.FromChunkActions(responseChunks, referenceDataNodeSet, transaction);
						transaction.CheckConstraints();
						transaction.Commit();
					}
					// The lazy loading parameters come from the server response, replacing those
					// used when loading the file.
					referenceDataNodeSet.LazyLoadingParams = loginResponse.LazyloadingParams;

					// and our nodeSet is replaced by it
					proxyWriter.SetNodeSet(referenceDataNodeSet);

					performance.TraceAndLog("[Communication][" + shortName + "] RoleProxy.RoleProxy_ctor().loadNodeSet(LoginDelta).SerializedLoginresponseAction.ToAction() [Merge]");
				}

				// The server's reference data id becomes the name of the saved file, and
				// getLocalReferenceData later reads that name back as the id.
				if (!string.IsNullOrEmpty(loginResponse.ReferenceDataId))
				{
					Thread thread = new Thread(new ParameterizedThreadStart(saveReferenceData));
					// Saving runs below normal priority, so it can overlap with the rest of the
					// connection work.
					thread.Priority = ThreadPriority.BelowNormal;
					thread.Start(Path.Combine(ParentAccessProxy.ReferenceDataFolder, loginResponse.ReferenceDataId));
				}
				if (loginResponse.LazyloadingParams.LazyLoadingMode == LazyLoadingMode.On)
				{
					// With lazy loading on, missing nodes are fetched through this proxy's
					// FetchNodes/FetchNode methods.
					proxyWriter.NodeSet.LazyLoader = new LazyLoader(this);
				}
			}
			catch (ClientLoginDeltaException)
			{
				// Passed through untouched, with the role still connected for the retry.
				throw;
			}
			catch (Exception)
			{
				// Any other failure releases the server-side role session before rethrowing.
				DsetaChannel.DisconnectRole(roleConnection);
				throw;
			}
		}

		/// <summary>
		/// Looks in the reference data folder for a file saved for this role. Only the first file
		/// in the comparer's order is used, and loading it starts on a background thread. It also
		/// reads the version of the local rule set file, if there is one.
		/// </summary>
		private void getLocalReferenceData(ref string referenceDataId, ref long ruleSetVersion)
		{
			// login Delta
			DirectoryInfo workingDirectory = new DirectoryInfo(parentAccessProxy.ReferenceDataFolder);
			if (workingDirectory.Exists)
			{
				FileInfo[] files = workingDirectory.GetFiles(roleConnection.RoleGuid + "*");
				// Sorts by modification time; the loop below stops after the first file.
				Array.Sort(files, new FileTools.FileModificationTimeComparer());
				foreach (FileInfo aFile in files)
				{
					// In the first place, we search for a saved reference data file
					Log.DsetaDebug("[Communication][" + shortName + "] Reference data file found", "reference data file = '" + aFile.Name + "'");
					// The file name is sent to the server as the reference data id.
					referenceDataId = aFile.Name;

					referenceDataNodeSetLoadingThread = new Thread(new ParameterizedThreadStart(loadReferenceData));
					// Above normal priority, so the file loads while the login request is in
					// flight.
					referenceDataNodeSetLoadingThread.Priority = ThreadPriority.AboveNormal;
					referenceDataNodeSetLoadingThread.Start(Path.Combine(ParentAccessProxy.ReferenceDataFolder, referenceDataId));

					break;
				}
				if (referenceDataId == null)
				{
					Log.DsetaDebug("[Communication][" + shortName + "] No Reference Data file found for Login Delta");
				}
			}
			else
			{
				Log.DsetaDebug("[Communication][" + shortName + "] Reference Data folder do not exist, fall back to login zero");
			}



			// The local rule set file's ServiceVersion must parse as a long; otherwise -1 is sent.
			// With no file, the caller's -1 is kept.
			string filePath = parentAccessProxy.GetRuleSetFilePath();
			if (filePath != null && File.Exists(filePath))
			{
				if (long.TryParse(ComNodeSet.LoadInformations(filePath).ServiceVersion, out ruleSetVersion) == false)
					ruleSetVersion = -1;
			}
		}

		/// <summary>
		/// Runs on the loading thread. Exceptions are stored in referenceDataNodeSetLoadingError
		/// rather than thrown, so loadNodeSet can turn them into a fallback to a full login.
		/// </summary>
		private void loadReferenceData(object path)
		{
			PerfWatcher performance = new PerfWatcher();
			try
			{
				// Loads without constraints, using the role's lazy loading mode.
				referenceDataNodeSet = ComNodeSet.Load((string)path, ConstraintsMode.None, new LazyLoadingParams(roleConnection.LazyLoadingMode, true, 0, 0, LazyLoadingThresholdType.Nodes));
				performance.TraceAndLog("[Communication][" + shortName + "] RoleProxy.RoleProxy_ctor().loadNodeSet().loadReferenceData()");
			}
			catch (Exception exception)
			{
				referenceDataNodeSetLoadingError = exception;
			}
		}

		/// <summary>
		/// Runs on a background thread with the target path as its argument. It serializes the
		/// reference data nodes of the current node set to that path, then deletes this role's
		/// other reference files.
		/// </summary>
		private void saveReferenceData(object path)
		{
			Thread.Sleep(1);
			PerfWatcher performance = new PerfWatcher();
			try
			{
				// A read transaction keeps the node set consistent while its reference data nodes
				// are collected and serialized.
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(proxyWriter.NodeSet))
				{
					// get all the nodes of the reference data kind
					List<Node> nodes = proxyWriter.NodeSet.GetReferenceDataNodes(transaction);

					// save to a local file
					ComNodeSet comNodeSet = ComNodeSet.FromNodes(
						proxyWriter.NodeSet,
						nodes,
						true,
						proxyWriter.NodeSet.LazyLoadingParams.LazyLoadingMode,
						transaction);
					comNodeSet.Save((string)path);
				}

				// delete the other files
				DirectoryInfo workingDirectory = new DirectoryInfo(parentAccessProxy.ReferenceDataFolder);
				FileInfo[] files = workingDirectory.GetFiles(this.roleInfo.Guid + "*");
				foreach (FileInfo file in files)
				{
					// Keeps only the file just written; every other file with the role guid prefix
					// is removed.
					if (file.FullName != (string)path)
					{
						Log.DsetaDebug("[Communication][" + shortName + "] Deleting old reference data file", "old reference data file = " + file.Name);
						file.Delete();
					}
				}

				performance.TraceAndLog("[Communication][" + shortName + "] RoleProxy.RoleProxy_ctor().loadNodeSet().saveReferenceData()");
			}
			catch (Exception)
			{
				// something went wrong
				// force to delete anyway, so next time a LoginZero will be performed
				try
				{
					// Removes the new file after any failure; a failure to delete it is ignored as
					// well.
					File.Delete((string)path);
				}
				catch (Exception)
				{
					// ignore even the error
				}
			}
		}


		/// <summary>
		/// Numbers the actions and serializes them inside a read transaction, then sends them
		/// outside it. A server error is rethrown as the original exception type. The
		/// unacknowledged count is raised only after a successful send.
		/// </summary>
		private void sendActionList(ActionsList actionsList)
		{
			ClientMessage commandMessage = new ClientMessage();
			commandMessage.RoleConnection = roleConnection;
			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(writableNodeSet.NodeSet))
			{
				tagActions(actionsList, transaction);
				commandMessage.SerializableNodeActionList = actionsList.ToSerializableActionsList(null, transaction);
			}

			// A null result means the server accepted the message.
			SerializableException serializedException = DsetaChannel.Send(commandMessage);
			if (serializedException != null)
			{
				throw SerializableException.Deserialize(serializedException);
			}

			lock (notAcknowledgedCommandsCountLock)
			{
				Log.CodeDebug("[Communication][" + shortName + "] Sent command #" + commandMessage.SerializableNodeActionList.CommandId);
				notAcknowledgedCommandsCount++;
			}
		}

		private void tagActions(ActionsList actionList, BaseTransaction transaction)
		{
			// Gives the actions consecutive indexes from 0; for example, three actions get 0, 1
			// and 2. The final count goes into the log line.
			int commandId = 0;
			StringBuilder sbuf = new StringBuilder("List of actions sent to server by " + roleConnection.RoleName);
			sbuf.Append("{");
			foreach (Action action in actionList)
			{
				action.Index = commandId;
				sbuf.Append(" - " + commandId + ". " + action.ToString(transaction) + "\n");
				commandId++;
			}
			sbuf.Append("}");
			Log.CodeDebug("[Communication][" + shortName + "] " + commandId + " Actions tagged", sbuf.ToString());
		}


		/// <summary>
		/// Entry point for the writer's outgoing actions. It throws unless the session is
		/// Connected.
		/// </summary>
		internal void SendToServer(ActionsList nodeActionList)
		{
			assertSessionIsConnected();

			// Calls from the receive thread are rejected. The thread is recognized by the exact
			// name set in StartReceiveLoop, so both strings must stay the same.
			if (Thread.CurrentThread.Name == "ReceivingLoopThread('" + roleConnection.RoleName + "')")
				throw new InvalidOperationException("Receiving thread is trying to perform an illegal operation by sending actions to server");

			sendActionList(nodeActionList);
		}

		/// <summary>
		/// Raises ConnectionClosed. From processControlMessage, the exception is null when the
		/// control value matches none of its cases.
		/// </summary>
		private void closeConnection(ProxyException proxyException)
		{
			if (ConnectionClosed != null)
			{
				ConnectionClosed(this, proxyException);
			}
		}



		//
		// Receiving loop
		// This work must be done by a thread to reduce mailbox connection waiting time (i/o reduction)
		//

		public void StartReceiveLoop()
		{
			// The state is set to Connected before the thread starts, so the loop condition holds
			// on its first check.
			receiveThread = new Thread(receiveLoop);
			receiveThread.Name = "ReceivingLoopThread('" + roleConnection.RoleName + "')";
			RoleSessionState = RoleSessionState.Connected;
			receiveThread.Start();
		}

		private void receiveLoop()
		{
			// True only while receiveMessage runs. It lets the catch below tell receive failures
			// from failures while processing a message.
			bool isExceptionOnSend = false;
			try
			{
				Log.DsetaDebug("[Communication][" + shortName + "] Receiving thread started");

				// The loop continues in Connected and StandBy; any other state, set by Dispose, a
				// control message or the catch below, ends it after the current pass.
				while (RoleSessionState == RoleSessionState.Connected
					|| RoleSessionState == RoleSessionState.StandBy)
				{
					isExceptionOnSend = true;
					bool messageAvailable = receiveMessage();
					isExceptionOnSend = false;

					// Drains everything queued by the last receive before polling again.
					while (receivedMessages.Count > 0)
					{
						ServerMessage receivedMessage = receivedMessages.Dequeue();
						try
						{
							processReceivedMessage(receivedMessage);
						}
						catch
						{
							throw;
						}
						finally
						{
							// Recorded even when processing throws, so the next Receive reports
							// that message as handled.
							lastHandledMessageId = receivedMessage.MessageId;
						}
					}


					// The thread sleeps only when nothing arrived, so a steady stream of messages
					// is polled back to back.
					if (messageAvailable == false)
					{
						if (RoleSessionState == RoleSessionState.Connected)
						{
							Thread.Sleep(receiveInterval);
						}
						else if (RoleSessionState == RoleSessionState.StandBy)
						{
							Thread.Sleep(receiveStandByInterval);
						}
					}

				}
			}
			catch (ThreadAbortException)
			{
				// reset the thread to its normal state
				Thread.ResetAbort();
			}
			catch (Exception exception)
			{
				Log.Warning("[Communication][" + shortName + "] Receiving thread exception", exception);
				// Any other failure ends the session. The exception is then classified as a
				// timeout, a receive error or a processing error, and reported through
				// ConnectionClosed.
				RoleSessionState = RoleSessionState.Disconnected;
				ProxyException proxyException;
				if (NetTools.IsTimeOut(exception))
				{
					proxyException = new ProxyException("ProxyConnectionLostBecauseTimeOut", exception, exception.Message);
					proxyException.AddSuggestionsForNetworkDown();
				}
				else if (isExceptionOnSend)
				{
					proxyException = new ProxyException("ProxyErrorReceivingActionsFromServer", exception, exception.Message);
				}
				else
				{
					proxyException = new ProxyException("ProxyErrorProcessingActionsFromServer", exception, exception.Message);
				}
				closeConnection(proxyException);
			}
			finally
			{
				Log.CodeDebug("[Communication][" + shortName + "] Receiving thread stopped");
			}
		}

		/// <summary>
		/// Dispatches by message type; messages of any other type are ignored.
		/// </summary>
		private void processReceivedMessage(ServerMessage serverMessage)
		{
			if (serverMessage is ControlMessage)
			{
				Log.CodeDebug("[Communication][" + shortName + "] Message #" + serverMessage.MessageId + " (Control message '" + (serverMessage as ControlMessage).ToString() + "')");
				processControlMessage((ControlMessage)serverMessage);
			}
			else if (serverMessage is AckMessage)
			{
				Log.CodeDebug("[Communication][" + shortName + "] Message #" + serverMessage.MessageId + " (Ack for command #" + (serverMessage as AckMessage).SerializableAckAction.CommandId + ")", (serverMessage as AckMessage).ToString() + "')");
				processAckMessage(serverMessage);
			}
			else if (serverMessage is ActionsMessage)
			{
				processActionsMessage(serverMessage);
			}
		}


		/// <summary>
		/// Each handled control value sets a state outside Connected and StandBy, which stops the
		/// receive loop. ConnectionClosed is then raised with a matching exception.
		/// </summary>
		private void processControlMessage(ControlMessage commandMessage)
		{
			ProxyException proxyException = null;
			switch (commandMessage.Control)
			{
				case MessagingControl.SessionUnknown: // Session was deleted from the server
					RoleSessionState = RoleSessionState.Unknown; // invalid session - stop communication loop
					proxyException = new ProxyException("ProxyDisconnectedBecauseSessionNotValid");
					proxyException.AddSuggestionsForNetworkDown();
					break;
				case MessagingControl.SessionOverwritten: // Session was stolen by another client connection
					RoleSessionState = RoleSessionState.Overwritten; // invalid session - stop communication loop
					proxyException = new ProxyException("ProxyDisconnectedBecauseSessionStolen", commandMessage.Details);
					break;
				case MessagingControl.SessionClosedByUser: // Session was already closed by client connection (can happen in case of error)
					RoleSessionState = RoleSessionState.Disconnected; // invalid session - stop communication loop
					proxyException = new ProxyException("ProxyDisconnectedBecauseSessionAlreadyClosed"); // Session already closed by user
					break;
				case MessagingControl.SessionClosedByServer: // Session is closed on administrator behalf
					RoleSessionState = RoleSessionState.ServerDisconnected; // invalid session - stop communication loop
					// The message details are used as a resource key to look up the text shown for
					// the closure.
					proxyException = new ProxyException("ProxyDisconnectedBecauseSessionClosedByAdministrator", Resources.ResourceManager.GetString(commandMessage.Details)); // Session was closed on admin behalf
					break;
				case MessagingControl.SessionTimedOut:
					RoleSessionState = RoleSessionState.Disconnected; // stop communication loop
					proxyException = new ProxyException("ProxyDisconnectedBecauseSessionNotValid");
					break;
			}

			closeConnection(proxyException);
		}

		/// <summary>
		/// Handles the server's reply to the last command sent. A mismatched command id throws,
		/// which ends the receive loop through its catch; for example, an ack for 6 when
		/// lastSentCommandId is 7.
		/// </summary>
		private void processAckMessage(ServerMessage serverMessage)
		{
			AckAction ackAction = new AckAction(Writer.NodeSet, ((AckMessage)serverMessage).SerializableAckAction);
			if (ackAction.CommandId != lastSentCommandId)
			{
				throw new ApplicationErrorException("MismatchAckAction", RoleName, ackAction.CommandId, lastSentCommandId);
			}

			// A failed command applies no actions; handlers only receive the AckAction with its
			// ServerException.
			if (ackAction.ServerException != null)
			{
				Log.CodeDebug("[Communication][" + shortName + "] Message #" + serverMessage.MessageId + " (Ack failure for command #" + (serverMessage as AckMessage).SerializableAckAction.CommandId + ")", (serverMessage as AckMessage).ToString() + "')");
				if (ExecutionAcknowledged != null)
					ExecutionAcknowledged(this, ackAction);
			}
			else
			{
				// this ack is a success
				// we can now execute our actions
				ActionsList nodeActionList = null;
				try
				{
					// On success, the actions returned with the ack are decoded, registered,
					// executed, checked against constraints and committed in one transaction.
					// Handlers are notified only after the commit.
					using (WritableUsableTransaction transaction = new WritableUsableTransaction(writableNodeSet.NodeSet))
					{
						nodeActionList = ((AckMessage)serverMessage).SerializableNodeActionList.ToActionsList(proxyWriter.NodeSet, null, transaction);
						nodeActionList.Register(transaction);
						Log.CodeDebug("[Communication][" + shortName + "] Message #" + serverMessage.MessageId + " (Ack success for command #" + (serverMessage as AckMessage).SerializableAckAction.CommandId + ")", (serverMessage as AckMessage).ToString() + "')");

						if (nodeActionList.Count > 0)
						{
							Log.DsetaDebug("[Communication][" + shortName + "] Message #" + serverMessage.MessageId + "(Actions with ack)", nodeActionList.ToString(transaction));
							proxyWriter.ExecuteFromServer(nodeActionList, ackAction, transaction);
						}

						transaction.CheckConstraints();
						transaction.Commit();
					}

					// We inform the client that the command was executed
					if (ExecutionAcknowledged != null)
						ExecutionAcknowledged(this, ackAction);
				}
				finally
				{
					// The action list is disposed even when decoding or execution throws.
					if (nodeActionList != null)
					{
						nodeActionList.Dispose();
					}
				}
			}

			// Reached for both failed and successful acks, but not when the id check or the
			// processing above throws.
			lock (notAcknowledgedCommandsCountLock)
			{
				notAcknowledgedCommandsCount--;
			}
		}

		/// <summary>
		/// Applies actions that the server pushes without a command from this client. The list is
		/// marked to be deleted before execution, then committed in one transaction. No event is
		/// raised, and the unacknowledged count is not changed.
		/// </summary>
		private void processActionsMessage(ServerMessage serverMessage)
		{
			ActionsList nodeActionList = null;
			try
			{
				using (WritableUsableTransaction transaction = new WritableUsableTransaction(writableNodeSet.NodeSet))
				{
					nodeActionList = ((ActionsMessage)serverMessage).SerializableNodeActionList.ToActionsList(proxyWriter.NodeSet, null, transaction);
					Log.DsetaDebug("[Communication][" + shortName + "] Message #" + serverMessage.MessageId + "(Actions message)", nodeActionList.ToString(transaction));
					nodeActionList.SetToBeDeleted(transaction);
					if (nodeActionList.Count > 0)
					{
						proxyWriter.ExecuteFromServer(nodeActionList, null, transaction);
					}
					transaction.CheckConstraints();
					transaction.Commit();
				}
			}
			finally
			{
				if (nodeActionList != null)
				{
					nodeActionList.Dispose();
				}
			}
		}


		/// <summary>
		/// Receive action from the server.
		/// </summary>
		/// <returns>true if at least one message has ben received</returns>
		private bool receiveMessage()
		{
			// Polls the channel once. A receive failure switches Connected to StandBy and raises a
			// warning, and the next successful receive switches back to Connected with another
			// warning. The method then queues new messages and skips ones already seen.
			List<ServerMessage> serverMessages = null;
			try
			{
				lock (roleSessionLock)
				{
					// Both ids are sent, telling the server what has been received and what has
					// been processed.
					serverMessages = DsetaChannel.Receive(roleConnection, lastReceivedMessageId, lastHandledMessageId);
				}
			}
			catch (Exception)
			{
				if (RoleSessionState == RoleSessionState.Connected)
				{
					RoleSessionState = RoleSessionState.StandBy;
					sendCommunicationMessage(Resources.ConnectionNetworkDownTitle, Resources.ConnectionNetworkDownBody);
				}
				// False makes the loop sleep, using the standby interval once the state is
				// StandBy.
				return false;
			}
			if (RoleSessionState == RoleSessionState.StandBy)
			{
				RoleSessionState = RoleSessionState.Connected;
				sendCommunicationMessage(Resources.ConnectionNetworkBackTitle, Resources.ConnectionNetworkBackBody);
			}
			if (serverMessages != null && serverMessages.Count > 0)
			{
				foreach (ServerMessage serverMessage in serverMessages)
				{
					// Keeps ids above the last accepted id, plus ids of 0 or below, which mark
					// control messages. For example, with lastReceivedMessageId 10, a batch of 9,
					// 11 and 0 queues 11 and 0 and skips 9.
					if (serverMessage.MessageId > lastReceivedMessageId
						|| serverMessage.MessageId <= 0 /* control message */)
					{
						Log.CodeDebug("[Communication][" + shortName + "] Received message '" + serverMessage.MessageId + "'");
						receivedMessages.Enqueue(serverMessage);
						lastReceivedMessageId = serverMessage.MessageId;
					}
					else
					{
						Log.Warning("[Communication][" + shortName + "] Received message '" + serverMessage.MessageId + "' twice ! Ignore it");
					}
				}
				// True whenever the batch was non-empty, even if every message in it was a
				// duplicate.
				return true;
			}
			return false;
		}


		/// <summary>
		/// Insure the session is alive after connection
		/// </summary>
		private void assertSessionIsConnected()
		{
			if (RoleSessionState != RoleSessionState.Connected
				&& RoleSessionState != RoleSessionState.StandBy)
			{
				ProxyException proxyException = new ProxyException("ProxyErrorNoLongerConnected");
				proxyException.AddSuggestionsForNetworkDown();
				closeConnection(proxyException);

				throw proxyException;
			}
			if (RoleSessionState == RoleSessionState.StandBy)
			{
				ProxyException proxyException = new ProxyException("ProxyErrorTryingToConnect");
				proxyException.AddSuggestionsForNetworkDown();
				closeConnection(proxyException);

				throw proxyException;
			}
		}

		/// <summary>
		/// Send an event to the administrator.
		/// </summary>
		/// <param name="title"></param>
		/// <param name="body"></param>
		private void sendCommunicationMessage(string title, string body)
		{
			// Builds a warning at CodeError level and raises it locally through the writer's node
			// events, on the writable node set's data.
			ServerMessageAction serverMessageAction = new ServerMessageAction(title, body, null, LogTools.LogLevel.CodeError);
			ServerMessageArg serverMessageArg = new ServerMessageArg(serverMessageAction);

			proxyWriter.NodeChangeEvents.OnWarningReceivedInvoke(writableNodeSet.NodeSet, serverMessageArg);
		}


		//
		// Events received
		//

		private void NodeChangeEvents_AfterTransactionRollback(TransactionRollbackEventArgs args)
		{
			Log.DsetaDebug("[Communication][" + shortName + "] Transaction on client was rollbacked");
		}











		#region LazyLoading

		/// <summary>
		/// Every fetch method follows the same pattern. It serializes the request inside a read
		/// transaction on the current node set, calls the channel's GetLazyNodes after that
		/// transaction closes, logs the reply and returns its nodes. This overload asks for the
		/// given node guids.
		/// </summary>
		public FullComNode[] FetchNodes(List<NodeGuid> nodesToLoad)
		{
			SerializableLazyLoadingArgs comLazyLoadingArgs;
			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(writableNodeSet.NodeSet))
			{
				comLazyLoadingArgs = new SerializableLazyLoadingArgs(new LazyLoadingArgs(nodesToLoad), roleConnection, null, transaction);
			}

			using (Log.CodeDebugIndentor("[Communication][" + shortName + "] Fetch nodes, " + comLazyLoadingArgs.ToStringShort(), comLazyLoadingArgs.ToString()))
			{
				SerializableReturnedLazyLoadingArgs comReturnedLazyLoadingArgs = DsetaChannel.GetLazyNodes(comLazyLoadingArgs);
				Log.CodeDebug(comReturnedLazyLoadingArgs.ToStringShort(), comReturnedLazyLoadingArgs.ToString());
				return comReturnedLazyLoadingArgs.ComNodes;
			}
		}
		/// <summary>
		/// Asks for the nodes of one kind.
		/// </summary>
		public FullComNode[] FetchNodes(Kind kind)
		{
			SerializableLazyLoadingArgs comLazyLoadingArgs;
			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(writableNodeSet.NodeSet))
			{
				comLazyLoadingArgs = new SerializableLazyLoadingArgs(new LazyLoadingArgs(kind), roleConnection, null, transaction);
			}

			using (Log.CodeDebugIndentor("[Communication][" + shortName + "] Fetch nodes, " + comLazyLoadingArgs.ToStringShort(), comLazyLoadingArgs.ToString()))
			{
				SerializableReturnedLazyLoadingArgs comReturnedLazyLoadingArgs = DsetaChannel.GetLazyNodes(comLazyLoadingArgs);
				Log.CodeDebug(comReturnedLazyLoadingArgs.ToStringShort(), comReturnedLazyLoadingArgs.ToString());
				return comReturnedLazyLoadingArgs.ComNodes;
			}
		}
		/// <summary>
		/// Asks for the nodes linked to a parent through the given relation.
		/// </summary>
		public FullComNode[] FetchNodes(NodeGuid parentNodeGuid, IKindRelation kindRelation)
		{
			SerializableLazyLoadingArgs comLazyLoadingArgs;
			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(writableNodeSet.NodeSet))
			{
				comLazyLoadingArgs = new SerializableLazyLoadingArgs(new LazyLoadingArgs(parentNodeGuid, kindRelation), roleConnection, null, transaction);
			}

			using (Log.CodeDebugIndentor("[Communication][" + shortName + "] Fetch nodes, " + comLazyLoadingArgs.ToStringShort(), comLazyLoadingArgs.ToString()))
			{
				SerializableReturnedLazyLoadingArgs comReturnedLazyLoadingArgs = DsetaChannel.GetLazyNodes(comLazyLoadingArgs);
				Log.CodeDebug(comReturnedLazyLoadingArgs.ToStringShort(), comReturnedLazyLoadingArgs.ToString());
				return comReturnedLazyLoadingArgs.ComNodes;
			}
		}
		/// <summary>
		/// Asks for one node of a tree kind, identified by its parent and a key.
		/// </summary>
		public FullComNode[] FetchNode(TreeKind treeKind, NodeGuid parentNodeGuid, object key)
		{
			SerializableLazyLoadingArgs comLazyLoadingArgs;
			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(writableNodeSet.NodeSet))
			{
				comLazyLoadingArgs = new SerializableLazyLoadingArgs(new LazyLoadingArgs(treeKind, parentNodeGuid, key), roleConnection, null, transaction);
			}

			using (Log.CodeDebugIndentor("[Communication][" + shortName + "] Fetch node, " + comLazyLoadingArgs.ToStringShort(), comLazyLoadingArgs.ToString()))
			{
				SerializableReturnedLazyLoadingArgs comReturnedLazyLoadingArgs = DsetaChannel.GetLazyNodes(comLazyLoadingArgs);
				Log.CodeDebug(comReturnedLazyLoadingArgs.ToStringShort(), comReturnedLazyLoadingArgs.ToString());
				return comReturnedLazyLoadingArgs.ComNodes;
			}
		}
		/// <summary>
		/// Asks for the node whose attribute, unique within its kind, has the given value.
		/// </summary>
		public FullComNode[] FetchNode(Attribute uniqueInKindAttribute, object value)
		{
			SerializableLazyLoadingArgs comLazyLoadingArgs;
			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(writableNodeSet.NodeSet))
			{
				comLazyLoadingArgs = new SerializableLazyLoadingArgs(new LazyLoadingArgs(uniqueInKindAttribute, value), roleConnection, null, transaction);
			}

			using (Log.CodeDebugIndentor("[Communication][" + shortName + "] Fetch node, " + comLazyLoadingArgs.ToStringShort(), comLazyLoadingArgs.ToString()))
			{
				SerializableReturnedLazyLoadingArgs comReturnedLazyLoadingArgs = DsetaChannel.GetLazyNodes(comLazyLoadingArgs);
				Log.CodeDebug(comReturnedLazyLoadingArgs.ToStringShort(), comReturnedLazyLoadingArgs.ToString());
				return comReturnedLazyLoadingArgs.ComNodes;
			}
		}
		/// <summary>
		/// Asks for the child of a parent, through a relation, whose attribute is unique within
		/// that parent and has the given value.
		/// </summary>
		public FullComNode[] FetchNode(NodeGuid parentNodeGuid, IKindRelation relation, Attribute uniqueInParentAttribute, object value)
		{
			SerializableLazyLoadingArgs comLazyLoadingArgs;
			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(writableNodeSet.NodeSet))
			{
				comLazyLoadingArgs = new SerializableLazyLoadingArgs(new LazyLoadingArgs(parentNodeGuid, relation, uniqueInParentAttribute, value), roleConnection, null, transaction);
			}

			using (Log.CodeDebugIndentor("[Communication][" + shortName + "] Fetch nodes, " + comLazyLoadingArgs.ToStringShort(), comLazyLoadingArgs.ToString()))
			{
				SerializableReturnedLazyLoadingArgs comReturnedLazyLoadingArgs = DsetaChannel.GetLazyNodes(comLazyLoadingArgs);
				Log.CodeDebug(comReturnedLazyLoadingArgs.ToStringShort(), comReturnedLazyLoadingArgs.ToString());
				return comReturnedLazyLoadingArgs.ComNodes;
			}
		}
		public Dictionary<Guid, string> FindKinds(string kindCode, List<System.Guid> guids)
		{
			// Always throws on the client side.
			throw new ArgumentException("This is not intended to use client-side");
		}

		#endregion



		public override string ToString()
		{
			// Each part falls back to empty text when its field is null, so this also works after
			// Dispose has cleared ruleSet.
			string str = "RoleProxy(" + (roleConnection != null ? roleConnection.ToString() : "") + "){";
			str += "RoleInfo=" + (roleInfo != null ? roleInfo.ToString() : "") + ";";
			str += "ServiceName=" + (ruleSet != null ? ruleSet.Root.ServiceName : "") + "}";

			return str;
		}



		/// <summary>
		/// Canonical pattern for disposing an object that implements IDisposable.
		/// </summary>
		public void Dispose()
		{
			// Dispose of this resource.
			Dispose(true);

			// Take this object off of the finalization queue
			// and prevent finalization code for this object
			// from executing a second time.
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose(bool disposing) executes in two distinct scenarios.
		/// If disposing equals true, the method has been called directly
		/// or indirectly by a user's code. Managed and unmanaged resources
		/// can be disposed.
		/// If disposing equals false, the method has been called by the
		/// runtime from inside the finalizer and you should not reference
		/// other objects. Only unmanaged resources can be disposed.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			// The old state is read first. Setting Disconnected stops the receive loop, and only a
			// session that was Connected is released on the server and removed from the parent. A
			// session that was in StandBy is not.
			if (disposing)
			{
				// release session !!
				RoleSessionState oldState = RoleSessionState;
				RoleSessionState = RoleSessionState.Disconnected;

				if (receiveThread != null)
				{
					if (receiveThread.IsAlive)
					{
						// Waits at most 3 seconds and does not abort the thread. The loop may be
						// in its polling sleep, so it can still be running afterwards.
						receiveThread.Join(3000);
					}
					// The reference is dropped whether or not the thread has ended.
					receiveThread = null;
				}

				if (oldState == RoleSessionState.Connected)
				{
					DsetaChannel.DisconnectRole(roleConnection);
					parentAccessProxy.RemoveRole(this);
				}

				// Each part is disposed once and set to null, so a second Dispose skips it.
				if (proxyWriter != null)
				{
					proxyWriter.Dispose();
					proxyWriter = null;
				}
				if (eventsManager != null)
				{
					eventsManager.Dispose();
					eventsManager = null;
				}

				//Dispose managed resources.
				if (writableNodeSet != null)
				{
					writableNodeSet.Dispose();
					writableNodeSet = null;
				}
				if (ruleSet != null)
				{
					ruleSet.Dispose();
					ruleSet = null;

					// Forces a full collection after the rule set is released.
					System.GC.Collect();
				}
			}
		}

	}
}
