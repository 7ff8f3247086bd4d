using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;

using Norrizo.Tools.Common;
using Norrizo.Tools.Common.LogTools;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.NodeSetWriter;
using Norrizo.Ralvivia.ClientControls;

using System.Xml;
using System.Data.SqlClient;
using Norrizo.Ralvivia.SqlPersistence;
using Norrizo.Ralvivia.RuleSetConstraints;


namespace Norrizo.Ralvivia.ClientControls
{
	/// <summary>
	/// Provides functions for load/save nodesetsource
	/// </summary>
	public class NodeSetHandler
	{
		#region Private variables
		
		/// <summary>
		/// Name of the SQL provider used for nodesets persistency
		/// </summary>
		private static readonly string providerName = Properties.Settings.Default.NodeSetSQLProviderName;

		/// <summary>
		/// Description provides the current connection URI and source
		/// </summary>
		private NodeSetDescription nodeSetDescription;

		/// <summary>
		/// Form owning the handler
		/// </summary>
		private Form ownerForm;

		/// <summary>
		/// Nodeset source before an unsucessfull SourceC/URI change
		/// </summary>
		private NodeSetSource oldSource;

		/// <summary>
		/// Nodeset URI before an unsucessfull SourceC/URI change
		/// </summary>
		private String oldURI;

		/// <summary>
        /// Indicates we are trying to save a nodesetsource and that event handler must be custom
		/// </summary>
		private bool trySave;

		/// <summary>
		/// DataAccess intance for SQL DB
		/// </summary>
		private GenericDataAccess genericDataAccess;
		#endregion

		/// <summary>
		/// Nodesetsource source
		/// </summary>
		public NodeSetSource Source
		{
			set
			{
				nodeSetDescription.Source = value;
				
				// The event fires on every assignment, even when the value does not change.
				if (SourceURIChanged != null)	{ SourceURIChanged(this, EventArgs.Empty);	}
			}
			get
			{
				return nodeSetDescription.Source;
			}
			
		}
		/// <summary>
		/// Nodesetsource URI
		/// </summary>
		public string URI
		{
			set
			{
				nodeSetDescription.URI = value;
				if (SourceURIChanged != null)	{ SourceURIChanged(this, EventArgs.Empty);	}
			}
			get
			{
				return nodeSetDescription.URI;
			}
		}

		/// <summary>
		/// Lazy loading parameters used for loading database
		/// </summary>
		public LazyLoadingParams LazyLoadingParams
		{
			set
			{
				nodeSetDescription.LazyLoadingParams = value;
			}
			get
			{
				return nodeSetDescription.LazyLoadingParams;
			}
		}

		/// <summary>
		/// Indicating if nodesetsource URI is empty
		/// </summary>
		public bool IsEmpty
		{
			// An empty or null URI means nothing has been chosen yet, whatever the source is.
			get { return string.IsNullOrEmpty(nodeSetDescription.URI); }
		}

		/// <summary>
		/// Current NodeSetDescription
		/// </summary>
		public NodeSetDescription NodeSetDescription
		{
			get { return nodeSetDescription; }
			set
			{
				// Replacing the whole description keeps the cached data access instance. It is
				// only rebuilt when the URI differs from its connection string.
				nodeSetDescription = value;
				
				if (SourceURIChanged != null)
				{
					SourceURIChanged(this, EventArgs.Empty);
				}
				
			}
		}


		public ServiceInformations GetServiceInformations()
		{
			try
			{
				ServiceInformations serviceInformations;

				serviceInformations = default(ServiceInformations);
				// For any other source this returns default(ServiceInformations) without an error.
				switch (nodeSetDescription.Source)
				{
					case NodeSetSource.XML:
						serviceInformations = ComNodeSet.LoadInformations(URI);
						break;

					case NodeSetSource.SQL:
						DataBaseMirroring dbMirroring = new SQLServerMirroring(this.GenericDataAccess);
						serviceInformations = dbMirroring.LoadInformations();
						break;
				}
				
				return serviceInformations;

			}
			catch (Exception exc)
			{
				// Any failure, from file or database, is wrapped under a single error key with the
				// original message.
				throw new ApplicationErrorException("ErrorGettingNodeSetInformations", exc, exc.Message);
			}

		}
		#region Properties related to database access

