using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using System.Configuration.Install;
using Microsoft.Win32;
using Norrizo.Ralvivia.Downloader;
using Norrizo.Ralvivia.ClientMainForm;

namespace Norrizo.Ralvivia.Deployment
{
	/// <summary>
	/// The Installer class also takes the install parameters from the setup project and 
	/// stores them in a managed installer environnement.
	/// </summary>
	[RunInstaller(true)]
	public class ClientInstaller : System.Configuration.Install.Installer
	{
		#region Constantes

		private const string cstClientVersionParameter = "ClientVersion";
		private const string cstTargetDirParameter = "TargetDir";
		private const string cstUpdaterURLParameter = "UpdaterURL";

		private const string cstClientExeFile = "ClientMainForm.exe";
		private const string cstStarterExeFile = "Starter.exe";
        

		#endregion

		#region Champs

		private string installationDirectory;
		private string binDirectory;

		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Propriétés
		
		/// <summary>
		/// Builds the Starter.exe path from binDirectory, so it is only valid after Install or
		/// Uninstall has set that field.
		/// </summary>
		private string starterExePath
		{
			get
			{
				return Path.Combine(binDirectory, cstStarterExeFile);
			}
		}

        DsetaUpdater dsetaUpdater;


		#endregion

		#region Constructeurs

		public ClientInstaller()
		{
			//This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#endregion

        #region Installeur & Méthodes de la classe Installer

		public override void Uninstall(IDictionary savedState)
		{
			base.Uninstall(savedState);

			// Uninstall appends "\V02" before deriving the bin folder, so the paths match the ones
			// Commit builds. Example: "C:\App\ " becomes "C:\App\V02" and "C:\App\V02\bin".
			installationDirectory = Context.Parameters[cstTargetDirParameter].TrimEnd(' ', '\\') + "\\V02";
			binDirectory = installationDirectory.TrimEnd(' ', '\\') + "\\bin";

			deleteInstalledFiles();
		}

		private void deleteInstalledFiles()
		{
            try
            {
				string dsetaUpdaterFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Norrizo";
				string dsetaFrameworkClientUpdaterFolder = dsetaUpdaterFolder + @"\Dseta Framework Client";

				string configFile = Path.Combine(dsetaFrameworkClientUpdaterFolder, Norrizo.Tools.Common.BranchInfo.ConfigFileName);
				if (File.Exists(configFile))
				{
					// Suppression du fichier de configuration
					File.Delete(configFile);
				}

				#region Deletion of the dseta framework client updater folder (if empty)

				// The folder is removed only when it holds no files at any depth. Empty subfolders
				// do not block the delete, and the recursive flag clears them.
				if (Directory.Exists(dsetaFrameworkClientUpdaterFolder) && Directory.GetFiles(dsetaFrameworkClientUpdaterFolder, "*", SearchOption.AllDirectories).Length == 0)
				{
					Directory.Delete(dsetaFrameworkClientUpdaterFolder, true);
				}

				#endregion

				#region Deletion of the UpdatingDictionaries folder

				string updatingDictionariesFolder = Path.Combine(installationDirectory, "UpdatingDictionaries");
				if (Directory.Exists(updatingDictionariesFolder))
				{
					string[] installedFiles = Directory.GetFiles(updatingDictionariesFolder);

					for (int i = 0; i < installedFiles.Length; i++)
					{
						string installedFile = installedFiles[i];

						// On supprime le accès en lecture seulement sur le fichier
						new FileInfo(installedFile).IsReadOnly = false;

						// On efface le fichier
						File.Delete(installedFile);
					}

					// on détruit le répertoire
					Directory.Delete(updatingDictionariesFolder);
				}

				#endregion

				#region Delete the bin folder

				// on détruit le répertoire des binaires runtimes
				try
				{
					if (Directory.Exists(binDirectory))
					{
						Directory.Delete(binDirectory, true);
					}
				}
					//  Level : catch exception and ignore => the user may have launched Explorer in the folder...
				catch (UnauthorizedAccessException) { }
                				
				#endregion

				#region Deletion of the updater folder (if empty)

				// This runs after the client updater subfolder is removed, so the shared parent
				// can be empty here. It is deleted only when no file remains anywhere beneath it,
				// which leaves data belonging to other applications in place.
				if (Directory.Exists(dsetaUpdaterFolder) && Directory.GetFiles(dsetaUpdaterFolder, "*", SearchOption.AllDirectories).Length == 0)
				{
					Directory.Delete(dsetaUpdaterFolder, true);
				}

				#endregion

            }
            catch (Exception ex)
            {
                displayError("An unexpected issue occured while deleting the install directory:\n" + ex.ToString(),
                    "Error while deleting the install directory.");
            }
        }
      
		public override void Install(IDictionary stateSaver)
		{
			base.Install(stateSaver);
		}

		public override void Commit(IDictionary stateSaver)
        {
			base.Commit(stateSaver);

			// This culture is set on the current thread before the updater is built, so dates and
			// times it formats use yyyy-MM-dd and HH:mm:ss.fff.
			CultureInfo ci = new CultureInfo("en-GB");
			ci.DateTimeFormat.ShortDatePattern = "yyyy'-'MM'-'dd";
			ci.DateTimeFormat.LongTimePattern = "HH':'mm':'ss'.'fff";
			Thread.CurrentThread.CurrentCulture = ci;

			// TargetDir is trimmed of trailing spaces and backslashes so that Path.Combine
			// produces "<dir>\V02\bin".
			installationDirectory = Context.Parameters[cstTargetDirParameter].TrimEnd(' ', '\\');
			binDirectory = Path.Combine(installationDirectory, "V02\\bin");


            dsetaUpdater = new DsetaUpdater(null, binDirectory, MainWindowForm.AssemblyVersion);
			// A delay of zero lets the first update run without waiting.
			dsetaUpdater.DownloadDelay = 0;


			//  On passe le mode en mode INTERNET pour que la requête passe par tout
			//    les points potentiels de passeage à travers internet.
			//  Le mode sera ensuite passé en NORMAL pour faire la mise à jour avec les URLs 
			//    que l'utilisateur avait renseigné
			dsetaUpdater.DefaultUpdateMode = UpdateMode.Internet;

			//  Number of the last InstallationRuleSet make it possible to indicate 
			//    the list of filter used for the updating.
			//  If a new InstallationRuleSet is added this value must by updated.
			dsetaUpdater.SetInstallationRuleSetVersion("2011-02-07.0");

			//  We will install everything in the new (udpater) installation directory
			dsetaUpdater.SetDownloadAllDictionaries(true);

			// The settings take effect only once they are saved. Uninstall deletes the config file
			// this produces.
			dsetaUpdater.Save();
        }

		/// <summary>
		/// Affiche une erreur.
		/// </summary>
		/// <param name="errorBody">
		/// Le corps du message d'erreur.
		/// </param>
		/// <param name="errorTitle">
		/// Le titre du message d'erreur.
		/// </param>
		private void displayError(string errorBody, string errorTitle)
		{
			MessageBox.Show(errorBody, errorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( 
				disposing && 
				components != null
			)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
