/*
 * Loads the client add-ons that the rule set assigns to the connected role, together with an
 * optional TemplateClientAddon and any types registered with ForcePlug, then plugs them all into
 * the host. PlugExternalClientAddons builds a DsetaUpdater. loadAddOnManagerManifest then runs the
 * update on a background worker inside a modal busy form. That worker sets the static
 * clientAddOnsDir and altClientAddOnsDir, which loadAddonFromAssembly reads afterwards, so the
 * update has to finish before any rule set add-on is loaded. Each add-on is found by instantiating
 * the concrete IClientAddon types in its assembly until one reports the expected Name.
 * plugEachClientAddon then calls Plug in list order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Configuration;

using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;

using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Downloader;

namespace Norrizo.Ralvivia.Communication
{
/// <summary>
/// Plug all ClientAddons.
/// </summary>
public static class ClientPlugger
{

	/// <summary>
	/// Packs the three values into the single Argument object that the background worker receives;
	/// loadAddOnManagerManifest_DoWork unpacks it.
	/// </summary>
	private struct UpdateServiceArgs
	{
		public readonly string ServiceName;
		public readonly AddOnManager RsAddonManager;
		public readonly DsetaUpdater Updater;
		
		public UpdateServiceArgs (string serviceName, AddOnManager rsAddonManager, DsetaUpdater updater)
		{
			ServiceName = serviceName;
			RsAddonManager = rsAddonManager;
			Updater = updater;
		}
		
	}

	/// <summary>
	/// Folder returned by the updater for the service. It is written on the worker thread and read
	/// later by loadAddonFromAssembly as the primary search folder.
	/// </summary>
	private static string clientAddOnsDir;
	
	/// <summary>
	/// Fallback folder "AddOns\&lt;service&gt;" under the updater's installation directory, used
	/// when a file is not in clientAddOnsDir.
	/// </summary>
	private static string altClientAddOnsDir;

	/// <summary>
	/// Plug all ClientAddons.
    /// No need to copy these addons during install anymore. addons not found will be downloaded using updater.
    /// </summary>
	/// <param name="service">Used to retrieve the manifest of the update server.</param>
	/// <param name="rsAddonManager">The rsAddonManager used to build lists.</param>
	/// <exception cref="MissingMandatoryAddOnsException">
	/// Thrown when mandatory addons are defined in the RuleSet but are not
	/// correctly installed in the AddOns directory.
	/// </exception>
	public static List<IClientAddon> PlugExternalClientAddons(string service, AddOnManager rsAddonManager, WritableNodeSet.WritableNodeSet writableNodeSet, IPluginHost pluginHost, Role currentRole, ActiveConnection activeConnection, bool plugRuleSetAddons)
	{
		// Disable all the ruleset client addons if the app.config key
		// 'RuleSetClientAddonEnabled' is false. This key is odten used for debug
		// purposes.
		const string RuleSetClientAddonEnabledKey = "RuleSetClientAddonEnabled";

		string enableString = ConfigurationManager.AppSettings[RuleSetClientAddonEnabledKey];
		// A missing key counts as enabled, and only the value "false" disables, in any case.
		// "False" disables; "0" or "no" do not.
		bool enableRuleSetClientAddons = plugRuleSetAddons && (enableString == null || enableString.ToLower() != "false");

		List<IClientAddon> result = new List<IClientAddon>();
		
		// No need to plug the ClientAddOns defined in the ruleset if RuleSetClientAddonEnabled is false.
		if (enableRuleSetClientAddons)
		{
			DsetaUpdater updater;
			try
			{
                // When the host is not a Form, the updater receives null as its parent form.
                updater = new DsetaUpdater(pluginHost as Form);
			}
			catch (FileNotFoundException fnfe) // DsetaUpdater can't find its config file !
			{
				Assembly updaterAssembly = Assembly.GetExecutingAssembly();
				// The install directory is the parent of the folder holding this assembly. For
				// "<root>\bin\x.dll" it gives "<root>".
				string installDirectory = Directory.GetParent(System.IO.Path.GetDirectoryName(updaterAssembly.Location)).FullName;
                updater = new DsetaUpdater(pluginHost as Form, installDirectory, pluginHost.HostAssemblyVersion);
				// Saves the rebuilt configuration so the next start can find the file.
				updater.Save();
				Log.Warning(Resources.ClientPluggerUpdaterConfigLoadingFailedTitle, String.Format(Resources.ClientPluggerUpdaterConfigLoadingFailedBody, fnfe.Message));
			}
			
			WritableNodeSet.Kind wRoleKind = currentRole.Contributor.Node.Kind; // Kind of the writable role node
			// When no core kind of the role declares client add-on role kinds, the manifest is not
			// loaded and the rule set loop is skipped entirely.
			if (rsAddonManager != null && checkRoleNeedsAddOn(wRoleKind, rsAddonManager.TypedRuleSet))
			{
				// This must run before the loop because it sets clientAddOnsDir. A failed update
				// with no mandatory add-on is only logged and leaves the folders null, so each
				// add-on then loads as null.
				loadAddOnManagerManifest(service, rsAddonManager, updater, pluginHost.OwnerForm);
				foreach (ClientAddOn clientAddon in rsAddonManager.ClientAddOns)
				{
					if (!checkRoleIsPlugged(wRoleKind, clientAddon))
					{
						// role kind not concerned by this addon
						Log.CodeDebug("client addon " + clientAddon.Name + " not configured for the role " + currentRole + " and won't be loaded");
						continue;
					}
					// Only the file-name part of the rule set path is used; the folder comes from
					// the updater.
					IClientAddon loadedAddon = loadAddonFromAssembly(clientAddOnsDir, Path.GetFileName(clientAddon.FileName), clientAddon.Name);
					if (loadedAddon != null)
					{
						Log.AdminInfo(String.Format(Resources.ClientPluggerPluggindAddonTitle, clientAddon.Name), String.Format(Resources.ClientPluggerPluggindAddonBody, clientAddon.Name, currentRole, clientAddon.Description));
						result.Add(loadedAddon);
					}
					else
					{
						// A missing optional add-on shows a warning and the loop goes on. A
						// missing mandatory one throws before anything is plugged.
						if (!clientAddon.Mandatory)
						{
							// result == null and optionnal
							MessageForm.Show(pluginHost.OwnerForm, String.Format(Resources.ClientPluggerMissingOptionalAddonTitle, clientAddon.Name), String.Format(Resources.ClientPluggerMissingOptionalAddonBody, clientAddon.Description), MessageFormLevel.Warning);
						}
						else
						{
							// result == null and mandatory
							throw new ApplicationErrorException("ClientPluggerMissingMandatoryAddonException", clientAddon.Name, clientAddon.Description); // fichier non esitant
						} 
					}
				}
			}

			// Load TemplateClientAddon
			string installDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			// The template add-on is only looked for next to this assembly, and its Name must
			// equal "TemplateClientAddon".
			if (File.Exists(Path.Combine(installDir, "TemplateClientAddon.dll")))
			{
				IClientAddon templateAddon = loadAddonFromAssembly(installDir, "TemplateClientAddon.dll", "TemplateClientAddon");
				if (templateAddon != null)
				{
					result.Add(templateAddon);
				}
			}
		}
		else
		{
		    // The warning is logged only when the caller asked for rule set add-ons but the
		    // configuration turned them off.
		    if (plugRuleSetAddons)
		    {
		        Log.Warning("RuleSet Client Addons Disabled", "The addOns defined in the RuleSet won't be loaded because of the value of the '" + RuleSetClientAddonEnabledKey + "' field in app.config.");
		    }
		}

		// Forced types are added whatever the flags say. Each one is built fresh, and a type whose
		// construction fails is reported and skipped.
		foreach (Type forcedAddon in forcedAddons)
		{
			try
			{
				ConstructorInfo constructorInfoForcedAddon = forcedAddon.GetConstructor(new Type[] { });
				IClientAddon newAddon = (IClientAddon)constructorInfoForcedAddon.Invoke(new object[] { });
				result.Add(newAddon);
			}
			catch (Exception ex)
			{
				MessageForm.Show(pluginHost.OwnerForm, "Error while building Addon '" + forcedAddon.ToString() + "'", ex);
			}
		}

		// Every collected add-on, including forced ones, is plugged here in list order.
		plugEachClientAddon(result, writableNodeSet, currentRole.HeapNode, pluginHost, activeConnection);
		
		return result;
	}
	
	/// <summary>
	/// Shows the busy form modally while the worker updates the service. The updater's ParentForm
	/// points at the busy form during the run and goes back to ownerForm even on failure. Only
	/// ServerManifestException and DownloadFilesException are turned into
	/// MissingMandatoryAddOnsException, and only when some add-on is mandatory; otherwise they are
	/// logged. Other worker errors propagate.
	/// </summary>
	private static void loadAddOnManagerManifest(string service, AddOnManager rsAddonManager, DsetaUpdater updater, Form ownerForm)
	{
		try
		{
			BackgroundBusyForm f = new BackgroundBusyForm(ownerForm, String.Format(Resources.CheckClientAddOnUpdates, service),
				Properties.Resources.Clock, loadAddOnManagerManifest_DoWork, new UpdateServiceArgs(service, rsAddonManager, updater));
			f.Size = new System.Drawing.Size(550, 275);
			updater.ParentForm = f;
			try
			{
				f.ShowDialog(ownerForm);
			}
			finally
			{
				updater.ParentForm = ownerForm;
			}
			// Rethrows the worker's exception on this thread so the catch clauses below can
			// classify it.
			if (f.RunWorkerCompletedEventArgs.Error != null)
				throw f.RunWorkerCompletedEventArgs.Error;
		}
		catch (ServerManifestException sme)
		{
			string errorMessage = String.Format(Resources.FailToContactUpdateServerOf, service);
			if (isAddOnManagerMandatory(rsAddonManager))
			{
				Log.DsetaError(errorMessage + Environment.NewLine + sme.Message);
				throw new MissingMandatoryAddOnsException(sme, errorMessage, service);
			}
			else
			{
				Log.Warning(errorMessage + Environment.NewLine + sme.Message);
			}
		}
		catch (DownloadFilesException dfe)
		{
			string errorMessage = String.Format(Resources.FailToDownloadLatestVersionOf, service);
			if (isAddOnManagerMandatory(rsAddonManager))
			{
				Log.DsetaError(errorMessage + Environment.NewLine + dfe.Message);
				throw new MissingMandatoryAddOnsException(dfe, errorMessage, service);
			}
			else
			{
				Log.Warning(errorMessage + Environment.NewLine + dfe.Message);
			}
		}
	}

	/// <summary>
	/// Runs on the worker thread, where the sender is the progress reporter. Both folders are reset
	/// first, so a failing UpdateService leaves them null instead of keeping a previous
	/// connection's values.
	/// </summary>
	private static void loadAddOnManagerManifest_DoWork(object sender, System.ComponentModel.DoWorkEventArgs doWorkEventArgs)
	{
		UpdateServiceArgs args = (UpdateServiceArgs) doWorkEventArgs.Argument;
		IProgressReporter reporter = (IProgressReporter) sender;
		clientAddOnsDir = null;
		altClientAddOnsDir = null;
		clientAddOnsDir = args.Updater.UpdateService(reporter, args.ServiceName, args.RsAddonManager.URL, args.RsAddonManager.PublicKey);
		// For installation directory D and service "S", this gives D\AddOns\S.
		altClientAddOnsDir = System.IO.Path.Combine(args.Updater.InstallationDirectory, System.IO.Path.Combine("AddOns", args.ServiceName));
	}

	/// <summary>
	/// Returns true as soon as one add-on is mandatory; an empty list gives false.
	/// </summary>
	private static bool isAddOnManagerMandatory(AddOnManager rsAddonManager)
	{
		foreach (ClientAddOn clientAddon in rsAddonManager.ClientAddOns)
			if (clientAddon.Mandatory)
				return true;
		
		return false;
	}
	
    private static bool checkRoleNeedsAddOn(WritableNodeSet.Kind wRoleKind, TypedRuleSet.TypedRuleSet ruleSet)
    {
		// Checks each core kind of the role in the rule set configuration and returns true at the
		// first one with at least one client add-on role kind.
		foreach (WritableNodeSet.Kind wRole in wRoleKind.GetAllCoreKinds())
			if (ruleSet.Root.Config.Kind(wRole.Code).ClientAddOnRoleKinds.Count > 0)
				return true;
		
		return false;
	}

	private static bool checkRoleIsPlugged(WritableNodeSet.Kind wRoleKind, ClientAddOn rsClientAddon)
	{
		// Kinds are matched by code in the role kind's own node set. The result is true when the
		// role is, or derives from, any listed kind, and an empty list gives false.
		WritableNodeSet.WritableNodeSet writableNodeSet = wRoleKind.WritableNodeSet;

		foreach (TypedRuleSet.Kind rsRoleKind in rsClientAddon.ClientAddOnRoleKinds.Kinds)
		{
			// Find the kind in WritableNodeSet Universe
			WritableNodeSet.Kind wRole = writableNodeSet.FindKind(rsRoleKind.Code);
			// if roleKind has a plugged clientAddon
			if (wRoleKind.Is(wRole))
				return true;
		}
		
		return false;
	}

	/// <summary>
	/// Force the Plug Of the addon
	/// Must be called before any call to Plug..
	/// </summary>
	public static void ForcePlug(IClientAddon clientAddon)
	{
		// Only the type is stored, and a new instance is built when plugging, so the instance
		// passed in is never plugged itself. Registering a type twice yields two instances.
		Type addonType = clientAddon.GetType();
		ConstructorInfo constructorInfoAddon = addonType.GetConstructor(new Type[] { });
		if (constructorInfoAddon == null)
		{
			throw new ArgumentException("Client addon must have an empty constructor.");
		}
		forcedAddons.Add(addonType);
	}
	/// <summary>
	/// Static for the whole process. Only ForcePlug adds to it, and nothing here removes entries,
	/// so registrations carry over to later connections.
	/// </summary>
	static List<Type> forcedAddons = new List<Type>();

	/// <summary>
	/// Returns null when the path or file name is empty, when no type matches, or when any
	/// exception occurs. If the file is missing from the path and the fallback folder has it, the
	/// fallback copy is loaded; if neither has it, loading the primary path fails and is logged as
	/// file not found.
	/// </summary>
	private static IClientAddon loadAddonFromAssembly(string path, string fileName, string addonName)
	{
		try
		{
			if (!String.IsNullOrEmpty(path) && !String.IsNullOrEmpty(fileName))
			{
				string shortFileName = fileName;
				fileName = System.IO.Path.Combine(path, fileName);
				if (!File.Exists(fileName))
				{
					// When altClientAddOnsDir is null, Path.Combine throws here, and the general
					// handler below logs that and returns null.
					string altFileName = System.IO.Path.Combine(altClientAddOnsDir, shortFileName);
					if (File.Exists(altFileName))
					{
						fileName = altFileName;
					}
				}
				
				Assembly newAssembly = Norrizo.Tools.Common.Tools.LoadAssembly(fileName);
				Type[] types = newAssembly.GetTypes();
				for (int i = 0; i < types.Length; i++)
				{
					Type newAddonType = types[i];
					if (newAddonType.IsClass && !newAddonType.IsAbstract)
					{
						if (typeof(IClientAddon).IsAssignableFrom(newAddonType))
						{
							ConstructorInfo constructorInfoAddon = newAddonType.GetConstructor(new Type[] { });
							if (constructorInfoAddon ==null)
							{
								Log.DsetaError("Unable to find the empty constructor for class '" + newAddonType.FullName + "' in assembly '" + newAssembly.FullName + "'.");
								continue;
							}
							// Every concrete add-on type is instantiated just to read its Name, up
							// to the first match.
							IClientAddon result = (IClientAddon)constructorInfoAddon.Invoke(new object[] { });
							// The comparison is an exact, case-sensitive string match.
							if (result.Name == addonName)
							{
								return result;
							}
						}
					}
				}
				Log.Warning("Addon '" + addonName + "' can not be found in file '" + fileName + "'");
			}
			else
			{
				Log.Warning("Unable to load the client AddOn '" + addonName + "' because a part of the url is missing.");
			}
		}
		catch (BadImageFormatException nve)
		{
			Log.CodeDebug("File is not a .net assembly." + "\n" + "File='" + fileName + "'" + "\n" + "Exception= " + nve.Message);
		}
		catch(FileNotFoundException)
		{
			Log.DsetaError(Resources.FileNotFoundTitle, String.Format(Resources.FileNotFoundBody, fileName));
		}
		catch(Exception e)
		{
			Log.CodeError("while loading '" + fileName + "': " + e);
		}
		return null;
	}

	/// <param name="clientAddons">All clientAddons to be plugged.</param>
	/// <param name="writableNodeSet">The writableNodeSet that contains the wRole hierarchy.</param>
	/// <param name="wRole">The wRole of the writableNodeSet hierarchy.</param>
	/// <param name="pluginHost">PluginHost</param>
	/// <param name="activeConnection">activeConnection</param>
	private static void plugEachClientAddon(List<IClientAddon> clientAddons, WritableNodeSet.WritableNodeSet writableNodeSet, WritableNodeSet.HeapNode wRole, IPluginHost pluginHost, ActiveConnection activeConnection)
	{
		// When Plug fails, the user chooses: Ok rethrows and aborts the rest, while Cancel skips
		// to the next add-on.
		foreach(IClientAddon clientAddon in clientAddons)
		{
			try
			{
				Log.AdminInfo("Loading '" + clientAddon.GetType().Name + "'... ");
				clientAddon.Plug(pluginHost, activeConnection);
			}
			catch(Exception exception)
			{
				MessageFormDialogResult result = MessageForm.Show(pluginHost.OwnerForm, "Error while plugging '" + clientAddon.GetType().FullName + "' addon", exception, "Abort the connection process ?", MessageFormButtons.OKCancel);
				if (result == MessageFormDialogResult.Ok)
				{
					throw;
				}
			}
		}
	}
}
}