		/// <summary>
		/// DataAccess instance for database mode
		/// </summary>
		public GenericDataAccess GenericDataAccess
		{
			get
			{
				//
				//	Return DataAccess only if current mode is database
				//
				if (this.Source != NodeSetSource.SQL)
					return null;

				//
				//	Check if current DataAccess instance needs to be updated
				//
				if ((this.genericDataAccess == null) ||
					 (this.genericDataAccess.ConnectionString != this.URI))
				{
					//
					//	If current DataAccess instance is not null dispose it
					//
					if (this.genericDataAccess != null)
					{
						// A changed connection string replaces the data access instance, and the
						// old one is disposed first so that only one instance stays open.
						this.genericDataAccess.Dispose();
					}
					
					//
					//	Create DataAccess instance
					//
					this.genericDataAccess = new GenericDataAccess(this.URI, providerName);
				}

				return this.genericDataAccess;
			}
		}

		#endregion

		#region Events

		/// <summary>
		/// Occurs when saving a nodesetsource has ended or fails
		/// </summary>
		public event RunWorkerCompletedEventHandler SavingEnd;

		/// <summary>
		/// Occurs when source or URI of nodesetsource change , and when load a nodesetsource succeed 
		/// or save TrySave/TrySaveBackground succeed 
		/// </summary>
		public event EventHandler SourceURIChanged;
		
		#endregion

		#region Public methods

		/// <summary>
		/// Constructor with NodeSetSource source and URI
		/// </summary>
		/// <param name="ownerForm">Form owning the handler</param>
		/// <param name="source">Nodesetsource source</param>
		/// <param name="uri">Nodesetsource URI</param>
		public NodeSetHandler(Form ownerForm, NodeSetSource source, string uri)
			: this(ownerForm, new NodeSetDescription(source, uri, LazyLoadingParams.Default))
		{
		}

		public NodeSetHandler(Form ownerForm, NodeSetSource source, string uri, LazyLoadingParams lazyLoadingParams)
			: this(ownerForm, new NodeSetDescription(source, uri, lazyLoadingParams))
		{
		}

		/// <summary>
		/// Constrcutor with NodeSetDescription
		/// </summary>
		/// <param name="ownerForm">Form owning the handler</param>
		/// <param name="nodeSetDescription">Nodesetsource description</param>
		public NodeSetHandler(Form ownerForm, NodeSetDescription nodeSetDescription)
		{
			this.nodeSetDescription = nodeSetDescription;
			this.ownerForm = ownerForm;	
			// The data access instance is created lazily on first SQL access through the
			// GenericDataAccess property.
			this.genericDataAccess = null;
		}

