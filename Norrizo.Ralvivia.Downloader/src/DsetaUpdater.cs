/*
 * Keeps the client's XML settings file and drives updates of the framework client, its add-on
 * services and its updating dictionaries. The file records the installation directory, update
 * preferences, proxy settings and the installed versions. DsetaUpdater loads DsetaUpdaterSettings
 * into memory and wraps the client entry and each installed service entry in ServiceInfo objects
 * keyed by service name; Save rebuilds the settings from those objects before writing. The
 * machine-wide folder is tried first, the per-user folder is the fallback for writes, and Load
 * reads whichever copy was written later. Most operations catch UnauthorizedAccessException, ask
 * Impersonation for elevation through ParentForm, rerun themselves and then undo it, rethrowing
 * when elevation is refused.
 */
namespace Norrizo.Ralvivia.Downloader
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Reflection;	
	using System.Xml;
	using System.Xml.Serialization;
	using System.Windows.Forms;
	using Norrizo.Ralvivia;
	using Norrizo.Ralvivia.ClientControls;
	using Norrizo.Tools.Common;
	using Norrizo.Tools.Gui;
	
	/// <summary>
	/// Facade over the settings file and the ServiceInfo entries; the public constructors read or
	/// create the file, and the private one serves the static standalone update path.
	/// </summary>
	public class DsetaUpdater
	{
		/// <summary>
		/// Primary settings location under common application data, shared by every user of the
		/// machine.
		/// </summary>
		private static string dsetaClientFolderPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), @"Norrizo\Dseta Framework Client");
		/// <summary>
		/// Per-user location used when writing the machine-wide file is denied; Load also prefers
		/// it when it is the more recently written copy.
		/// </summary>
		private static string altDsetaClientFolderPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), @"Norrizo\Dseta Framework Client");
		private const string cstDicosDirectoryName = "UpdatingDictionaries";

		public Form ParentForm;
		private readonly string updaterConfigFile;
		private readonly string altUpdaterConfigFile;
		/// <summary>
		/// In-memory settings; Save overwrites its client entry and service list from
		/// dsetaClientServiceInfo and serviceInfos, so changes made straight to those parts of
		/// content are lost on the next Save.
		/// </summary>
		private DsetaUpdaterSettings content;
		/// <summary>
		/// True only for instances made by the private constructor; UpdateService passes it to
		/// ServiceInfo.GetServiceDirectory when no manifest URL is given.
		/// </summary>
		public readonly bool IsStandaloneServiceUpdater;

		/// <summary>
		/// Entry for the framework client itself; getServiceInfo returns it when asked for a null
		/// service name.
		/// </summary>
		private ServiceInfo dsetaClientServiceInfo = null;
		/// <summary>
		/// Installed add-on services keyed by name; Load fills it with Add, so a file that lists
		/// one name twice fails to load.
		/// </summary>
		private Dictionary<string, ServiceInfo> serviceInfos = new Dictionary<string, ServiceInfo>();

		#region Constructor
		/// <summary>
		/// Reads the existing settings or writes defaults, then fills a missing installation
		/// directory with the parent of the running assembly's folder, e.g. an assembly in
		/// C:\App\bin gives C:\App.
		/// </summary>
		public DsetaUpdater(Form parentForm)
		{
			ParentForm = parentForm;
			IsStandaloneServiceUpdater = false;

			this.updaterConfigFile = Path.Combine(dsetaClientFolderPath, BranchInfo.ConfigFileName);
			this.altUpdaterConfigFile = Path.Combine(altDsetaClientFolderPath, BranchInfo.ConfigFileName);

			content = new DsetaUpdaterSettings();
			Load();

			if (this.InstallationDirectory == null)
			{
				this.InstallationDirectory = Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName;
			}

			// Makes sure a client entry exists before Save or any manifest download reads
			// dsetaClientServiceInfo.
			if (dsetaClientServiceInfo == null)
			{
				this.dsetaClientServiceInfo = new ServiceInfo(null, this);
			}
		}

		/// <summary>
		/// Builds settings for a first installation without reading any file; nothing is written
		/// until Save, which then replaces any existing file and, with serviceInfos empty, records
		/// no add-on services.
		/// </summary>
		public DsetaUpdater(Form parentForm, string installationDirectory, string dsetaClientVersion)
		{
			ParentForm = parentForm;
			IsStandaloneServiceUpdater = false;

			this.updaterConfigFile = Path.Combine(dsetaClientFolderPath, BranchInfo.ConfigFileName);
			this.altUpdaterConfigFile = Path.Combine(altDsetaClientFolderPath, BranchInfo.ConfigFileName);

			this.content = new DsetaUpdaterSettings();
			this.content.InstallationDirectory = installationDirectory;
			this.content.DsetaClientUpdaterSettings = new ServiceInfoSettings();
			this.content.DsetaClientUpdaterSettings.Version = dsetaClientVersion;
			this.content.DsetaClientUpdaterSettings.About = "Version created while the initial installation of the Dseta Framework Client.";
			this.content.DsetaClientUpdaterSettings.LastCheckedVersion = dsetaClientVersion;
			// Stored as text in the current culture's date format.
			this.content.DsetaClientUpdaterSettings.LastCheckedDate = DateTime.Now.ToString();

			this.dsetaClientServiceInfo = new ServiceInfo(content.DsetaClientUpdaterSettings, this);
			this.serviceInfos.Clear();
		}

		/// <summary>
		/// ParentForm stays null here, so impersonation prompts get no owner form. The given
		/// directory replaces the one read by Load and reaches the file when UpdateService saves.
		/// </summary>
		private DsetaUpdater(string installationDirectory)
		{
			IsStandaloneServiceUpdater = true;
			this.updaterConfigFile = Path.Combine(dsetaClientFolderPath, BranchInfo.ConfigFileName);
			this.altUpdaterConfigFile = Path.Combine(altDsetaClientFolderPath, BranchInfo.ConfigFileName);
			Load();
			this.content.InstallationDirectory = installationDirectory;
		}
		#endregion

		#region Load and save configuration file
		/// <summary>
		/// Returns true once the file is written. When both locations deny access, the outer
		/// handler elevates and reruns the whole Save. Any other failure is shown to the user and
		/// gives false; the message names the machine-wide path even if the per-user one was tried.
		/// </summary>
		public bool Save()
		{
			try
			{
				// Snapshots each ServiceInfo's settings; InstalledServices is rebuilt in the
				// dictionary's enumeration order.
				content.DsetaClientUpdaterSettings = dsetaClientServiceInfo.GetSettings();
				content.InstalledServices.Clear();
				foreach (ServiceInfo aServiceInfo in serviceInfos.Values)
				{
					content.InstalledServices.Add(aServiceInfo.GetSettings());
				}

				try
				{
					tryToSave(updaterConfigFile);
				}
				catch (UnauthorizedAccessException)
				{
					tryToSave(altUpdaterConfigFile);
				}

				return true;
			}
			catch (UnauthorizedAccessException)
			{
				if (Impersonation.Impersonate(ParentForm))
				{
					try
					{
						// The retry starts again from the machine-wide path, now with elevated
						// rights.
						return Save();
					}
					finally
					{
						Impersonation.UndoImpersonation();
					}
				}
				else
				{
					throw;
				}
			}
			catch (Exception e)
			{
				MessageForm.Show(ParentForm, "Failed to save to '" + updaterConfigFile + "' configuration file.", e);
			}
			return false;
		}
		
		/// <summary>
		/// Creates the target folder first; an access error here or in the write reaches the
		/// caller's handler.
		/// </summary>
		private void tryToSave(string path)
		{
			string directoryPath = Path.GetDirectoryName(path);
			if (! Directory.Exists(directoryPath))
			{
				Directory.CreateDirectory(directoryPath);
			}
			content.Save(path);
		}
		
		/// <summary>
		/// Picks a file, deserializes it, then rebuilds every ServiceInfo, discarding unsaved
		/// in-memory changes. If the per-user copy was written after the machine-wide one, the
		/// per-user copy is read.
		/// </summary>
		public void Load()
		{
			try
			{
				string path = updaterConfigFile;
				if ( File.Exists(altUpdaterConfigFile) )
				{
					// Use the file from user's AppData folder if the one from all users' AppData folder is missing
					// OR if the file from user's AppData folder is 'newer'
					if ( !File.Exists( updaterConfigFile ) || new System.IO.FileInfo(altUpdaterConfigFile).LastWriteTime > new System.IO.FileInfo(updaterConfigFile).LastWriteTime )
					{
						path = altUpdaterConfigFile;
					}
				}

				// When neither file exists, defaults are written to the machine-wide path. In this
				// branch InstallationDirectory is the parent of the assembly's folder, as in the
				// public constructor fallback.
				if (! File.Exists(path))
				{
					content = new DsetaUpdaterSettings();
					content.InstallationDirectory = Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName;
					content.Save( updaterConfigFile );
				}
				else
				{
					content = DsetaUpdaterSettings.Load(path);
				}
				
				// The client entry wraps whatever settings the file held, which is null right
				// after the defaults are written.
				this.dsetaClientServiceInfo = new ServiceInfo(content.DsetaClientUpdaterSettings, this);
				this.serviceInfos.Clear();
				foreach (ServiceInfoSettings settings in content.InstalledServices)
				{
					ServiceInfo serviceInfo = new ServiceInfo(settings, this);
					// Add throws on a duplicate service name; the general handler below reports
					// that as an invalid file.
					this.serviceInfos.Add(settings.ServiceName, serviceInfo);
				}
			}
			catch (UnauthorizedAccessException)
			{
				if (Impersonation.Impersonate(ParentForm))
				{
					try
					{
						Load();
					}
					finally
					{
						Impersonation.UndoImpersonation();
					}
				}
				else
				{
					throw;
				}
			}
			catch (FileNotFoundException)
			{
				throw;
			}
			catch (Exception e)
			{
				// Malformed XML and other load errors all reach callers as FileNotFoundException,
				// keeping the inner exception for detail.
				throw new FileNotFoundException("The updater config file is not valid.\n" + e.Message, e);
			}
		}
		#endregion
		
		
		#region DSeta Settings
		public string DsetaClientManifestURL
		{
			get { return Properties.Settings.Default.DsetaClientManifestURL; }
		}
		
		/// <summary>
		/// Builds a new RSAKey from the application settings on every read.
		/// </summary>
		public IEncryptionKey Key
		{
			get { return new RSAKey(KeyModulus, KeyExponent); }
		}
		
		public string KeyModulus
		{
			get { return Properties.Settings.Default.DefaultModulus; }
		}
			
		public string KeyExponent
		{
			get { return Properties.Settings.Default.DefaultExponent; }
		}
		#endregion
		
		public bool UseProxy
		{
			// Reports false when no ProxySettings exist, even if the flag is set. The proxy
			// accessors below read and write through ProxySettings, so they require it to be
			// present.
			get { return content.UseProxy && content.ProxySettings != null; }
			set { content.UseProxy = value; }
		}

		public string ProxyAuthenticationLogin
		{
			get { return content.ProxySettings.Login; }
			set { content.ProxySettings.Login = value; }
		}
		
		public string ProxyAuthenticationPWD
		{
			get { return content.ProxySettings.PWD; }
			set { content.ProxySettings.PWD = value; }
		}
		
		public string ProxyAuthenticationMode
		{
			get { return content.ProxySettings.Mode; }
			set { content.ProxySettings.Mode = value; }
		}
			
		public string ProxyAuthenticationDomain
		{
			get { return content.ProxySettings.Domain; }
			set { content.ProxySettings.Domain = value; }
		}		
			
		public string ProxyAuthenticationProxyAndPort
		{
			get { return content.ProxySettings.ProxyAndPort; }
			set { content.ProxySettings.ProxyAndPort = value; }
		}
		
		public UpdateMode DefaultUpdateMode
		{
			get { return content.DefaultUpdateMode; }
			set
			{
				content.DefaultUpdateMode = value;
			}
		}
		
		
		public int DownloadDelay
		{
			get { return content.DownloadDelay; }
			set { content.DownloadDelay = value; }
		}
		
		public string DownloadDelayAsString
		{
			// A delay of -1 is shown as empty text, but empty text is stored as 0, so clearing the
			// field turns -1 into 0. Text that is not an integer makes Convert.ToInt32 throw
			// FormatException.
			get	{ return DownloadDelay == -1 ? "" : DownloadDelay.ToString(); }
			set { if(value.Length == 0) DownloadDelay = 0; else DownloadDelay = Convert.ToInt32(value); }
		}

		#region Install and uninstall services
		/// <summary>
		/// Registers the service, replacing any entry of the same name, then copies the given files
		/// into its folder and saves. Copy failures are collected per file rather than stopping the
		/// loop. Returns the service folder.
		/// </summary>
		public string InstallService(string serviceName, string version, string[] localAddOnFiles)
		{
			try
			{
				ServiceInfo newServiceInfo = new ServiceInfo(serviceName, version, this);
				serviceInfos[serviceName] = newServiceInfo;

				string addonDir = newServiceInfo.ServiceDirectory;
				string errorMessage = "";

				if (!Directory.Exists(addonDir))
				{
					Directory.CreateDirectory(addonDir);
				}

				foreach (string localFile in localAddOnFiles)
				{
					string destinationFile = Path.Combine(addonDir, Path.GetFileName(localFile));
					try
					{
						FileInfo fileInfo = new FileInfo(destinationFile);
						if (fileInfo.Exists)
						{
							// Clears the read-only flag first, because deleting a read-only file
							// fails.
							fileInfo.IsReadOnly = false;
							fileInfo.Delete();
						}
						File.Copy(localFile, destinationFile, true);
					}
					catch (Exception error)
					{
						if (errorMessage.Length > 0)
						{
							errorMessage += Environment.NewLine;
						}
						errorMessage += " - " + destinationFile + " (" + error.Message + ")";
					}
				}

				if (!string.IsNullOrEmpty(errorMessage))
				{
					// Throwing here skips the Save below, so the entry added to serviceInfos stays
					// in memory but reaches the file only on a later Save.
					throw new ApplicationException("Some files could not be installed:" + Environment.NewLine + Environment.NewLine + errorMessage + Environment.NewLine + Environment.NewLine + "The installation will complete anyway, but the product behaviour may be unstable.");
				}

				Save();

				return newServiceInfo.ServiceDirectory;
			}
			catch (UnauthorizedAccessException)
			{
				if (Impersonation.Impersonate(ParentForm))
				{
					try
					{
						// The retry builds a fresh ServiceInfo and copies every file again.
						return InstallService(serviceName, version, localAddOnFiles);
					}
					finally
					{
						Impersonation.UndoImpersonation();
					}
				}
				else
				{
					throw;
				}
			}
		}


		/// <summary>
		/// Names with no entry are ignored. Otherwise the folder and everything in it is deleted,
		/// the entry is dropped and the file is saved.
		/// </summary>
		public void UninstallService(string serviceName)
		{
			try
			{
				ServiceInfo service = getServiceInfo(serviceName);
				if (service != null)
				{
					if (Directory.Exists(service.ServiceDirectory))
					{
						Directory.Delete(service.ServiceDirectory, true);
					}
					this.serviceInfos.Remove(serviceName);

					Save();
				}
			}
			catch (UnauthorizedAccessException)
			{
				if (Impersonation.Impersonate(ParentForm))
				{
					try
					{
						UninstallService(serviceName);
					}
					finally
					{
						Impersonation.UndoImpersonation();
					}
				}
				else
				{
					throw;
				}
			}
		}
		#endregion

		#region Update services
		/// <summary>
		/// Uses the parent of the calling assembly's folder as the installation directory and
		/// reports no progress.
		/// </summary>
		public static void UpdateStandAloneService(string serviceName, string serverManifestURL, string publicKey)
		{
			string installationDirectory = Directory.GetParent(Path.GetDirectoryName(Assembly.GetCallingAssembly().Location)).FullName;
			UpdateStandAloneService(null, serviceName, serverManifestURL, publicKey, installationDirectory);
		}
		
		public static void UpdateStandAloneService(IProgressReporter progressReporter, string serviceName, string serverManifestURL, string publicKey, string installationDirectory)
		{
			// A fresh instance loads the shared settings file, so a standalone update sees the
			// same installed services as the client.
			DsetaUpdater aSelfUpdater = new DsetaUpdater(installationDirectory);
			aSelfUpdater.UpdateService(progressReporter, serviceName, serverManifestURL, publicKey);
		}

		/// <summary>
		/// Returns the folder the caller should run from. With no URL, it logs a warning and
		/// computes the folder without any download. Once a service has an entry, any update
		/// failure is logged and its current folder is returned. Because the inner handler catches
		/// access errors too, elevation is reached only for services that had no entry.
		/// </summary>
		public string UpdateService(IProgressReporter progressReporter, string serviceName, string serverManifestURL, string publicKey)
		{
			try
			{
				if (string.IsNullOrEmpty(serverManifestURL))
				{
					Log.Warning("The URL of the Addon's updater is missing.");
					return ServiceInfo.GetServiceDirectory(this.InstallationDirectory, serviceName, this.IsStandaloneServiceUpdater);
				}
				try
				{
					ServiceInfo updatedServiceInfo = updateService(progressReporter, serviceName, serverManifestURL.Trim(), publicKey);
					// Downloaded files are installed only after updateService succeeds, and
					// settings are saved only after installation.
					updatedServiceInfo.InstallDownloadedFiles(progressReporter);
					Save();
					return updatedServiceInfo.ServiceDirectory;
				}
				catch (Exception error)
				{
					ServiceInfo serviceInfo = getServiceInfo(serviceName);
					if (serviceInfo != null)
					{
						Log.DsetaError(error.Message);
						return serviceInfo.ServiceDirectory;
					}
					else
					{
						throw;
					}
				}
			}
			catch (UnauthorizedAccessException)
			{
				if (Impersonation.Impersonate(ParentForm))
				{
					try
					{
						return UpdateService(progressReporter, serviceName, serverManifestURL, publicKey);
					}
					finally
					{
						Impersonation.UndoImpersonation();
					}
				}
				else
				{
					throw;
				}
			}
		}

		/// <summary>
		/// For a known service, fetches the manifest and downloads only when needed. For an unknown
		/// one, the ServiceInfo constructor does the first fetch and the new entry is added. The
		/// key is parsed first, so a malformed key fails both paths.
		/// </summary>
		private ServiceInfo updateService(IProgressReporter progressReporter, string serviceName, string serverManifestURL, string publicKey)
		{
			RSAKey aKey = RSAKey.FromXmlString(publicKey);
			ServiceInfo serviceInfo = getServiceInfo(serviceName);
			if (serviceInfo != null)
			{
				if (progressReporter != null)
				{
					progressReporter.ReportInfo("The version '" + serviceInfo.InstalledVersion + "' of " + serviceName + " is installed");
				}
				ServerManifest serverManifest = downloadServerManifest(progressReporter, serviceInfo, serverManifestURL);
				updateIfNecessary(progressReporter, serviceInfo, serverManifest, aKey, false);
			}
			else
			{
				serviceInfo = new ServiceInfo(progressReporter, serviceName, serverManifestURL, aKey, this);
				this.serviceInfos.Add(serviceName, serviceInfo);
			}

			return serviceInfo;
		}

		/// <summary>
		/// Order: fetch the manifest, check the installer version, refresh dictionaries unless
		/// updates are OFF, then download the client if needed. Returns true only when a download
		/// happened and settings were saved.
		/// </summary>
		public bool UpdateFrameworkClientIfNecessary(IProgressReporter progressReporter, bool forceGetLatestVersion, string updatingDictionariesDirectory)
		{
			try
			{
				ServerManifest aServerManifest = downloadServerManifest(progressReporter, dsetaClientServiceInfo, DsetaClientManifestURL);
				
				// Versions are compared part by part, numerically where both parts are numbers.
				// For example, "2.9" sorts before "2.10". An empty stored version
				// skips this check.
				if ( !string.IsNullOrEmpty( content.InstallationRuleSetVersion ) && compareVersions( content.InstallationRuleSetVersion, aServerManifest.LastMSICriticalVersion ) < 0) // If installation rule set version stored is anterior to the last MSI critical version, throw an exception to force a MSI update
				{
					// Raised before any download, so nothing changes on disk when the installer
					// itself is too old.
					throw new ObsoleteMSIVersionException();
				}

				if (DefaultUpdateMode != UpdateMode.OFF)
				{
					// The stored rule-set version is the oldest dictionary version requested.
					List<string> dicosToDownload = this.getDictionariesToDownload(aServerManifest, updatingDictionariesDirectory, content.InstallationRuleSetVersion);
					updateDictionaries(progressReporter, aServerManifest, dicosToDownload, updatingDictionariesDirectory);
				}
				if (updateIfNecessary(progressReporter, dsetaClientServiceInfo, aServerManifest, Key, forceGetLatestVersion))
				{
					Save();
					return true;
				}
				else
				{
					return false;
				}
			}
			catch (UnauthorizedAccessException)
			{
				if (Impersonation.Impersonate(ParentForm))
				{
					try
					{
						// The elevated retry forces a download whatever the caller passed.
						return UpdateFrameworkClientIfNecessary(progressReporter, true, updatingDictionariesDirectory);
					}
					finally
					{
						Impersonation.UndoImpersonation();
					}
				}
				else
				{
					throw;
				}
			}
		}

		/// <summary>
		/// True means a download ran; installing the files is left to the caller, as UpdateService
		/// does with InstallDownloadedFiles.
		/// </summary>
		private bool updateIfNecessary(IProgressReporter progressReporter, ServiceInfo serviceInfo, ServerManifest serverManifest, IEncryptionKey publicKey, bool forceGetLatestVersion)
		{
			if (forceGetLatestVersion || serviceInfo.NeedsToContactServer(serverManifest))
			{
				serviceInfo.DownloadLatestVersion(progressReporter, serverManifest, publicKey);
				return true;
			}
			else
			{
				if (progressReporter != null)
				{
					progressReporter.ReportProgress(100, "The " + serviceInfo.GetServiceLabel() + " is up-to-date");
				}
				return false;
			}
		}

		/// <summary>
		/// Negative when left sorts first. If either value is null, string.Compare decides, and
		/// null sorts before any text. Otherwise dot-separated parts are compared pairwise, and if
		/// all shared parts match the version with fewer parts sorts first, so "1.2" sorts before
		/// "1.2.0".
		/// </summary>
		internal static int compareVersions(string left, string right)
		{
			if (left == null || right == null)
			{
				return string.Compare(left, right);
			}
			string[] leftParts = left.Split('.');
			string[] rightParts = right.Split('.');
			for (int i = 0; i < Math.Min(leftParts.Length, rightParts.Length); i++)
			{
				int leftNumber, rightNumber;
				// Numeric only when both parts parse; if the left part fails, the right is not
				// parsed and both are compared as text, e.g. "10" against "x".
				int result = int.TryParse(leftParts[i], out leftNumber) && int.TryParse(rightParts[i], out rightNumber)
					? leftNumber.CompareTo(rightNumber)
					: string.Compare(leftParts[i], rightParts[i]);
				if (result != 0)
				{
					return result;
				}
			}
			return leftParts.Length.CompareTo(rightParts.Length);
		}

		private ServerManifest downloadServerManifest(IProgressReporter progressReporter, ServiceInfo serviceInfo, string serverManifestURL)
		{
			return serviceInfo.DownloadServerManifest(progressReporter, serverManifestURL);
		}

		/// <summary>
		/// Drops every add-on entry but leaves their folders on disk, so the next update of each
		/// service takes the new-service path.
		/// </summary>
		public void InvalidateServicesAddOnsVersions()
		{
			this.serviceInfos.Clear();
			this.Save();
		}

		public void InvalidateServicesAddOnsVersions(string serviceName)
		{
			// Saves only when an entry was actually removed.
			if (this.serviceInfos.Remove(serviceName))
			{
				this.Save();
			}
		}
		#endregion

		#region Dictionaries
		/// <summary>
		/// Fetches the client manifest and downloads only published dictionaries from
		/// oldestVersionToGet on that are not already in the directory.
		/// </summary>
		public void UpdateDictionaries(IProgressReporter progressReporter, string oldestVersionToGet, string updatingDictionariesDirectory)
		{
			ServerManifest aServerManifest = downloadServerManifest(progressReporter, dsetaClientServiceInfo, DsetaClientManifestURL);
			List<string> dicosToDownload = this.getDictionariesToDownload(aServerManifest, updatingDictionariesDirectory, oldestVersionToGet);
			updateDictionaries(progressReporter, aServerManifest, dicosToDownload, updatingDictionariesDirectory);
		}

		/// <summary>
		/// Downloads exactly the versions given, without checking what is already installed.
		/// </summary>
		public void UpdateDictionaries(IProgressReporter progressReporter, List<string> dicosToDownload, string updatingDictionariesDirectory)
		{
			ServerManifest aServerManifest = downloadServerManifest(progressReporter, dsetaClientServiceInfo, DsetaClientManifestURL);
			updateDictionaries(progressReporter, aServerManifest, dicosToDownload, updatingDictionariesDirectory);
		}
		
		private void updateDictionaries(IProgressReporter progressReporter, ServerManifest serverManifest, List<string> dicosToDownload, string updatingDictionariesDirectory)
		{
			try
			{
				// The download itself is done by ServerManifest, which gets this updater for its
				// settings.
				serverManifest.DownloadUpdatingDictionaries(progressReporter, dicosToDownload, updatingDictionariesDirectory, this);
			}
			catch (UnauthorizedAccessException)
			{
				if (Impersonation.Impersonate(ParentForm))
				{
					try
					{
						updateDictionaries(progressReporter, serverManifest, dicosToDownload, updatingDictionariesDirectory);
					}
					finally
					{
						Impersonation.UndoImpersonation();
					}
				}
				else
				{
					throw;
				}
			}
		}
		
		/// <summary>
		/// Keeps the manifest's order: published 1.0, 1.1 and 1.2 with 1.1 installed gives 1.0 and
		/// 1.2.
		/// </summary>
		private List<string> getDictionariesToDownload(ServerManifest serverManifest, string updatingDictionariesDirectory, string oldestVersionToGet)
		{
			List<string> publishedDictionaries = serverManifest.GetPublishedDictionariesVersions(oldestVersionToGet);
			IList<string> installedDictionaries = PublishedDictionaryInfo.GetAvailableVersions(updatingDictionariesDirectory);
			List<string> dicosToDownload = new List<string>();
			foreach (string aPublishedDictionary in publishedDictionaries)
			{
				if ( ! installedDictionaries.Contains(aPublishedDictionary))
				{
					dicosToDownload.Add(aPublishedDictionary);
				}
			}
			return dicosToDownload;
		}

		public List<string> GetPublishedDictionaries()
		{
			ServerManifest aServerManifest = downloadServerManifest(null, dsetaClientServiceInfo, DsetaClientManifestURL);
			// A null oldest version is passed to request the manifest's full list.
			return aServerManifest.GetPublishedDictionariesVersions(null);
		}
		#endregion

		#region Parameters accessors
		/// <summary>
		/// Reading this property has side effects. It tells the user about add-ons whose settings
		/// are invalid, uninstalls them and saves. It returns the installation-directory or client
		/// error text, or null when there is none.
		/// </summary>
		public string Error
		{
			get
			{
				string error;
				
				List<string> addonsThatHaveBadSettings = this.content.CheckSettings(out error);
				if (addonsThatHaveBadSettings.Count > 0)
				{
					MessageForm.Show(this.ParentForm, "The configuration of '" + string.Join(", ", addonsThatHaveBadSettings.ToArray()) + "' is not valid", (addonsThatHaveBadSettings.Count > 1 ? "These services" : "This service") + " will be uninstalled", MessageFormLevel.Information);
					foreach(string serviceName in addonsThatHaveBadSettings)
					{
						this.UninstallService( serviceName );
					}
					Save();
				}
				
				return error;
			}
		}
		
		public bool IsValid
		{
			// Each read runs the Error getter, so each read can prompt and uninstall.
			get { return Error == null; }
		}
		#endregion

		#region Version Explorer
		public Form CreateServerManifestViewer()
		{
			ServerManifest aServerManifest = downloadServerManifest(null, dsetaClientServiceInfo, DsetaClientManifestURL);
			return new ServerManifestViewer(aServerManifest);
		}
		#endregion

		#region High Level
		public string InstallationDirectory
		{
			get { return this.content.InstallationDirectory; }
			set { this.content.InstallationDirectory = value; }
		}

		/// <summary>
		/// Sibling "Templates" folder of the installation directory, e.g. C:\App\Client gives
		/// C:\App\Templates; null when no directory is set.
		/// </summary>
		public string TemplatesDirectory
		{
			get
			{
				string directoryPath = this.InstallationDirectory;
				return string.IsNullOrEmpty(directoryPath)
					? null
					: Path.Combine(Directory.GetParent(directoryPath).FullName, "Templates");
			}
		}
		
		/// <summary>
		/// Store the Rule Set Version installed at each successful installation for further check
		/// </summary>
		public void SetInstallationRuleSetVersion(string ruleSetVersion)
		{
			// Read back by UpdateFrameworkClientIfNecessary; written to the file only by a later
			// Save.
			content.InstallationRuleSetVersion = ruleSetVersion;
		}

		public void SetDownloadAllDictionaries(bool value)
		{
			content.DownloadAllDictionaries = value;
		}

		public IEnumerable<string> GetInstalledServices()
		{
			// Returns the dictionary's live key view, so installing or removing services while
			// enumerating it throws.
			return serviceInfos.Keys;
		}

		public UpdateMode GetUpdateMode(string serviceName)
		{
			ServiceInfo serviceInfo = getServiceInfo(serviceName);
			// A null name gives the client's mode; an unknown name gives DEFAULT.
			return serviceInfo != null ? serviceInfo.UpdateMode : UpdateMode.DEFAULT;
		}

		public void SetUpdateMode(string serviceName, UpdateMode updateMode)
		{
			ServiceInfo serviceInfo = getServiceInfo(serviceName);
			if (serviceInfo != null)
			{
				// Changes only the in-memory entry until Save.
				serviceInfo.UpdateMode = updateMode;
			}
		}

		public string GetInstalledVersion(string serviceName)
		{
			ServiceInfo serviceInfo = getServiceInfo(serviceName);
			return serviceInfo == null ? null : serviceInfo.InstalledVersion;
		}
		
		/// <summary>
		/// Return the description of the installed version of a service.
		/// </summary>
		/// <param name="serviceName">Service name</param>
		public string GetInstalledVersionDescription(string serviceName)
		{
			ServiceInfo serviceInfo = getServiceInfo(serviceName);
			return serviceInfo == null ? null : serviceInfo.AboutInstalledVersion;
		}
		
		public string GetLastCheckedVersion(string serviceName)
		{
			ServiceInfo serviceInfo = getServiceInfo(serviceName);
			return serviceInfo == null ? null : serviceInfo.LastCheckedVersion;
		}
		
		/// <summary>
		/// Keep the last version of the Framework Client found when asking for its passed an installation version 
		/// compatibility test
		/// </summary>
		/// <param name="lastVersion">Last version of the Framework Client found</param>
		public void SetFrameworkLastVersion( string lastVersion )
		{
			// Updates the client entry only in memory; Save copies it into the file.
			this.dsetaClientServiceInfo.LastCheckedVersion = lastVersion;
		}
			
		public string GetLastCheckDate(string serviceName)
		{
			ServiceInfo serviceInfo = getServiceInfo(serviceName);
			// Formatted with the current culture's short date pattern.
			return serviceInfo == null ? null : serviceInfo.LastCheckedDate.ToShortDateString();
		}

		/// <summary>
		/// A null name means the framework client; an unknown name gives null.
		/// </summary>
		private ServiceInfo getServiceInfo(string serviceName)
		{
			ServiceInfo serviceInfo = null;
			if (serviceName == null)
			{
				serviceInfo = this.dsetaClientServiceInfo;
			}
			else if (this.serviceInfos.ContainsKey(serviceName))
			{
				serviceInfo = this.serviceInfos[serviceName];
			}
			return serviceInfo;
		}

		/// <summary>
		/// Always the machine-wide Temp folder, with no per-user fallback; creating it may require
		/// elevation.
		/// </summary>
		public string GetTempDirectory()
		{
			string directoryPath = Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"Norrizo\Dseta Framework Client\Temp");

			if (!Directory.Exists(directoryPath))
			{
				try
				{
					Directory.CreateDirectory(directoryPath);
				}
				catch (UnauthorizedAccessException)
				{
					if (Impersonation.Impersonate(ParentForm))
					{
						try
						{
							return GetTempDirectory();
						}
						finally
						{
							Impersonation.UndoImpersonation();
						}
					}
					else
					{
						throw;
					}
				}
			}
			return directoryPath;
		}

		/// <summary>
		/// Removes the Temp folder only when it holds no files and no subfolders; it returns null
		/// in every case.
		/// </summary>
		public string CleanTempDirectory()
		{
			string tempDir = this.GetTempDirectory();
			if (Directory.GetFiles(tempDir).Length == 0 && Directory.GetDirectories(tempDir).Length == 0)
			{
				try
				{
					Directory.Delete(tempDir);
				}
				catch (UnauthorizedAccessException)
				{
					if (Impersonation.Impersonate(ParentForm))
					{
						try
						{
							return CleanTempDirectory();
						}
						finally
						{
							Impersonation.UndoImpersonation();
						}
					}
					else
					{
						throw;
					}
				}
			}
			return null;
		}
		#endregion
	}
	
	#region DsetaUpdaterSettings
	/// <summary>
	/// Settings persisted with XmlSerializer; each public field becomes an element, and fields
	/// missing from a file keep the defaults set below.
	/// </summary>
	[Serializable]
	public class DsetaUpdaterSettings
	{
		public const string CstDsetaClientManifestURL = "http://updates.example/DsetaUpdater/V02/Manifest.xml";
		public const string CstDsetaClientUpdatingDictionariesURL = "http://updates.example/DsetaUpdater/V02/UpdatingDictionaries";
		public const string CstDsetaClientPublicKeyModulus = "xsL63mN4biDz5f7Wt544Am62WNFjcuMkUg4CJCaKTl3ON5yJeTOy6R/nCJWLjMJBXRjopJJ78KTIsECs8yrevzp7N8FjqO/AXj6fIjvXiPM01yEastsHwaMFMMgzsKbVuzL+CLsUNQhbLakxB//fZFBJ0I+EfJmzDnR1oDXZbAc=";
		public const string CstDsetaClientPublicKeyExponent = "AQAB";
		
		/// <summary>
		/// Built once from the two constants when the type is first used.
		/// </summary>
		public static readonly RSAKey CstDsetaClientRsaKey = new RSAKey(CstDsetaClientPublicKeyModulus, CstDsetaClientPublicKeyExponent);
		
		public UpdateMode DefaultUpdateMode = UpdateMode.NOTIFY;
		/// <summary>
		/// -1 is the value DownloadDelayAsString shows as empty text.
		/// </summary>
		public int DownloadDelay = -1;
		public string InstallationDirectory = null;
		public string InstallationRuleSetVersion = null;
		public bool UseProxy = false;
		public ProxySettings ProxySettings = null;
		public bool DownloadAllDictionaries = false;
		public ServiceInfoSettings DsetaClientUpdaterSettings;
		/// <summary>
		/// Each entry is written as a Service element inside InstalledServices.
		/// </summary>
		[XmlArrayItem("Service")]
		public List<ServiceInfoSettings> InstalledServices = new List<ServiceInfoSettings>();

		
		/// <summary>
		/// Creates the folder if needed and deletes any existing file first, because File.OpenWrite
		/// does not truncate and a shorter document would otherwise leave old bytes at the end.
		/// </summary>
		public void Save(string filePath)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(DsetaUpdaterSettings));
			System.IO.Stream stream;
			string directoryPath = Path.GetDirectoryName(filePath);
			if (!Directory.Exists(directoryPath))
			{
				Directory.CreateDirectory(directoryPath);
			}
			if (File.Exists(filePath))
			{
				File.Delete(filePath);
			}
			stream = File.OpenWrite(filePath);
			try
			{
				serializer.Serialize(stream, this);
			}
			finally
			{
				if (stream != null) stream.Dispose();
				stream.Close();
			}
		}
		
		/// <summary>
		/// Throws FileNotFoundException when the path is absent. FileShare.ReadWrite allows reading
		/// while another process holds the file open. DTDs are prohibited and no resolver is set,
		/// so no external entities are fetched.
		/// </summary>
		public static DsetaUpdaterSettings Load(string filePath)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(DsetaUpdaterSettings));
			System.IO.Stream stream;
			if (! File.Exists(filePath))
			{
				throw new FileNotFoundException("ComDsetaUpdater file not found.", filePath);
			}
			stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
			try
			{
				XmlReaderSettings readerSettings = new XmlReaderSettings();
				readerSettings.DtdProcessing = DtdProcessing.Prohibit;
				readerSettings.XmlResolver = null;
				using (XmlReader reader = XmlReader.Create(stream, readerSettings))
				{
					return (DsetaUpdaterSettings) serializer.Deserialize(reader);
				}
			}
			finally
			{
				if (stream != null) stream.Dispose();
				stream.Close();
			}
		}

		/// <summary>
		/// Verifies the configuration of the installed services.
		/// </summary>
		/// <returns>The names of the installed services whose settings are not valid.</returns>
		/// Services without a name whose settings are not valid are removed from the list.
		public List<string> CheckSettings(out string error)
		{
			// Starts null; if the client check adds text, the null prefix concatenates as empty.
			error = null;
			
			// With updates OFF nothing is checked and nothing is reported.
			if (DefaultUpdateMode == UpdateMode.OFF)
			{
				return new List<string>();
			}
			
			// A missing directory is reported alone; service settings are then not checked.
			if (InstallationDirectory == null)
			{
				error = "The Installation Directory is missing.";
				return new List<string>();
			}
			
			List<string> badServices = new List<string>();

			// DsetaClientUpdaterSettings is null after a first-run default file, and its
			// check is then skipped.
			string messageError = DsetaClientUpdaterSettings != null ? DsetaClientUpdaterSettings.Error : null;
				
			if (messageError != null)
			{
				error = error + "Settings of the Dseta Framework Client application is not valid:\n" + messageError + "\n";
			}
			
			// Iterates a copy so unnamed invalid entries can be removed from InstalledServices
			// inside the loop.
			foreach (ServiceInfoSettings settings in new List<ServiceInfoSettings>(InstalledServices))
			{
				messageError = settings.Error;
				if (messageError != null)
				{
					if (settings.ServiceName != null)
					{
						badServices.Add(settings.ServiceName);
					}
					else
					{
						InstalledServices.Remove(settings);
					}
				}
			}

			if (error == "")
			{
				error = null;
			}

			return badServices;
		}
	}
	#endregion
}