		/// <summary>
		/// Load the nodesetsource referred by the current URI and source
		/// </summary>
		/// <returns>The loaded nodesetsource</returns>
		public NodeSet LoadNodeSet(string nodeSetName)
		{
			string nodeSetUri, recoveryFileUri, busyFormMessage;
			BackgroundBusyForm busyForm;

			recoveryFileUri = null;
			if (this.nodeSetDescription.Source == NodeSetSource.XML)
			{
				recoveryFileUri = FileRestoration.LookForYoungerRecoveryFile(this.ownerForm, this.nodeSetDescription.URI);
			}
						
			// A younger recovery file takes precedence over the configured URI. Only XML sources
			// are checked, so for SQL this is always the connection string.
			nodeSetUri = recoveryFileUri ?? this.URI;

			//
			//	Create busy form message
			//
			busyFormMessage = null;
			if (string.IsNullOrEmpty(nodeSetName))
			{
				busyFormMessage = string.Format(Internationalization.Properties.Resources.LoadingUnknownNodeSetMessage, nodeSetUri);
			}
			else
			{
				busyFormMessage = string.Format(Internationalization.Properties.Resources.LoadingNodeSetMessage, nodeSetName, nodeSetUri);
			}

			//
			//	Show busy form that run the load in background (see load_DoWork below)
			//
			busyForm = new BackgroundBusyForm(this.ownerForm, busyFormMessage, 
				global::Norrizo.Ralvivia.ClientControls.Properties.Resources.Clock, 
				load_DoWork, nodeSetUri, null, false, true, false, false, ConfirmOnExit.Never);
			busyForm.ShowDialog();

			//
			//	Check that load was sucessfull
			//
			if (busyForm.RunWorkerCompletedEventArgs.Error != null)
			{
				//
				//	If the loading throws an exception and the source is not a recovery file, try to lookfor it.
				//	One load only occurs when recovery file exists.
				//
				if ((recoveryFileUri == null) && ((busyForm.RunWorkerCompletedEventArgs.Error is XmlException) ||
					(busyForm.RunWorkerCompletedEventArgs.Error is ApplicationErrorException) ||
					(busyForm.RunWorkerCompletedEventArgs.Error is InvalidOperationException)))
				{
					recoveryFileUri = FileRestoration.LookForRecoveryFile(this.ownerForm, this.URI);

					if (recoveryFileUri != null)
					{
                        Log.CodeError(busyForm.RunWorkerCompletedEventArgs.Error);	
                        
						// This goes through the URI property, so SourceURIChanged fires and
						// listeners now see the recovery file as the current source.
						this.URI = recoveryFileUri;
						// The retry runs only when the first attempt did not already use a
						// recovery file, so at most one extra load happens. Because URI now names
						// the recovery file, the recursive call loads that file; the error from
						// the first attempt is only logged.
						return this.LoadNodeSet(nodeSetName);
					}
				}

				//
				//	Load did fail, generate a new exception to wrap the inner load one
				//
				if ((busyForm.RunWorkerCompletedEventArgs.Error is XmlException) ||
					(busyForm.RunWorkerCompletedEventArgs.Error is IOException) ||
					(busyForm.RunWorkerCompletedEventArgs.Error is UnauthorizedAccessException) ||
					(busyForm.RunWorkerCompletedEventArgs.Error is SqlException) ||
					(busyForm.RunWorkerCompletedEventArgs.Error is ApplicationErrorException) ||
					(busyForm.RunWorkerCompletedEventArgs.Error is InvalidOperationException))
				{
					throw new ApplicationErrorException("LoadingNodeSetError",
						busyForm.RunWorkerCompletedEventArgs.Error,
						nodeSetName ?? "", nodeSetUri, busyForm.RunWorkerCompletedEventArgs.Error.Message);
				}
				else
				{
					//
					//	If error name is unknown, throw the original exception
					//
					throw busyForm.RunWorkerCompletedEventArgs.Error;
				}
			}

			// This is null when the source is neither XML nor SQL, because load_DoWork then stores
			// a null result.
			return (NodeSet)busyForm.RunWorkerCompletedEventArgs.Result;
		}

		/// <summary>
		/// Function for load nodesetsource
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">event arg</param>
		private void load_DoWork(Object sender, DoWorkEventArgs e)
		{
			string uri = (string)e.Argument;
			NodeSet result = null;

			//Chargement en fonction du type de la source
			switch (this.Source)
			{
				case NodeSetSource.XML:
				    // XML loads ignore constraints here. Constraint checks happen when saving,
				    // through ForceCheckConstraints in save_DoWork.
				    result = ComNodeSet.Load(uri, ConstraintsMode.None);			
					break;

				case NodeSetSource.SQL:
                    // load from database
				    DataBaseMirroring dbMirroring = new SQLServerMirroring(this.GenericDataAccess);
				    result = dbMirroring.BuildNodeSetFromDB(this.LazyLoadingParams);

					// apply constraints on the loaded nodeset
				    LocalWriter writer = new LocalWriter(result);
				    // Constraints are applied inside one transaction and committed together. If
				    // ApplyOnNodeSet throws, the using block disposes the transaction without
				    // committing.
				    using (BaseTransaction transaction = result.CreateTransaction(null))
				    {
						WritableNodeSet.WritableNodeSet writableNodeSet = new WritableNodeSet.WritableNodeSet(writer);

						ConstraintsGraph graph = new ConstraintsGraph(writableNodeSet, transaction);
						graph.ApplyOnNodeSet(transaction);
						transaction.Commit();
				    }
					break;

				default:
					result = null;
					break;
			}
			e.Result = result;
		}

		/// <summary>
		/// Trying save nodesetsource with new source and URI
		/// </summary>
		/// <param name="newSource">New source</param>
		/// <param name="newURI">New URI</param>
		/// <param name="nodeSet">Nodeset saved</param>
		/// <param name="nodeSetName">Nodeset name</param>
		/// <param name="fileLock">FileLock for file save, pass null if save is not file</param>
		/// <returns>FileLock after save</returns>
		public FileLock TrySaveNodeSet(NodeSetSource newSource,
                                       string newURI,
									   NodeSet nodeSet,
									   string nodeSetName,
									   FileLock fileLock)
		{
			FileLock result;

			this.oldSource = this.nodeSetDescription.Source;
			this.oldURI = this.nodeSetDescription.URI;

			try
			{
				// The description fields are set directly rather than through the properties, so
				// SourceURIChanged does not fire until the save has succeeded.
				this.nodeSetDescription.Source = newSource;
				this.nodeSetDescription.URI = newURI;

				// SaveNodeSet still reads Source and URI, so they must already hold the new values
				// here.
				result = this.SaveNodeSet(nodeSet, nodeSetName, fileLock);
				if (this.SourceURIChanged != null)
				{
					this.SourceURIChanged(this, EventArgs.Empty);
				}
				return result;
			}
			catch
			{
				// Wen save is not sucessfull restore original source and URI
				this.nodeSetDescription.Source = this.oldSource;
				// Any failure, including the lock or a declined database-overwrite prompt, puts
				// the previous source and URI back before rethrowing.
				this.nodeSetDescription.URI = this.oldURI;
				
				// Rethrow exception
				throw;
			}
	
		}

		/// <summary>
		/// Trying save nodesetsource with new source and URI in background(see savebackground and copy_completed)
		/// </summary>
		/// <param name="parentStatusStrip">Statusstrip owning the busy status bar</param>
		/// <param name="newSource">New source</param>
		/// <param name="newURI">New URI</param>
		/// <param name="nodeSet">Nodeset to save</param>
		/// <param name="nodeSetName">Name of the nodeset</param>
		/// <param name="fileLock">File lock for file mode saving</param>
		/// <returns>FileLock fot file save, null if save is not file</returns>
		public FileLock TrySaveNodeSetBackground(StatusStrip parentStatusStrip, 
                                                 NodeSetSource newSource, 
                                                 string newURI, 
                                                 NodeSet nodeSet,
                                                 string nodeSetName, 
                                                 FileLock fileLock)
		{
			this.oldSource = this.Source;
			this.oldURI = this.URI;
			// This flag tells busyStatusBar_completed to restore or announce the source once the
			// asynchronous save ends. It is cleared there or in the catch below.
			this.trySave = true;

			// The description is switched before the save starts. Until busyStatusBar_completed
			// runs, the handler reports the new source and URI even if the save later fails.
			this.nodeSetDescription.Source = newSource;
			this.nodeSetDescription.URI = newURI;

			return this.SaveNodeSetBackground(parentStatusStrip, nodeSet, nodeSetName, fileLock);
		}

		/// <summary>
		/// Save the nodesetsource in background, SavingEnd is raised when the save has ended
		/// </summary>
		/// <param name="parentStatusStrip">Statusstrip owning the busy status bar</param>
		/// <param name="nodeSet">Nodesetsource to save</param>
		/// <param name="nodeSetName">Name of the nodesetsource</param>
		/// <param name="fileLock">File lock for file mode saving, pass null otherwise</param>
		/// <returns>File lock, null if current source is not a file</returns>
		public FileLock SaveNodeSetBackground(StatusStrip parentStatusStrip, NodeSet nodeSet, string nodeSetName, FileLock fileLock)
		{
			FileLock result = null;
			BackgroundBusyStatusBar busyStatusBar;
			Exception exc;
			
			try
			{
				// The handler creates a lock only for XML when the caller passed none. A
				// caller-supplied lock is used but not returned, so the result is null in that
				// case.
				if ((this.Source == NodeSetSource.XML) && (fileLock == null))
				{
					result = new FileLock(this.URI);
				}

				busyStatusBar = new BackgroundBusyStatusBar(parentStatusStrip, string.Format(Internationalization.Properties.Resources.SavingNodeSetMessage, nodeSetName, this.URI),
						global::Norrizo.Ralvivia.ClientControls.Properties.Resources.diskette_16,
						save_DoWork,
                    new SaveArgs(nodeSet, fileLock ?? result), busyStatusBar_completed);
				busyStatusBar.RunAsync();
			}
			catch (Exception e)
			{
				//save_DoWork should have wrapped excpetion
				exc = e;
				if (e is XmlException ||
					e is IOException ||
					e is UnauthorizedAccessException ||
					e is SqlException)
				{
					exc = new ApplicationErrorException("SavingNodeSetError", e, nodeSetName, this.URI, e.Message);
				}

				if (result != null)
				{
					result.Dispose();
				}

				if (this.trySave)
				{
					this.nodeSetDescription.Source = this.oldSource;
					this.nodeSetDescription.URI = this.oldURI;
				}

				// When setup fails, SavingEnd is raised with a synthetic completion carrying the
				// error. Listeners get a single end notification whether the failure is
				// synchronous or asynchronous.
				if (this.SavingEnd != null)
				{
					//Create empty WorkEv  arguments
					RunWorkerCompletedEventArgs args = new RunWorkerCompletedEventArgs(null, exc, false);
					//raise event
					this.SavingEnd(this, args);
				}
				this.trySave = false;
 
				throw exc;
			}

			return result;
		}

		/// <summary>
		/// Function called when the background save has completed
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="args">Arguments</param>
		private void busyStatusBar_completed(Object sender, RunWorkerCompletedEventArgs args)
		{

			string oldURI = null;

			try
			{
				if (this.trySave)
				{
					if (args.Error != null)
					{
						// try save failed restore source
						oldURI = this.nodeSetDescription.URI;
						// The saved pre-save source and URI are restored only when the background
						// save reported an error.
						this.nodeSetDescription.Source = this.oldSource;
						this.nodeSetDescription.URI = this.oldURI;
					}
					else
					{
						if (this.SourceURIChanged != null)
						{
							this.SourceURIChanged(this, EventArgs.Empty);
						}
					}
				}
				
				// SavingEnd fires after the source has been restored or announced, so listeners
				// observe the final state.
				if (this.SavingEnd != null)
				{
					this.SavingEnd(this, args);
				}
			}
			catch (Exception e)
			{
				Exception exception = e;
				if (e is XmlException ||
					e is IOException ||
					e is UnauthorizedAccessException ||
					e is SqlException)
				{
					exception = new ApplicationErrorException("SavingNodeSetError", e, "", oldURI, e.Message);
				}

				// Errors from listeners are shown to the user rather than rethrown, because this
				// runs as a completion callback with no caller to receive them.
				MessageForm.Show(this.ownerForm, Internationalization.Properties.Resources.SavingFailedTitle, exception);
			}
			finally
			{
				// trySave is reset in every case, so a later plain SaveNodeSetBackground is not
				// treated as a try-save.
				this.trySave = false;
			}

		}

		/// <summary>
		/// Save the nodesetsource
		/// </summary>
		/// <param name="nodeSet">Nodesetsource to save</param>
		/// <param name="nodeSetName">Name of the nodesetsource</param>
		/// <param name="fileLock">File lock for file mode saving, pass null otherwise</param>
		/// <returns>File lock, null if current source is not a file</returns>
		public FileLock SaveNodeSet(NodeSet nodeSet, string nodeSetName, FileLock fileLock)
		{
			FileLock result = null;
			BackgroundBusyForm busyForm;
 
			//Lock le fichier
			if ((this.Source == NodeSetSource.XML) && (fileLock == null))
			{
				try
				{
				    // Failing to lock the file is reported as a save error before any busy form is
				    // shown.
				    result = new FileLock(this.URI);
				}
				catch (Exception e)
				{
					throw new ApplicationErrorException("SavingNodeSetError", e, nodeSetName, this.URI, e.Message);
				}
			}

			busyForm = new BackgroundBusyForm(this.ownerForm, string.Format(Internationalization.Properties.Resources.SavingNodeSetMessage, nodeSetName, this.URI),
					global::Norrizo.Ralvivia.ClientControls.Properties.Resources.Clock,
					save_DoWork,
					new SaveArgs(nodeSet, fileLock ?? result));
			busyForm.ShowDialog();

			//Vérification d'erreurs
			if (busyForm.RunWorkerCompletedEventArgs.Error != null)
			{
				if (result != null)
				{
					result.Dispose();
				}
				//	If the saving throws an exception, generate a new exception to wrap the inner one.
				if ((busyForm.RunWorkerCompletedEventArgs.Error is XmlException) ||
					(busyForm.RunWorkerCompletedEventArgs.Error is IOException) ||
					(busyForm.RunWorkerCompletedEventArgs.Error is UnauthorizedAccessException) ||
					(busyForm.RunWorkerCompletedEventArgs.Error is SqlException))
				{
					throw new ApplicationErrorException("SavingNodeSetError",
						busyForm.RunWorkerCompletedEventArgs.Error,
						nodeSetName, this.URI, busyForm.RunWorkerCompletedEventArgs.Error.Message);
				}
				else
				{
					//	If error name is unknown, throw the original exception
					throw busyForm.RunWorkerCompletedEventArgs.Error;
				}
			}

			return result;
		}

        /// <summary>
        /// This overload passes preConfirmed through to save_DoWork, where a non-empty database is
        /// erased without asking. Unlike the public overload, a lock failure here is not wrapped.
        /// </summary>
        internal FileLock SaveNodeSet(NodeSet nodeSet, string nodeSetName, FileLock fileLock, bool preConfirmed)
        {
            FileLock result = null;
            BackgroundBusyForm busyForm;

            //Lock le fichier
            if ((this.Source == NodeSetSource.XML) && (fileLock == null))
            {
                result = new FileLock(this.URI);
            }

            busyForm = new BackgroundBusyForm(this.ownerForm, string.Format(Internationalization.Properties.Resources.SavingNodeSetMessage, nodeSetName, this.URI),
                    global::Norrizo.Ralvivia.ClientControls.Properties.Resources.Clock,
                    save_DoWork,
                    new SaveArgs(nodeSet, fileLock ?? result, preConfirmed));
            busyForm.ShowDialog();

            //Vérification d'erreurs
            if (busyForm.RunWorkerCompletedEventArgs.Error != null)
            {
                if (result != null)
                {
                    result.Dispose();
                }
                //	If the saving throws an exception, generate a new exception to wrap the inner one.
                if ((busyForm.RunWorkerCompletedEventArgs.Error is XmlException) ||
                    (busyForm.RunWorkerCompletedEventArgs.Error is IOException) ||
                    (busyForm.RunWorkerCompletedEventArgs.Error is UnauthorizedAccessException) ||
                    (busyForm.RunWorkerCompletedEventArgs.Error is SqlException))
                {
                    throw new ApplicationErrorException("SavingNodeSetError",
                        busyForm.RunWorkerCompletedEventArgs.Error,
                        nodeSetName, this.URI, busyForm.RunWorkerCompletedEventArgs.Error.Message);
                }
                else
                {
                    //	If error name is unknown, throw the original exception
                    throw busyForm.RunWorkerCompletedEventArgs.Error;
                }
            }

            return result;
        }

        /// <summary>
        /// Store save arguments that can be passed to the dowork function
        /// </summary>
        public struct SaveArgs
        {
            public SaveArgs(NodeSet nodeSet, FileLock fileLock)
            {
                this.NodeSet = nodeSet;
                this.FileLock = fileLock;
                // The two-argument form never pre-confirms, so a non-empty database always
                // prompts.
                this.preConfirmed = false;
            }

            public SaveArgs(NodeSet nodeSet, FileLock fileLock, bool preConfirmed)
            {
                this.NodeSet = nodeSet;
                this.FileLock = fileLock;
                this.preConfirmed = preConfirmed;
            }

            public NodeSet NodeSet;

            public FileLock FileLock;

            internal bool preConfirmed;
        }

		/// <summary>
		/// Worker function to save nodesets
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Arguments</param>
		private void save_DoWork(Object sender, DoWorkEventArgs e)
		{
            SaveArgs arguments = (SaveArgs)e.Argument;

			// Constraint violations do not block the save. The user is warned and may continue or
			// cancel.
			List<ApplicationErrorException> warnings = NodeSet.ForceCheckConstraints(arguments.NodeSet);

			if (warnings.Count > 0)
			{
				String errors = "";
				foreach (ApplicationErrorException error in warnings)
				{
					errors += Environment.NewLine + error.Message;
				}

				MessageFormDialogResult result = MessageForm.Show(this.ownerForm, Internationalization.Properties.Resources.SavingNodeSetWithErrorsTitle,
					string.Format(Internationalization.Properties.Resources.SavingNodeSetWithErrorsMessage, arguments.NodeSet.Name, errors),
					Internationalization.Properties.Resources.SavingNodeSetWithErrorsQuestion,
					MessageFormLevel.Warning, MessageFormButtons.OKCancel);
					
				if (result != MessageFormDialogResult.Ok)
				{
					// Cancelling ends the save with an error, so callers see it as not completed
					// and a try-save restores the previous source and URI.
					throw new ApplicationErrorException("SavingNodeSetWithErrorsMessage", arguments.NodeSet.Name, errors);
				}
			}

			switch (this.Source)
			{
				case NodeSetSource.XML:
                    this.secureSave(arguments.NodeSet, this.URI, arguments.FileLock);
					break;

				case NodeSetSource.SQL:
					// A pre-confirmed save erases existing data without asking. Otherwise the user
					// must confirm, and declining throws so the caller sees a failed save.
					if (!GenericDataAccess.IsEmpty && arguments.preConfirmed)
					{
						this.GenericDataAccess.Erase();
					}
					else if (!GenericDataAccess.IsEmpty)
					{
						MessageFormDialogResult result = MessageForm.Show(this.ownerForm, 
																		Internationalization.Properties.Resources.DatabaseNotEmptyTitle,
																		Internationalization.Properties.Resources.DatabaseNotEmptyMessage, 
																		Internationalization.Properties.Resources.DatabaseNotEmptyQuestion, 
																		MessageFormLevel.Warning, MessageFormButtons.OKCancel);
						if (result != MessageFormDialogResult.Ok)
						{
							throw new ApplicationErrorException("DatabaseNotEmptyMessage");
						}
						this.GenericDataAccess.Erase();						
					}

					DataBaseMirroring dbMirroring = new SQLServerMirroring(this.GenericDataAccess);
					// The database must be empty at this point: either it was found empty, or it
					// was erased above.
					dbMirroring.SaveNodeSetInDB(arguments.NodeSet, true);
					
					break;
			}
			
		}

		private void secureSave(NodeSet nodeSet, string destinationPath, FileLock fileLock)
		{
			//
			//Create Temporary File
			//
            string directory = System.IO.Path.GetTempPath();
            // The node set is first written to a unique temporary file. A failure during
            // serialization then leaves the locked destination file untouched.
            string tempFile = FileTools.BuildUniqueFileName(directory + "nodeSet", ".temp.gz");
            
            try
            {
				//
				//Save file inside temporary file
                //
                ComNodeSet.Save(nodeSet, tempFile, destinationPath.ToLower().EndsWith(".gz"));
            
				//
				//Open steam for temporary file
				//
				Stream file = new FileStream(tempFile, FileMode.Open);
				
				//
				//copy temporary file inside fileSream
				//     
				fileLock.FileStream.SetLength(0);
				
				int read;
				byte[] buffer = new Byte[bufferSize];
                while ((read = file.Read(buffer, 0, bufferSize)) != 0)
                {
                    // Writing goes through the lock's own stream, so the file stays locked for the
                    // whole save and no second handle is needed.
                    fileLock.FileStream.Write(buffer, 0, read);
                }
                fileLock.FileStream.Flush();
                file.Close();
            }
            finally
            {

				//
				//Delete temporary file
				//
                if (File.Exists(tempFile))
                {
                    // The temporary file is deleted whether or not the save succeeded.
                    File.Delete(tempFile);
                }
            }
        }
        /// <summary>
        /// Copy chunk size in bytes. For example, a 10,000-byte file is copied in reads of 4096,
        /// 4096 and 1808 bytes.
        /// </summary>
        private static int bufferSize = 4096;
		#endregion

	}
}
