/*
 * Shows and edits the settings of the DsetaUpdater passed to the constructor, in a dialog with
 * four tabs: general download settings and default update mode, per-service versions and modes,
 * the RSA key, and dictionary versions. The constructor builds the controls, then refreshContent
 * copies the updater's values into them and attaches the two combo handlers. Most change handlers
 * write straight into the shared updater, so edits reach it before OK is pressed. The dictionaries
 * tab lists local and server-published versions and downloads the checked ones through a modal
 * busy form. OK saves the updater only when IsValid is true, while Exit and the latest-version
 * path end the application.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Norrizo.Tools.Common;
using static Norrizo.Tools.Common.NetTools;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.Downloader;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.GenericClient.Properties;
using Norrizo.Ralvivia.ClientMainForm;

namespace Norrizo.Ralvivia.GenericClient
{
	/// <summary>
	/// Formulaire de gestion de l'updater.
	/// </summary>
	public class UpdaterConfigForm : Form
	{
		#region Membres
		/// <summary>
		/// Text of the combo entry at index 0. refreshContent adds and selects it, and
		/// getSelectedServiceName maps that index to a null service name.
		/// </summary>
		private const string cstDsetaClientName = "Dseta Framework Client";
		/// <summary>
		/// Every read and write in this form goes through this instance. The caller passes it in,
		/// so changes made here are visible on the caller's object.
		/// </summary>
		public DsetaUpdater dsetaUpdater;
		private Label labelURL;
		private TextBox textBoxURL;
		private Label labelWorkingDirectory;
		private TextBox textBoxWorkingDirectory;
		private Label labelRSAModulus;
		private TextBox textBoxRSAModulus;
		private Label labelRSAExponent;
		private TextBox textBoxRSAExponent;
		private FolderBrowserDialog folderBrowserDialogWorkingDirectory;
		private HelpProvider helpProvider;
		private Button buttonOK;
		private OpenFileDialog openFileDialogNewVerion;
		private OpenFileDialog openFileDialogPublicKey;
		private Button buttonExit;
		private TabControl tabControl;
		private TabPage tabPageGeneral;
		private TabPage tabPageVersions;
		private TabPage tabPageSecurity;
		private Label labelDescGeneral;
		private Label labelDescSecurite;
		private Label labelDescModulus;
		private ToolTip toolTip;
		private Label labelDownloadDelay;
		private TextBox textBoxDownloadDelay;
		private RadioButton radioButtonUpdateModeAUTO;
		private RadioButton radioButtonUpdateModeNOTIFY;
		private RadioButton radioButtonUpdateModeOFF;
		private ErrorProvider errorProviderApplication;
		private Button buttonProxySettings;
		private GroupBox groupBoxDownloadAndInstallationSettings;
		private OpenFileDialog openFileDialogDaemonExe;
		private PictureBox pictureBox1;
		private Label labelServiceName;
		private ComboBox comboBoxServiceName;
		private ComboBox comboBoxUpdatingBehaviour;
		private Label labelUpdatingBehaviour;
		private Label label2;
		private Label labelAboutInstalledVersion;
		private Label labelInstalledVersion;
		private TextBox textBoxInstalledVersion;
		private GroupBox groupBoxServiceSettings;
		private TextBox textBoxLastCheckDate;
		private TextBox textBoxAboutInstalledVersion;
		private Label labelUpdatingBehaviourDescription;
		private Label label1;
		private TextBox textBoxLatestCheckedVersion;
		private TabPage tabPageDictionaries;
		private SplitContainer splitContainerDictionaries;
		private ImagesSuppliedCheckedListBox imagesSuppliedCheckedListBoxPublishedVersions;
		private Button buttonDownloadDictionaries;
		private ListBox listBoxLocalVersions;
		private Panel panel4;
		private Button buttonRefreshDicosVersions;
		private Button buttonViewManifest;
		private Button buttonGetLatestVersion;
		private CheckBox checkBoxPublishedVersions;
		/// <summary>
		/// Keys are the texts shown in the published-versions list and values are the plain version
		/// names. It is rebuilt on each refreshDictionariesLists. Dictionary.Add throws on a
		/// duplicate text, and that refresh then ends in its catch.
		/// </summary>
		private Dictionary<object, string> mappingServerDicoVersions = new Dictionary<object, string>();
		private LinkLabel linkLabelForgetVersion;
		/// <summary>
		/// Owns the error provider and tool tip created with it, and is released in Dispose.
		/// </summary>
		private IContainer components = null;
		#endregion

		#region Constructeur
		/// <summary>
		/// Initializes a new instance of the <see cref="UpdaterConfigForm"/> class.
		/// </summary>
		/// <param name="dsetaUpdater">The dseta updater.</param>
		public UpdaterConfigForm(DsetaUpdater dsetaUpdater)
		{
			// Must run first, because every later line reads or fills controls that this call
			// creates.
			InitializeComponent();
			// Set after InitializeComponent so these minimum sizes are not overwritten by the
			// resource-driven layout.
			splitContainerDictionaries.Panel1MinSize = 165;
			splitContainerDictionaries.Panel2MinSize = 165;

			// Appends the suffix to the title that InitializeComponent loaded from resources.
			this.Text = this.Text + " V02";

			// Stored before refreshContent, which reads every displayed value from this updater.
			this.dsetaUpdater = dsetaUpdater;
			refreshContent();
		}
		#endregion

		#region Affichage des propriétés
		/// <summary>
		/// Called from the constructor and again after the forget-version link. It fills the
		/// general, versions and security tabs from the updater, but not the dictionaries tab,
		/// which loads on entry.
		/// </summary>
		protected void refreshContent()
		{
			textBoxURL.Text = dsetaUpdater.DsetaClientManifestURL;
			textBoxWorkingDirectory.Text = dsetaUpdater.InstallationDirectory;
			textBoxDownloadDelay.Text = dsetaUpdater.DownloadDelayAsString;
			// Attached before the combo is filled and before refreshServicesVersionContent sets
			// SelectedItem. That first assignment therefore already runs the handler, which writes
			// the displayed mode back through SetUpdateMode for the selected service.
			comboBoxUpdatingBehaviour.SelectedIndexChanged += new EventHandler(comboBoxUpdatingBehaviour_SelectedIndexChanged);

			// Setting Checked raises the radio handlers, which write the same mode back into
			// DefaultUpdateMode. The three buttons share one container, so checking one unchecks
			// the one that the designer checked by default.
			switch (dsetaUpdater.DefaultUpdateMode)
			{
				case UpdateMode.OFF:
					radioButtonUpdateModeOFF.Checked = true;
					break;
				case UpdateMode.NOTIFY:
					radioButtonUpdateModeNOTIFY.Checked = true;
					break;
				case UpdateMode.AUTO:
					radioButtonUpdateModeAUTO.Checked = true;
					break;
				default:
					// An unknown default mode leaves all three radio buttons unchecked.
					radioButtonUpdateModeOFF.Checked
						= radioButtonUpdateModeNOTIFY.Checked = radioButtonUpdateModeAUTO.Checked = false;
					break;
			}

			comboBoxServiceName.Items.Clear();
			// The client entry must stay at index 0, because getSelectedServiceName maps index 0
			// to a null service name.
			comboBoxServiceName.Items.Add(cstDsetaClientName);
			// Each installed service is appended after the client entry, so a service's combo
			// index is its position in this sequence plus one.
			foreach (string service in dsetaUpdater.GetInstalledServices())
			{
				comboBoxServiceName.Items.Add(service);
			}
			comboBoxServiceName.SelectedItem = cstDsetaClientName;
			// Attached only after the client entry has been selected, so the initial selection
			// does not trigger a refresh; the explicit call below does that job.
			comboBoxServiceName.SelectedIndexChanged += new EventHandler(comboBoxServiceName_SelectedIndexChanged);

			comboBoxUpdatingBehaviour.Items.Clear();
			// The items are enum names, so the behaviour handler can turn the selected text back
			// into an UpdateMode with Enum.Parse. DEFAULT is offered only here and has no radio
			// button on the general tab.
			comboBoxUpdatingBehaviour.Items.AddRange(new string[] { UpdateMode.DEFAULT.ToString(), UpdateMode.AUTO.ToString(), UpdateMode.NOTIFY.ToString(), UpdateMode.OFF.ToString() });

			// Runs after the items exist, because assigning SelectedItem can only select an item
			// already in the list.
			refreshServicesVersionContent();

			// The key parts are only displayed, because the designer makes both boxes read-only.
			textBoxRSAExponent.Text = dsetaUpdater.KeyExponent;
			textBoxRSAModulus.Text = dsetaUpdater.KeyModulus;
		}

		/// <summary>
		/// Reads every per-service value for the service returned by getSelectedServiceName, with
		/// null standing for the client itself. It is called at load and on each service change.
		/// </summary>
		private void refreshServicesVersionContent()
		{
			string serviceName = getSelectedServiceName();

			comboBoxUpdatingBehaviour.SelectedItem = dsetaUpdater.GetUpdateMode(serviceName).ToString();//instanciate the value into display

			// Installed version, latest checked version and last check date are shown as the
			// updater returns them, without any formatting.
			textBoxInstalledVersion.Text = dsetaUpdater.GetInstalledVersion(serviceName);
			string installedVersionDescription = dsetaUpdater.GetInstalledVersionDescription(serviceName);
			if (installedVersionDescription != null)
			{
				// A null description leaves the box empty instead of failing.
				textBoxAboutInstalledVersion.Lines = StringTools.FormatStringForMultilineTextBox(installedVersionDescription);
			}
			else
			{
				textBoxAboutInstalledVersion.Lines = new String[] { };
			};
			// More than five lines of description switch on the vertical scrollbar; five or fewer
			// hide it.
			if (textBoxAboutInstalledVersion.Lines.Length > 5)
			{
				textBoxAboutInstalledVersion.ScrollBars = ScrollBars.Vertical;
			}
			else
			{
				textBoxAboutInstalledVersion.ScrollBars = ScrollBars.None;
			};

			textBoxLatestCheckedVersion.Text = dsetaUpdater.GetLastCheckedVersion(serviceName);
			textBoxLastCheckDate.Text = dsetaUpdater.GetLastCheckDate(serviceName);

			// The forget-version link is shown only for named services, never for the client entry
			// at index 0.
			linkLabelForgetVersion.Visible = serviceName != null;
		}
		
		#endregion

		#region Evènements des objets de l'IHM
		/// <summary>
		/// Validité du délai de téléchargement.
		/// </summary>
		/// <param name="sender">utilisateur</param>
		/// <param name="e">non traité</param>
		private void textBoxDownloadDelay_TextChanged(object sender, EventArgs e)
		{
			try
			{
				string delay = textBoxDownloadDelay.Text;
				dsetaUpdater.DownloadDelayAsString = delay;
				// Writes back the text as the updater re-reads it, so the box shows the stored
				// form of the delay. Assigning an identical string does not raise TextChanged
				// again, so this stops once the value is stable. A value the setter rejects throws
				// and is only logged.
				textBoxDownloadDelay.Text = dsetaUpdater.DownloadDelayAsString;
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}
		}

		/// <summary>
		/// CheckedChanged fires for both the newly checked and the newly unchecked button. The
		/// Checked test ignores the unchecked one, so only the selected mode is written, and the
		/// same holds for the NOTIFY and OFF handlers.
		/// </summary>
		private void radioButtonUpdateModeAUTO_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (radioButtonUpdateModeAUTO.Checked)
				{
					dsetaUpdater.DefaultUpdateMode = UpdateMode.AUTO;
				}
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}
		}

		private void radioButtonUpdateModeNOTIFY_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (radioButtonUpdateModeNOTIFY.Checked)
				{
					dsetaUpdater.DefaultUpdateMode = UpdateMode.NOTIFY;
				}
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}
		}

		private void radioButtonUpdateModeOFF_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (radioButtonUpdateModeOFF.Checked)
				{
					dsetaUpdater.DefaultUpdateMode = UpdateMode.OFF;
					// Choosing OFF clears any error icon shown next to the proxy button.
					errorProviderApplication.SetError(buttonProxySettings, null);
				}
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}
		}

		/// <summary>
		/// Proxy values live in the application Settings and not in the updater. The dialog opens
		/// with the current values and copies back all five fields together.
		/// </summary>
		private void buttonProxySettings_Click(object sender, EventArgs e)
		{
			try
			{
				// Enum.Parse throws when the stored proxy type is not a WebProxyType name. The
				// proxy dialog is then not shown and the error is only logged.
				ProxySettingsForm form = new ProxySettingsForm((WebProxyType)Enum.Parse(typeof(WebProxyType), Settings.Default.WebProxyType), Settings.Default.WebProxyAddress, Settings.Default.WebProxyPort, Settings.Default.WebProxyDomain, Settings.Default.WebProxyLogin);
				if (form.ShowDialog() == DialogResult.OK)
				{
					Settings.Default.WebProxyType = form.WebProxyType.ToString();
					Settings.Default.WebProxyAddress = form.Address;
					Settings.Default.WebProxyPort = form.Port;
					Settings.Default.WebProxyDomain = form.Domain;
					Settings.Default.WebProxyLogin = form.Login;
					// Settings are persisted only when the proxy dialog returns OK.
					Settings.Default.Save();
				}
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}
		}

		/// <summary>
		/// The manifest viewer opens modeless and owned by this form, so this dialog stays usable
		/// while it is open.
		/// </summary>
		private void buttonViewManifest_Click(object sender, EventArgs e)
		{
			try
			{
				Form viewManifestForm = dsetaUpdater.CreateServerManifestViewer();
				viewManifestForm.StartPosition = FormStartPosition.CenterParent;
				viewManifestForm.Show(this);
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}
		}

		/// <summary>
		/// Attached in refreshContent, not in InitializeComponent.
		/// </summary>
		private void comboBoxServiceName_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				refreshServicesVersionContent();
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}
		}

		/// <summary>
		/// Fires for user choices and also when refreshServicesVersionContent assigns SelectedItem.
		/// Showing a service's mode therefore also sends it back through SetUpdateMode for that
		/// service.
		/// </summary>
		private void comboBoxUpdatingBehaviour_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Enum.Parse throws when no item is selected. That case is only logged, and no
				// mode is set.
				UpdateMode newMode = (UpdateMode)Enum.Parse(typeof(UpdateMode), (string)comboBoxUpdatingBehaviour.SelectedItem);
				dsetaUpdater.SetUpdateMode(getSelectedServiceName(), newMode);
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}
		}

		/// <summary>
		/// Reachable only for named services, because refreshServicesVersionContent hides the link
		/// for the client entry.
		/// </summary>
		private void linkLabelForgetVersion_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				dsetaUpdater.InvalidateServicesAddOnsVersions(getSelectedServiceName());
				// Rebuilds the whole form after invalidation, so the version boxes show the
				// cleared values.
				refreshContent();
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}
		}

		private string getSelectedServiceName()
		{
			// Index 0 is the client's own entry, so a null service name stands for the client
			// itself; every other entry is an installed service name.
			if (comboBoxServiceName.SelectedIndex == 0)
			{
				return null;
			}
			else
			{
				return (string)comboBoxServiceName.SelectedItem;
			}
		}

		#region PageDictionaries

		private void buttonRefreshDicosVersions_Click(object sender, EventArgs e)
		{
			try
			{
				refreshDictionariesLists();
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}
		}

		/// <summary>
		/// Rebuilds both lists and the mapping from scratch. For example, with local {A} and server
		/// {A, B}, the published list gets A with the downloaded suffix unchecked and B checked,
		/// the mapping holds both texts, the summary box becomes indeterminate and Download is
		/// enabled.
		/// </summary>
		private void refreshDictionariesLists()
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				listBoxLocalVersions.SuspendLayout();
				imagesSuppliedCheckedListBoxPublishedVersions.SuspendLayout();

				listBoxLocalVersions.Items.Clear();
				imagesSuppliedCheckedListBoxPublishedVersions.Items.Clear();
				mappingServerDicoVersions.Clear();

				// This is the same directory that updateDictionaries_DoWork passes to
				// UpdateDictionaries, so a finished download shows up here on the next refresh.
				List<string> localVersions = PublishedDictionaryInfo.GetAvailableVersions(MainWindowForm.UpdatingDictionariesDirectory);
				foreach (string publishedVersion in localVersions)
				{
					listBoxLocalVersions.Items.Add(publishedVersion);
				}

				string serverListBoxItemText;
				foreach (string publishedVersion in dsetaUpdater.GetPublishedDictionaries())
				{
					if (localVersions.Contains(publishedVersion))
					{
						// Versions already present locally get a suffix and start unchecked.
						// Versions not yet downloaded start checked.
						serverListBoxItemText = publishedVersion + " \t" + Internationalization.Properties.Resources.UpdaterDownloaded;
						imagesSuppliedCheckedListBoxPublishedVersions.Items.Add(serverListBoxItemText, false);
					}
					else
					{
						serverListBoxItemText = publishedVersion;
						imagesSuppliedCheckedListBoxPublishedVersions.Items.Add(publishedVersion, true);
					}
					// Keyed by the displayed text, because that text differs from the version name
					// for downloaded items. The download handler looks items up by this text to
					// recover the plain version name.
					mappingServerDicoVersions.Add(serverListBoxItemText, publishedVersion);
				}

				// After the first load the refresh button takes its refresh caption from the
				// localized resources.
				buttonRefreshDicosVersions.Text = Internationalization.Properties.Resources.RefreshDisplayedVersions;
				// Download is enabled only when the server publishes at least one version.
				buttonDownloadDictionaries.Enabled = imagesSuppliedCheckedListBoxPublishedVersions.Items.Count > 0;

				refreshCheckBoxPublishedVersions();
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}
			finally
			{
				// Runs even when listing fails, so the lists never stay with layout suspended and
				// the cursor never stays on wait.
				listBoxLocalVersions.ResumeLayout();
				imagesSuppliedCheckedListBoxPublishedVersions.ResumeLayout();
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Turns the checked texts back into version names, then runs the download modally. The
		/// busy form passes the list to updateDictionaries_DoWork as its argument.
		/// </summary>
		private void buttonDownloadDictionaries_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				List<string> selectedVersionsNames = new List<string>();
				foreach (object selected in imagesSuppliedCheckedListBoxPublishedVersions.CheckedItems)
				{
					// Each checked item was added to the mapping in refreshDictionariesLists. An
					// item missing from it throws, and the whole download is then only logged.
					selectedVersionsNames.Add(mappingServerDicoVersions[selected]);
				}
				// selectedVersionsNames becomes DoWorkEventArgs.Argument in
				// updateDictionaries_DoWork, and updateDictionaries_WorkCompleted is the
				// completion callback.
				BackgroundBusyForm form
					= new BackgroundBusyForm(
						this
						, Internationalization.Properties.Resources.UpdaterDownloadDicosAndEmptyNS
						, Resources.clock_down_16_hot
						, updateDictionaries_DoWork
						, selectedVersionsNames
						, updateDictionaries_WorkCompleted
						, true
						, true
						, true
						, true
						, ConfirmOnExit.Never
				   );
				form.ShowDialog(this);
				// The lists are rebuilt after the busy dialog closes, so newly downloaded versions
				// move to the local list.
				refreshDictionariesLists();
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Invoked by the busy form with itself as sender, cast to IProgressReporter so
		/// UpdateDictionaries can report progress. Exceptions are not caught here, so the busy form
		/// decides what happens to them.
		/// </summary>
		private void updateDictionaries_DoWork(object sender, DoWorkEventArgs doWorkEventArgs)
		{
			IProgressReporter progressReporter = (IProgressReporter)sender;
			List<string> selectedVersions = (List<string>)doWorkEventArgs.Argument;
			// An empty selection does nothing, leaving the directories and current directory
			// untouched.
			if (selectedVersions.Count > 0)
			{
				// Pins the current directory to the executable's folder before downloading, so
				// relative paths resolve there and not against the directory the process
				// inherited.
				Environment.CurrentDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
				// Environment.CurrentDirectory is process-wide, so the directory set just above
				// stays in effect after the download for the rest of the process.
				dsetaUpdater.UpdateDictionaries(progressReporter, selectedVersions, MainWindowForm.UpdatingDictionariesDirectory);
			}
		}

		/// <summary>
		/// Does nothing on completion. The list refresh happens in buttonDownloadDictionaries_Click
		/// after ShowDialog returns.
		/// </summary>
		private void updateDictionaries_WorkCompleted(object sender, RunWorkerCompletedEventArgs completeEventArgs)
		{
		}

		/// <summary>
		/// Enter fires on each visit to the tab, so both lists are reloaded from disk and server
		/// every time.
		/// </summary>
		private void tabPageDictionaries_Enter(object sender, EventArgs e)
		{
			try
			{
				refreshDictionariesLists();
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}
		}

		private void imagesSuppliedCheckedListBoxPublishedVersions_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				refreshCheckBoxPublishedVersions();
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}
		}

		/// <summary>
		/// With three items and one of them checked, neither count test matches, so the box shows
		/// indeterminate.
		/// </summary>
		private void refreshCheckBoxPublishedVersions()
		{
			// Tri-state summary: unchecked when no item is checked, checked when all are,
			// indeterminate otherwise. With zero items it shows unchecked.
			if (imagesSuppliedCheckedListBoxPublishedVersions.CheckedItems.Count == 0)
			{
				checkBoxPublishedVersions.CheckState = CheckState.Unchecked;
			}
			else
			{
				if (imagesSuppliedCheckedListBoxPublishedVersions.CheckedItems.Count == imagesSuppliedCheckedListBoxPublishedVersions.Items.Count)
				{
					checkBoxPublishedVersions.CheckState = CheckState.Checked;
				}
				else
				{
					checkBoxPublishedVersions.CheckState = CheckState.Indeterminate;
				}
			}
		}

		/// <summary>
		/// An indeterminate state changes no item. Only checked or unchecked forces every item, one
		/// SetItemChecked call per index.
		/// </summary>
		private void checkBoxPublishedVersions_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// The count guards skip the loops when the list already matches the box, so
				// syncing the box from refreshCheckBoxPublishedVersions does not rewrite every
				// item.
				if (checkBoxPublishedVersions.CheckState == CheckState.Checked)
				{
					if (imagesSuppliedCheckedListBoxPublishedVersions.CheckedItems.Count != imagesSuppliedCheckedListBoxPublishedVersions.Items.Count)
					{
						for (int i = 0; i < imagesSuppliedCheckedListBoxPublishedVersions.Items.Count; i++)
						{
							imagesSuppliedCheckedListBoxPublishedVersions.SetItemChecked(i, true);
						}
					}
				}
				else
				{
					if (checkBoxPublishedVersions.CheckState == CheckState.Unchecked)
					{
						if (imagesSuppliedCheckedListBoxPublishedVersions.CheckedItems.Count > 0)
						{
							for (int i = 0; i < imagesSuppliedCheckedListBoxPublishedVersions.Items.Count; i++)
							{
								imagesSuppliedCheckedListBoxPublishedVersions.SetItemChecked(i, false);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}
		}

		#endregion

		/// <summary>
		/// Every close path here leaves DialogResult set to OK for the caller of ShowDialog. When
		/// IsValid is false, the updater's Error text is shown as a warning and the form stays
		/// open.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				if (dsetaUpdater.IsValid)
				{
					if (dsetaUpdater.DefaultUpdateMode != UpdateMode.OFF)
					{
						try
						{
							// Close comes before Save, so the configuration is saved after the
							// dialog has closed. A failure in Save is only logged.
							DialogResult = DialogResult.OK;
							Close();
						}
						catch (ArgumentException ae)
						{
							MessageBox.Show(ae.Message);
						}
					}
					else
					{
						DialogResult = DialogResult.OK;
						Close();
					}
					// Only reached when IsValid; an invalid configuration shows the updater's
					// error and keeps the dialog open.
					dsetaUpdater.Save();
				}
				else
				{
					MessageForm.Show(this, Internationalization.Properties.Resources.UpdaterInvalidConfig, dsetaUpdater.Error, MessageFormLevel.Warning);
				}
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			// Ends the whole process with exit code 0, not just this dialog.
			Environment.Exit(0);
		}
		/// <summary>
		/// The button's designer DialogResult is Cancel, but Environment.Exit ends the process
		/// before any caller can read it.
		/// </summary>
		private void buttonExit_Click(object sender, EventArgs e)
		{
			// Ends the whole process with exit code 0, not just this dialog.
			Environment.Exit(0);
		}
		protected override void WndProc(ref Message m)
		{
			try
			{
				// Any exception raised while handling a window message is written to the trace and
				// swallowed, so it never propagates out of the message loop.
				base.WndProc(ref m);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}
		#endregion

		/// <summary>
		/// Asks two questions in a row: first whether to fetch the latest version, which can stop
		/// the whole action, then whether to invalidate versions first.
		/// </summary>
		private void buttonGetLatestVersion_Click(object sender, EventArgs e)
		{
			try
			{
				if (askForConfirmation(string.Format(Internationalization.Properties.Resources.UpdaterDownloadLatestVersionConfirmation, Environment.NewLine)))
				{
					// Version invalidation is optional and asked separately; declining still
					// forces the latest version.
					if (askForVersionsInvalidation())
					{
						// Uses the parameterless overload, unlike the forget-version link, which
						// passes the selected service name.
						dsetaUpdater.InvalidateServicesAddOnsVersions();
					}
					forceGetLatestVersion();
				}
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
				//je ne mets pas de messagebox => il faut fermer la boite de dialogue principale.
			}
		}

		/// <summary>
		/// True only for Ok. Cancel or any other way of closing the message counts as a refusal.
		/// </summary>
		private bool askForConfirmation(string confirmationMessage)
		{
			MessageFormDialogResult dlgResult = MessageForm.Show(this, "Confirmation", confirmationMessage, null, MessageFormLevel.Warning, MessageFormButtons.OKCancel);
			return dlgResult == MessageFormDialogResult.Ok;
		}

		/// <summary>
		/// Has no catch of its own, so an update or install failure runs the finally block first
		/// and then reaches the caller's catch, where it is logged.
		/// </summary>
		private void forceGetLatestVersion()
		{
			SplashScreen splashScreen = new SplashScreen();

			try
			{
				// The dialog is closed before the splash screen appears, so only the splash stays
				// visible during the update.
				Close();
				splashScreen.Show();
				// Pumps pending messages so the splash is painted before the blocking update
				// starts.
				Application.DoEvents();
				// The splash screen is handed to the updater and then to InstallDownloadedVersion,
				// so both stages can show their state on it.
				Updater updater = new Updater(false, splashScreen);
				updater.PerformUpdate(true);

				string[] args;
				args = new string[1] { "-Config" };
				// Installs with the -Config argument after PerformUpdate has run.
				GenericClient.InstallDownloadedVersion(args, splashScreen);
			}
			finally
			{
				// Runs whether or not the update or the install throws. The application always
				// exits at the end, so control never returns to this dialog.
				splashScreen.Close();
				splashScreen.Dispose();
				Application.Exit();
			}
		}

		/// <summary>
		/// True only when the user answers Yes.
		/// </summary>
		private bool askForVersionsInvalidation()
		{
			string title = Internationalization.Properties.Resources.UpdaterInvalidateTitle,
									message = string.Format(Internationalization.Properties.Resources.UpdaterInvalidateMessage, Environment.NewLine),
									question = Internationalization.Properties.Resources.UpdaterInvalidateQuestion;

			MessageFormDialogResult dlgResult = MessageForm.Show(this, title, message, question, MessageFormLevel.Information, MessageFormButtons.YesNo);
			return dlgResult == MessageFormDialogResult.Yes;
		}

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Releases the components container before the base form disposes its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the controls, applies localized texts, layout and help settings from the form's
		/// resources, and wires most event handlers. The service and behaviour combo handlers are
		/// attached later, in refreshContent.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			Panel panel1;
			ComponentResourceManager resources = new ComponentResourceManager(typeof(UpdaterConfigForm));
			buttonDownloadDictionaries = new Button();
			checkBoxPublishedVersions = new CheckBox();
			splitContainerDictionaries = new SplitContainer();
			imagesSuppliedCheckedListBoxPublishedVersions = new ImagesSuppliedCheckedListBox();
			listBoxLocalVersions = new ListBox();
			labelURL = new Label();
			textBoxURL = new TextBox();
			labelWorkingDirectory = new Label();
			textBoxWorkingDirectory = new TextBox();
			labelRSAModulus = new Label();
			textBoxRSAModulus = new TextBox();
			labelRSAExponent = new Label();
			textBoxRSAExponent = new TextBox();
			errorProviderApplication = new ErrorProvider(components);
			textBoxDownloadDelay = new TextBox();
			buttonOK = new Button();
			buttonExit = new Button();
			tabControl = new TabControl();
			tabPageGeneral = new TabPage();
			buttonViewManifest = new Button();
			pictureBox1 = new PictureBox();
			buttonGetLatestVersion = new Button();
			radioButtonUpdateModeAUTO = new RadioButton();
			radioButtonUpdateModeNOTIFY = new RadioButton();
			radioButtonUpdateModeOFF = new RadioButton();
			labelDescGeneral = new Label();
			groupBoxDownloadAndInstallationSettings = new GroupBox();
			buttonProxySettings = new Button();
			labelDownloadDelay = new Label();
			tabPageVersions = new TabPage();
			groupBoxServiceSettings = new GroupBox();
			linkLabelForgetVersion = new LinkLabel();
			label1 = new Label();
			textBoxLatestCheckedVersion = new TextBox();
			labelUpdatingBehaviourDescription = new Label();
			labelUpdatingBehaviour = new Label();
			textBoxLastCheckDate = new TextBox();
			comboBoxUpdatingBehaviour = new ComboBox();
			textBoxAboutInstalledVersion = new TextBox();
			labelInstalledVersion = new Label();
			textBoxInstalledVersion = new TextBox();
			labelAboutInstalledVersion = new Label();
			label2 = new Label();
			labelServiceName = new Label();
			comboBoxServiceName = new ComboBox();
			tabPageSecurity = new TabPage();
			labelDescModulus = new Label();
			labelDescSecurite = new Label();
			tabPageDictionaries = new TabPage();
			panel4 = new Panel();
			buttonRefreshDicosVersions = new Button();
			folderBrowserDialogWorkingDirectory = new FolderBrowserDialog();
			helpProvider = new HelpProvider();
			openFileDialogNewVerion = new OpenFileDialog();
			openFileDialogPublicKey = new OpenFileDialog();
			toolTip = new ToolTip(components);
			openFileDialogDaemonExe = new OpenFileDialog();
			panel1 = new Panel();
			Panel panel2 = new Panel();
			Panel panelDownloadDictionaries = new Panel();
			Label label4 = new Label();
			Label label5 = new Label();
			Panel panel3 = new Panel();
			Label label3 = new Label();
			panelDownloadDictionaries.SuspendLayout();
			panel3.SuspendLayout();
			splitContainerDictionaries.Panel1.SuspendLayout();
			splitContainerDictionaries.Panel2.SuspendLayout();
			splitContainerDictionaries.SuspendLayout();
			((ISupportInitialize)(errorProviderApplication)).BeginInit();
			tabControl.SuspendLayout();
			tabPageGeneral.SuspendLayout();
			((ISupportInitialize)(pictureBox1)).BeginInit();
			groupBoxDownloadAndInstallationSettings.SuspendLayout();
			tabPageVersions.SuspendLayout();
			groupBoxServiceSettings.SuspendLayout();
			tabPageSecurity.SuspendLayout();
			tabPageDictionaries.SuspendLayout();
			panel4.SuspendLayout();
			SuspendLayout();
			// 
			// panel1
			// 
			panel1.AccessibleDescription = null;
			panel1.AccessibleName = null;
			resources.ApplyResources(panel1, "panel1");
			panel1.BackgroundImage = null;
			errorProviderApplication.SetError(panel1, resources.GetString("panel1.Error"));
			panel1.Font = null;
			helpProvider.SetHelpKeyword(panel1, null);
			helpProvider.SetHelpNavigator(panel1, ((HelpNavigator)(resources.GetObject("panel1.HelpNavigator"))));
			helpProvider.SetHelpString(panel1, null);
			errorProviderApplication.SetIconAlignment(panel1, ((ErrorIconAlignment)(resources.GetObject("panel1.IconAlignment"))));
			errorProviderApplication.SetIconPadding(panel1, ((int)(resources.GetObject("panel1.IconPadding"))));
			panel1.Name = "panel1";
			helpProvider.SetShowHelp(panel1, ((bool)(resources.GetObject("panel1.ShowHelp"))));
			toolTip.SetToolTip(panel1, resources.GetString("panel1.ToolTip"));
			// 
			// panel2
			// 
			panel2.AccessibleDescription = null;
			panel2.AccessibleName = null;
			resources.ApplyResources(panel2, "panel2");
			panel2.BackgroundImage = null;
			errorProviderApplication.SetError(panel2, resources.GetString("panel2.Error"));
			panel2.Font = null;
			helpProvider.SetHelpKeyword(panel2, null);
			helpProvider.SetHelpNavigator(panel2, ((HelpNavigator)(resources.GetObject("panel2.HelpNavigator"))));
			helpProvider.SetHelpString(panel2, null);
			errorProviderApplication.SetIconAlignment(panel2, ((ErrorIconAlignment)(resources.GetObject("panel2.IconAlignment"))));
			errorProviderApplication.SetIconPadding(panel2, ((int)(resources.GetObject("panel2.IconPadding"))));
			panel2.Name = "panel2";
			helpProvider.SetShowHelp(panel2, ((bool)(resources.GetObject("panel2.ShowHelp"))));
			toolTip.SetToolTip(panel2, resources.GetString("panel2.ToolTip"));
			// 
			// panelDownloadDictionaries
			// 
			panelDownloadDictionaries.AccessibleDescription = null;
			panelDownloadDictionaries.AccessibleName = null;
			resources.ApplyResources(panelDownloadDictionaries, "panelDownloadDictionaries");
			panelDownloadDictionaries.BackgroundImage = null;
			panelDownloadDictionaries.Controls.Add(buttonDownloadDictionaries);
			errorProviderApplication.SetError(panelDownloadDictionaries, resources.GetString("panelDownloadDictionaries.Error"));
			panelDownloadDictionaries.Font = null;
			helpProvider.SetHelpKeyword(panelDownloadDictionaries, null);
			helpProvider.SetHelpNavigator(panelDownloadDictionaries, ((HelpNavigator)(resources.GetObject("panelDownloadDictionaries.HelpNavigator"))));
			helpProvider.SetHelpString(panelDownloadDictionaries, null);
			errorProviderApplication.SetIconAlignment(panelDownloadDictionaries, ((ErrorIconAlignment)(resources.GetObject("panelDownloadDictionaries.IconAlignment"))));
			errorProviderApplication.SetIconPadding(panelDownloadDictionaries, ((int)(resources.GetObject("panelDownloadDictionaries.IconPadding"))));
			panelDownloadDictionaries.Name = "panelDownloadDictionaries";
			helpProvider.SetShowHelp(panelDownloadDictionaries, ((bool)(resources.GetObject("panelDownloadDictionaries.ShowHelp"))));
			toolTip.SetToolTip(panelDownloadDictionaries, resources.GetString("panelDownloadDictionaries.ToolTip"));
			// 
			// buttonDownloadDictionaries
			// 
			buttonDownloadDictionaries.AccessibleDescription = null;
			buttonDownloadDictionaries.AccessibleName = null;
			resources.ApplyResources(buttonDownloadDictionaries, "buttonDownloadDictionaries");
			buttonDownloadDictionaries.BackgroundImage = null;
			errorProviderApplication.SetError(buttonDownloadDictionaries, resources.GetString("buttonDownloadDictionaries.Error"));
			buttonDownloadDictionaries.Font = null;
			helpProvider.SetHelpKeyword(buttonDownloadDictionaries, null);
			helpProvider.SetHelpNavigator(buttonDownloadDictionaries, ((HelpNavigator)(resources.GetObject("buttonDownloadDictionaries.HelpNavigator"))));
			helpProvider.SetHelpString(buttonDownloadDictionaries, null);
			errorProviderApplication.SetIconAlignment(buttonDownloadDictionaries, ((ErrorIconAlignment)(resources.GetObject("buttonDownloadDictionaries.IconAlignment"))));
			errorProviderApplication.SetIconPadding(buttonDownloadDictionaries, ((int)(resources.GetObject("buttonDownloadDictionaries.IconPadding"))));
			buttonDownloadDictionaries.Name = "buttonDownloadDictionaries";
			helpProvider.SetShowHelp(buttonDownloadDictionaries, ((bool)(resources.GetObject("buttonDownloadDictionaries.ShowHelp"))));
			toolTip.SetToolTip(buttonDownloadDictionaries, resources.GetString("buttonDownloadDictionaries.ToolTip"));
			buttonDownloadDictionaries.UseVisualStyleBackColor = true;
			buttonDownloadDictionaries.Click += new EventHandler(buttonDownloadDictionaries_Click);
			// 
			// label4
			// 
			label4.AccessibleDescription = null;
			label4.AccessibleName = null;
			resources.ApplyResources(label4, "label4");
			errorProviderApplication.SetError(label4, resources.GetString("label4.Error"));
			label4.Font = null;
			helpProvider.SetHelpKeyword(label4, null);
			helpProvider.SetHelpNavigator(label4, ((HelpNavigator)(resources.GetObject("label4.HelpNavigator"))));
			helpProvider.SetHelpString(label4, null);
			errorProviderApplication.SetIconAlignment(label4, ((ErrorIconAlignment)(resources.GetObject("label4.IconAlignment"))));
			errorProviderApplication.SetIconPadding(label4, ((int)(resources.GetObject("label4.IconPadding"))));
			label4.Name = "label4";
			helpProvider.SetShowHelp(label4, ((bool)(resources.GetObject("label4.ShowHelp"))));
			toolTip.SetToolTip(label4, resources.GetString("label4.ToolTip"));
			// 
			// label5
			// 
			label5.AccessibleDescription = null;
			label5.AccessibleName = null;
			resources.ApplyResources(label5, "label5");
			errorProviderApplication.SetError(label5, resources.GetString("label5.Error"));
			label5.Font = null;
			helpProvider.SetHelpKeyword(label5, null);
			helpProvider.SetHelpNavigator(label5, ((HelpNavigator)(resources.GetObject("label5.HelpNavigator"))));
			helpProvider.SetHelpString(label5, null);
			errorProviderApplication.SetIconAlignment(label5, ((ErrorIconAlignment)(resources.GetObject("label5.IconAlignment"))));
			errorProviderApplication.SetIconPadding(label5, ((int)(resources.GetObject("label5.IconPadding"))));
			label5.Name = "label5";
			helpProvider.SetShowHelp(label5, ((bool)(resources.GetObject("label5.ShowHelp"))));
			toolTip.SetToolTip(label5, resources.GetString("label5.ToolTip"));
			// 
			// panel3
			// 
			panel3.AccessibleDescription = null;
			panel3.AccessibleName = null;
			resources.ApplyResources(panel3, "panel3");
			panel3.BackgroundImage = null;
			panel3.Controls.Add(checkBoxPublishedVersions);
			panel3.Controls.Add(label5);
			panel3.Controls.Add(label4);
			panel3.Controls.Add(label3);
			errorProviderApplication.SetError(panel3, resources.GetString("panel3.Error"));
			panel3.Font = null;
			helpProvider.SetHelpKeyword(panel3, null);
			helpProvider.SetHelpNavigator(panel3, ((HelpNavigator)(resources.GetObject("panel3.HelpNavigator"))));
			helpProvider.SetHelpString(panel3, null);
			errorProviderApplication.SetIconAlignment(panel3, ((ErrorIconAlignment)(resources.GetObject("panel3.IconAlignment"))));
			errorProviderApplication.SetIconPadding(panel3, ((int)(resources.GetObject("panel3.IconPadding"))));
			panel3.Name = "panel3";
			helpProvider.SetShowHelp(panel3, ((bool)(resources.GetObject("panel3.ShowHelp"))));
			toolTip.SetToolTip(panel3, resources.GetString("panel3.ToolTip"));
			// 
			// checkBoxPublishedVersions
			// 
			checkBoxPublishedVersions.AccessibleDescription = null;
			checkBoxPublishedVersions.AccessibleName = null;
			resources.ApplyResources(checkBoxPublishedVersions, "checkBoxPublishedVersions");
			checkBoxPublishedVersions.BackgroundImage = null;
			errorProviderApplication.SetError(checkBoxPublishedVersions, resources.GetString("checkBoxPublishedVersions.Error"));
			checkBoxPublishedVersions.Font = null;
			helpProvider.SetHelpKeyword(checkBoxPublishedVersions, null);
			helpProvider.SetHelpNavigator(checkBoxPublishedVersions, ((HelpNavigator)(resources.GetObject("checkBoxPublishedVersions.HelpNavigator"))));
			helpProvider.SetHelpString(checkBoxPublishedVersions, null);
			errorProviderApplication.SetIconAlignment(checkBoxPublishedVersions, ((ErrorIconAlignment)(resources.GetObject("checkBoxPublishedVersions.IconAlignment"))));
			errorProviderApplication.SetIconPadding(checkBoxPublishedVersions, ((int)(resources.GetObject("checkBoxPublishedVersions.IconPadding"))));
			checkBoxPublishedVersions.Name = "checkBoxPublishedVersions";
			helpProvider.SetShowHelp(checkBoxPublishedVersions, ((bool)(resources.GetObject("checkBoxPublishedVersions.ShowHelp"))));
			toolTip.SetToolTip(checkBoxPublishedVersions, resources.GetString("checkBoxPublishedVersions.ToolTip"));
			checkBoxPublishedVersions.UseVisualStyleBackColor = true;
			checkBoxPublishedVersions.CheckedChanged += new EventHandler(checkBoxPublishedVersions_CheckedChanged);
			// 
			// label3
			// 
			label3.AccessibleDescription = null;
			label3.AccessibleName = null;
			resources.ApplyResources(label3, "label3");
			errorProviderApplication.SetError(label3, resources.GetString("label3.Error"));
			label3.Font = null;
			helpProvider.SetHelpKeyword(label3, null);
			helpProvider.SetHelpNavigator(label3, ((HelpNavigator)(resources.GetObject("label3.HelpNavigator"))));
			helpProvider.SetHelpString(label3, null);
			errorProviderApplication.SetIconAlignment(label3, ((ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
			errorProviderApplication.SetIconPadding(label3, ((int)(resources.GetObject("label3.IconPadding"))));
			label3.Name = "label3";
			helpProvider.SetShowHelp(label3, ((bool)(resources.GetObject("label3.ShowHelp"))));
			toolTip.SetToolTip(label3, resources.GetString("label3.ToolTip"));
			// 
			// splitContainerDictionaries
			// 
			splitContainerDictionaries.AccessibleDescription = null;
			splitContainerDictionaries.AccessibleName = null;
			resources.ApplyResources(splitContainerDictionaries, "splitContainerDictionaries");
			splitContainerDictionaries.BackgroundImage = null;
			errorProviderApplication.SetError(splitContainerDictionaries, resources.GetString("splitContainerDictionaries.Error"));
			splitContainerDictionaries.Font = null;
			helpProvider.SetHelpKeyword(splitContainerDictionaries, null);
			helpProvider.SetHelpNavigator(splitContainerDictionaries, ((HelpNavigator)(resources.GetObject("splitContainerDictionaries.HelpNavigator"))));
			helpProvider.SetHelpString(splitContainerDictionaries, null);
			errorProviderApplication.SetIconAlignment(splitContainerDictionaries, ((ErrorIconAlignment)(resources.GetObject("splitContainerDictionaries.IconAlignment"))));
			errorProviderApplication.SetIconPadding(splitContainerDictionaries, ((int)(resources.GetObject("splitContainerDictionaries.IconPadding"))));
			splitContainerDictionaries.Name = "splitContainerDictionaries";
			// 
			// splitContainerDictionaries.Panel1
			// 
			splitContainerDictionaries.Panel1.AccessibleDescription = null;
			splitContainerDictionaries.Panel1.AccessibleName = null;
			resources.ApplyResources(splitContainerDictionaries.Panel1, "splitContainerDictionaries.Panel1");
			splitContainerDictionaries.Panel1.BackgroundImage = null;
			splitContainerDictionaries.Panel1.Controls.Add(imagesSuppliedCheckedListBoxPublishedVersions);
			splitContainerDictionaries.Panel1.Controls.Add(panel2);
			errorProviderApplication.SetError(splitContainerDictionaries.Panel1, resources.GetString("splitContainerDictionaries.Panel1.Error"));
			splitContainerDictionaries.Panel1.Font = null;
			helpProvider.SetHelpKeyword(splitContainerDictionaries.Panel1, null);
			helpProvider.SetHelpNavigator(splitContainerDictionaries.Panel1, ((HelpNavigator)(resources.GetObject("splitContainerDictionaries.Panel1.HelpNavigator"))));
			helpProvider.SetHelpString(splitContainerDictionaries.Panel1, null);
			errorProviderApplication.SetIconAlignment(splitContainerDictionaries.Panel1, ((ErrorIconAlignment)(resources.GetObject("splitContainerDictionaries.Panel1.IconAlignment"))));
			errorProviderApplication.SetIconPadding(splitContainerDictionaries.Panel1, ((int)(resources.GetObject("splitContainerDictionaries.Panel1.IconPadding"))));
			helpProvider.SetShowHelp(splitContainerDictionaries.Panel1, ((bool)(resources.GetObject("splitContainerDictionaries.Panel1.ShowHelp"))));
			toolTip.SetToolTip(splitContainerDictionaries.Panel1, resources.GetString("splitContainerDictionaries.Panel1.ToolTip"));
			// 
			// splitContainerDictionaries.Panel2
			// 
			splitContainerDictionaries.Panel2.AccessibleDescription = null;
			splitContainerDictionaries.Panel2.AccessibleName = null;
			resources.ApplyResources(splitContainerDictionaries.Panel2, "splitContainerDictionaries.Panel2");
			splitContainerDictionaries.Panel2.BackgroundImage = null;
			splitContainerDictionaries.Panel2.Controls.Add(listBoxLocalVersions);
			splitContainerDictionaries.Panel2.Controls.Add(panelDownloadDictionaries);
			splitContainerDictionaries.Panel2.Controls.Add(panel1);
			errorProviderApplication.SetError(splitContainerDictionaries.Panel2, resources.GetString("splitContainerDictionaries.Panel2.Error"));
			splitContainerDictionaries.Panel2.Font = null;
			helpProvider.SetHelpKeyword(splitContainerDictionaries.Panel2, null);
			helpProvider.SetHelpNavigator(splitContainerDictionaries.Panel2, ((HelpNavigator)(resources.GetObject("splitContainerDictionaries.Panel2.HelpNavigator"))));
			helpProvider.SetHelpString(splitContainerDictionaries.Panel2, null);
			errorProviderApplication.SetIconAlignment(splitContainerDictionaries.Panel2, ((ErrorIconAlignment)(resources.GetObject("splitContainerDictionaries.Panel2.IconAlignment"))));
			errorProviderApplication.SetIconPadding(splitContainerDictionaries.Panel2, ((int)(resources.GetObject("splitContainerDictionaries.Panel2.IconPadding"))));
			helpProvider.SetShowHelp(splitContainerDictionaries.Panel2, ((bool)(resources.GetObject("splitContainerDictionaries.Panel2.ShowHelp"))));
			toolTip.SetToolTip(splitContainerDictionaries.Panel2, resources.GetString("splitContainerDictionaries.Panel2.ToolTip"));
			helpProvider.SetShowHelp(splitContainerDictionaries, ((bool)(resources.GetObject("splitContainerDictionaries.ShowHelp"))));
			toolTip.SetToolTip(splitContainerDictionaries, resources.GetString("splitContainerDictionaries.ToolTip"));
			// 
			// imagesSuppliedCheckedListBoxPublishedVersions
			// 
			imagesSuppliedCheckedListBoxPublishedVersions.AccessibleDescription = null;
			imagesSuppliedCheckedListBoxPublishedVersions.AccessibleName = null;
			resources.ApplyResources(imagesSuppliedCheckedListBoxPublishedVersions, "imagesSuppliedCheckedListBoxPublishedVersions");
			imagesSuppliedCheckedListBoxPublishedVersions.BackgroundImage = null;
			imagesSuppliedCheckedListBoxPublishedVersions.CheckOnClick = true;
			errorProviderApplication.SetError(imagesSuppliedCheckedListBoxPublishedVersions, resources.GetString("imagesSuppliedCheckedListBoxPublishedVersions.Error"));
			imagesSuppliedCheckedListBoxPublishedVersions.Font = null;
			imagesSuppliedCheckedListBoxPublishedVersions.FormattingEnabled = true;
			helpProvider.SetHelpKeyword(imagesSuppliedCheckedListBoxPublishedVersions, null);
			helpProvider.SetHelpNavigator(imagesSuppliedCheckedListBoxPublishedVersions, ((HelpNavigator)(resources.GetObject("imagesSuppliedCheckedListBoxPublishedVersions.HelpNavigator"))));
			helpProvider.SetHelpString(imagesSuppliedCheckedListBoxPublishedVersions, null);
			errorProviderApplication.SetIconAlignment(imagesSuppliedCheckedListBoxPublishedVersions, ((ErrorIconAlignment)(resources.GetObject("imagesSuppliedCheckedListBoxPublishedVersions.IconAlignment"))));
			errorProviderApplication.SetIconPadding(imagesSuppliedCheckedListBoxPublishedVersions, ((int)(resources.GetObject("imagesSuppliedCheckedListBoxPublishedVersions.IconPadding"))));
			imagesSuppliedCheckedListBoxPublishedVersions.Name = "imagesSuppliedCheckedListBoxPublishedVersions";
			helpProvider.SetShowHelp(imagesSuppliedCheckedListBoxPublishedVersions, ((bool)(resources.GetObject("imagesSuppliedCheckedListBoxPublishedVersions.ShowHelp"))));
			toolTip.SetToolTip(imagesSuppliedCheckedListBoxPublishedVersions, resources.GetString("imagesSuppliedCheckedListBoxPublishedVersions.ToolTip"));
			imagesSuppliedCheckedListBoxPublishedVersions.SelectedIndexChanged += new EventHandler(imagesSuppliedCheckedListBoxPublishedVersions_SelectedIndexChanged);
			// 
			// listBoxLocalVersions
			// 
			listBoxLocalVersions.AccessibleDescription = null;
			listBoxLocalVersions.AccessibleName = null;
			resources.ApplyResources(listBoxLocalVersions, "listBoxLocalVersions");
			listBoxLocalVersions.BackgroundImage = null;
			errorProviderApplication.SetError(listBoxLocalVersions, resources.GetString("listBoxLocalVersions.Error"));
			listBoxLocalVersions.FormattingEnabled = true;
			helpProvider.SetHelpKeyword(listBoxLocalVersions, null);
			helpProvider.SetHelpNavigator(listBoxLocalVersions, ((HelpNavigator)(resources.GetObject("listBoxLocalVersions.HelpNavigator"))));
			helpProvider.SetHelpString(listBoxLocalVersions, null);
			errorProviderApplication.SetIconAlignment(listBoxLocalVersions, ((ErrorIconAlignment)(resources.GetObject("listBoxLocalVersions.IconAlignment"))));
			errorProviderApplication.SetIconPadding(listBoxLocalVersions, ((int)(resources.GetObject("listBoxLocalVersions.IconPadding"))));
			listBoxLocalVersions.Name = "listBoxLocalVersions";
			helpProvider.SetShowHelp(listBoxLocalVersions, ((bool)(resources.GetObject("listBoxLocalVersions.ShowHelp"))));
			toolTip.SetToolTip(listBoxLocalVersions, resources.GetString("listBoxLocalVersions.ToolTip"));
			// 
			// labelURL
			// 
			labelURL.AccessibleDescription = null;
			labelURL.AccessibleName = null;
			resources.ApplyResources(labelURL, "labelURL");
			errorProviderApplication.SetError(labelURL, resources.GetString("labelURL.Error"));
			labelURL.Font = null;
			helpProvider.SetHelpKeyword(labelURL, null);
			helpProvider.SetHelpNavigator(labelURL, ((HelpNavigator)(resources.GetObject("labelURL.HelpNavigator"))));
			helpProvider.SetHelpString(labelURL, null);
			errorProviderApplication.SetIconAlignment(labelURL, ((ErrorIconAlignment)(resources.GetObject("labelURL.IconAlignment"))));
			errorProviderApplication.SetIconPadding(labelURL, ((int)(resources.GetObject("labelURL.IconPadding"))));
			labelURL.Name = "labelURL";
			helpProvider.SetShowHelp(labelURL, ((bool)(resources.GetObject("labelURL.ShowHelp"))));
			toolTip.SetToolTip(labelURL, resources.GetString("labelURL.ToolTip"));
			// 
			// textBoxURL
			// 
			textBoxURL.AccessibleDescription = null;
			textBoxURL.AccessibleName = null;
			resources.ApplyResources(textBoxURL, "textBoxURL");
			textBoxURL.BackgroundImage = null;
			errorProviderApplication.SetError(textBoxURL, resources.GetString("textBoxURL.Error"));
			textBoxURL.Font = null;
			textBoxURL.ForeColor = Color.Blue;
			helpProvider.SetHelpKeyword(textBoxURL, null);
			helpProvider.SetHelpNavigator(textBoxURL, ((HelpNavigator)(resources.GetObject("textBoxURL.HelpNavigator"))));
			helpProvider.SetHelpString(textBoxURL, resources.GetString("textBoxURL.HelpString"));
			errorProviderApplication.SetIconAlignment(textBoxURL, ((ErrorIconAlignment)(resources.GetObject("textBoxURL.IconAlignment"))));
			errorProviderApplication.SetIconPadding(textBoxURL, ((int)(resources.GetObject("textBoxURL.IconPadding"))));
			textBoxURL.Name = "textBoxURL";
			textBoxURL.ReadOnly = true;
			helpProvider.SetShowHelp(textBoxURL, ((bool)(resources.GetObject("textBoxURL.ShowHelp"))));
			toolTip.SetToolTip(textBoxURL, resources.GetString("textBoxURL.ToolTip"));
			// 
			// labelWorkingDirectory
			// 
			labelWorkingDirectory.AccessibleDescription = null;
			labelWorkingDirectory.AccessibleName = null;
			resources.ApplyResources(labelWorkingDirectory, "labelWorkingDirectory");
			errorProviderApplication.SetError(labelWorkingDirectory, resources.GetString("labelWorkingDirectory.Error"));
			labelWorkingDirectory.Font = null;
			helpProvider.SetHelpKeyword(labelWorkingDirectory, null);
			helpProvider.SetHelpNavigator(labelWorkingDirectory, ((HelpNavigator)(resources.GetObject("labelWorkingDirectory.HelpNavigator"))));
			helpProvider.SetHelpString(labelWorkingDirectory, null);
			errorProviderApplication.SetIconAlignment(labelWorkingDirectory, ((ErrorIconAlignment)(resources.GetObject("labelWorkingDirectory.IconAlignment"))));
			errorProviderApplication.SetIconPadding(labelWorkingDirectory, ((int)(resources.GetObject("labelWorkingDirectory.IconPadding"))));
			labelWorkingDirectory.Name = "labelWorkingDirectory";
			helpProvider.SetShowHelp(labelWorkingDirectory, ((bool)(resources.GetObject("labelWorkingDirectory.ShowHelp"))));
			toolTip.SetToolTip(labelWorkingDirectory, resources.GetString("labelWorkingDirectory.ToolTip"));
			// 
			// textBoxWorkingDirectory
			// 
			textBoxWorkingDirectory.AccessibleDescription = null;
			textBoxWorkingDirectory.AccessibleName = null;
			resources.ApplyResources(textBoxWorkingDirectory, "textBoxWorkingDirectory");
			textBoxWorkingDirectory.BackgroundImage = null;
			errorProviderApplication.SetError(textBoxWorkingDirectory, resources.GetString("textBoxWorkingDirectory.Error"));
			textBoxWorkingDirectory.Font = null;
			helpProvider.SetHelpKeyword(textBoxWorkingDirectory, null);
			helpProvider.SetHelpNavigator(textBoxWorkingDirectory, ((HelpNavigator)(resources.GetObject("textBoxWorkingDirectory.HelpNavigator"))));
			helpProvider.SetHelpString(textBoxWorkingDirectory, resources.GetString("textBoxWorkingDirectory.HelpString"));
			errorProviderApplication.SetIconAlignment(textBoxWorkingDirectory, ((ErrorIconAlignment)(resources.GetObject("textBoxWorkingDirectory.IconAlignment"))));
			errorProviderApplication.SetIconPadding(textBoxWorkingDirectory, ((int)(resources.GetObject("textBoxWorkingDirectory.IconPadding"))));
			textBoxWorkingDirectory.Name = "textBoxWorkingDirectory";
			textBoxWorkingDirectory.ReadOnly = true;
			helpProvider.SetShowHelp(textBoxWorkingDirectory, ((bool)(resources.GetObject("textBoxWorkingDirectory.ShowHelp"))));
			toolTip.SetToolTip(textBoxWorkingDirectory, resources.GetString("textBoxWorkingDirectory.ToolTip"));
			// 
			// labelRSAModulus
			// 
			labelRSAModulus.AccessibleDescription = null;
			labelRSAModulus.AccessibleName = null;
			resources.ApplyResources(labelRSAModulus, "labelRSAModulus");
			labelRSAModulus.BackColor = Color.Transparent;
			errorProviderApplication.SetError(labelRSAModulus, resources.GetString("labelRSAModulus.Error"));
			labelRSAModulus.Font = null;
			helpProvider.SetHelpKeyword(labelRSAModulus, null);
			helpProvider.SetHelpNavigator(labelRSAModulus, ((HelpNavigator)(resources.GetObject("labelRSAModulus.HelpNavigator"))));
			helpProvider.SetHelpString(labelRSAModulus, null);
			errorProviderApplication.SetIconAlignment(labelRSAModulus, ((ErrorIconAlignment)(resources.GetObject("labelRSAModulus.IconAlignment"))));
			errorProviderApplication.SetIconPadding(labelRSAModulus, ((int)(resources.GetObject("labelRSAModulus.IconPadding"))));
			labelRSAModulus.Name = "labelRSAModulus";
			helpProvider.SetShowHelp(labelRSAModulus, ((bool)(resources.GetObject("labelRSAModulus.ShowHelp"))));
			toolTip.SetToolTip(labelRSAModulus, resources.GetString("labelRSAModulus.ToolTip"));
			// 
			// textBoxRSAModulus
			// 
			textBoxRSAModulus.AccessibleDescription = null;
			textBoxRSAModulus.AccessibleName = null;
			resources.ApplyResources(textBoxRSAModulus, "textBoxRSAModulus");
			textBoxRSAModulus.BackgroundImage = null;
			errorProviderApplication.SetError(textBoxRSAModulus, resources.GetString("textBoxRSAModulus.Error"));
			textBoxRSAModulus.Font = null;
			textBoxRSAModulus.ForeColor = Color.Black;
			helpProvider.SetHelpKeyword(textBoxRSAModulus, null);
			helpProvider.SetHelpNavigator(textBoxRSAModulus, ((HelpNavigator)(resources.GetObject("textBoxRSAModulus.HelpNavigator"))));
			helpProvider.SetHelpString(textBoxRSAModulus, resources.GetString("textBoxRSAModulus.HelpString"));
			errorProviderApplication.SetIconAlignment(textBoxRSAModulus, ((ErrorIconAlignment)(resources.GetObject("textBoxRSAModulus.IconAlignment"))));
			errorProviderApplication.SetIconPadding(textBoxRSAModulus, ((int)(resources.GetObject("textBoxRSAModulus.IconPadding"))));
			textBoxRSAModulus.Name = "textBoxRSAModulus";
			textBoxRSAModulus.ReadOnly = true;
			helpProvider.SetShowHelp(textBoxRSAModulus, ((bool)(resources.GetObject("textBoxRSAModulus.ShowHelp"))));
			toolTip.SetToolTip(textBoxRSAModulus, resources.GetString("textBoxRSAModulus.ToolTip"));
			// 
			// labelRSAExponent
			// 
			labelRSAExponent.AccessibleDescription = null;
			labelRSAExponent.AccessibleName = null;
			resources.ApplyResources(labelRSAExponent, "labelRSAExponent");
			labelRSAExponent.BackColor = Color.Transparent;
			errorProviderApplication.SetError(labelRSAExponent, resources.GetString("labelRSAExponent.Error"));
			labelRSAExponent.Font = null;
			helpProvider.SetHelpKeyword(labelRSAExponent, null);
			helpProvider.SetHelpNavigator(labelRSAExponent, ((HelpNavigator)(resources.GetObject("labelRSAExponent.HelpNavigator"))));
			helpProvider.SetHelpString(labelRSAExponent, null);
			errorProviderApplication.SetIconAlignment(labelRSAExponent, ((ErrorIconAlignment)(resources.GetObject("labelRSAExponent.IconAlignment"))));
			errorProviderApplication.SetIconPadding(labelRSAExponent, ((int)(resources.GetObject("labelRSAExponent.IconPadding"))));
			labelRSAExponent.Name = "labelRSAExponent";
			helpProvider.SetShowHelp(labelRSAExponent, ((bool)(resources.GetObject("labelRSAExponent.ShowHelp"))));
			toolTip.SetToolTip(labelRSAExponent, resources.GetString("labelRSAExponent.ToolTip"));
			// 
			// textBoxRSAExponent
			// 
			textBoxRSAExponent.AccessibleDescription = null;
			textBoxRSAExponent.AccessibleName = null;
			resources.ApplyResources(textBoxRSAExponent, "textBoxRSAExponent");
			textBoxRSAExponent.BackgroundImage = null;
			errorProviderApplication.SetError(textBoxRSAExponent, resources.GetString("textBoxRSAExponent.Error"));
			textBoxRSAExponent.Font = null;
			textBoxRSAExponent.ForeColor = Color.Black;
			helpProvider.SetHelpKeyword(textBoxRSAExponent, null);
			helpProvider.SetHelpNavigator(textBoxRSAExponent, ((HelpNavigator)(resources.GetObject("textBoxRSAExponent.HelpNavigator"))));
			helpProvider.SetHelpString(textBoxRSAExponent, null);
			errorProviderApplication.SetIconAlignment(textBoxRSAExponent, ((ErrorIconAlignment)(resources.GetObject("textBoxRSAExponent.IconAlignment"))));
			errorProviderApplication.SetIconPadding(textBoxRSAExponent, ((int)(resources.GetObject("textBoxRSAExponent.IconPadding"))));
			textBoxRSAExponent.Name = "textBoxRSAExponent";
			textBoxRSAExponent.ReadOnly = true;
			helpProvider.SetShowHelp(textBoxRSAExponent, ((bool)(resources.GetObject("textBoxRSAExponent.ShowHelp"))));
			toolTip.SetToolTip(textBoxRSAExponent, resources.GetString("textBoxRSAExponent.ToolTip"));
			// 
			// errorProviderApplication
			// 
			errorProviderApplication.ContainerControl = this;
			resources.ApplyResources(errorProviderApplication, "errorProviderApplication");
			// 
			// textBoxDownloadDelay
			// 
			textBoxDownloadDelay.AccessibleDescription = null;
			textBoxDownloadDelay.AccessibleName = null;
			resources.ApplyResources(textBoxDownloadDelay, "textBoxDownloadDelay");
			textBoxDownloadDelay.BackgroundImage = null;
			errorProviderApplication.SetError(textBoxDownloadDelay, resources.GetString("textBoxDownloadDelay.Error"));
			textBoxDownloadDelay.Font = null;
			helpProvider.SetHelpKeyword(textBoxDownloadDelay, null);
			helpProvider.SetHelpNavigator(textBoxDownloadDelay, ((HelpNavigator)(resources.GetObject("textBoxDownloadDelay.HelpNavigator"))));
			helpProvider.SetHelpString(textBoxDownloadDelay, resources.GetString("textBoxDownloadDelay.HelpString"));
			errorProviderApplication.SetIconAlignment(textBoxDownloadDelay, ((ErrorIconAlignment)(resources.GetObject("textBoxDownloadDelay.IconAlignment"))));
			errorProviderApplication.SetIconPadding(textBoxDownloadDelay, ((int)(resources.GetObject("textBoxDownloadDelay.IconPadding"))));
			textBoxDownloadDelay.Name = "textBoxDownloadDelay";
			helpProvider.SetShowHelp(textBoxDownloadDelay, ((bool)(resources.GetObject("textBoxDownloadDelay.ShowHelp"))));
			toolTip.SetToolTip(textBoxDownloadDelay, resources.GetString("textBoxDownloadDelay.ToolTip"));
			textBoxDownloadDelay.TextChanged += new EventHandler(textBoxDownloadDelay_TextChanged);
			// 
			// buttonOK
			// 
			buttonOK.AccessibleDescription = null;
			buttonOK.AccessibleName = null;
			resources.ApplyResources(buttonOK, "buttonOK");
			buttonOK.BackgroundImage = null;
			buttonOK.DialogResult = DialogResult.None;
			errorProviderApplication.SetError(buttonOK, resources.GetString("buttonOK.Error"));
			buttonOK.Font = null;
			helpProvider.SetHelpKeyword(buttonOK, null);
			helpProvider.SetHelpNavigator(buttonOK, ((HelpNavigator)(resources.GetObject("buttonOK.HelpNavigator"))));
			helpProvider.SetHelpString(buttonOK, null);
			errorProviderApplication.SetIconAlignment(buttonOK, ((ErrorIconAlignment)(resources.GetObject("buttonOK.IconAlignment"))));
			errorProviderApplication.SetIconPadding(buttonOK, ((int)(resources.GetObject("buttonOK.IconPadding"))));
			buttonOK.Image = Resources.Ok;
			buttonOK.Name = "buttonOK";
			helpProvider.SetShowHelp(buttonOK, ((bool)(resources.GetObject("buttonOK.ShowHelp"))));
			toolTip.SetToolTip(buttonOK, resources.GetString("buttonOK.ToolTip"));
			buttonOK.Click += new EventHandler(buttonOK_Click);
			// 
			// buttonExit
			// 
			buttonExit.AccessibleDescription = null;
			buttonExit.AccessibleName = null;
			resources.ApplyResources(buttonExit, "buttonExit");
			buttonExit.BackgroundImage = null;
			buttonExit.DialogResult = DialogResult.Cancel;
			errorProviderApplication.SetError(buttonExit, resources.GetString("buttonExit.Error"));
			buttonExit.Font = null;
			helpProvider.SetHelpKeyword(buttonExit, null);
			helpProvider.SetHelpNavigator(buttonExit, ((HelpNavigator)(resources.GetObject("buttonExit.HelpNavigator"))));
			helpProvider.SetHelpString(buttonExit, null);
			errorProviderApplication.SetIconAlignment(buttonExit, ((ErrorIconAlignment)(resources.GetObject("buttonExit.IconAlignment"))));
			errorProviderApplication.SetIconPadding(buttonExit, ((int)(resources.GetObject("buttonExit.IconPadding"))));
			buttonExit.Image = Resources.Cancel;
			buttonExit.Name = "buttonExit";
			helpProvider.SetShowHelp(buttonExit, ((bool)(resources.GetObject("buttonExit.ShowHelp"))));
			toolTip.SetToolTip(buttonExit, resources.GetString("buttonExit.ToolTip"));
			buttonExit.Click += new EventHandler(buttonExit_Click);
			// 
			// tabControl
			// 
			tabControl.AccessibleDescription = null;
			tabControl.AccessibleName = null;
			resources.ApplyResources(tabControl, "tabControl");
			tabControl.BackgroundImage = null;
			tabControl.Controls.Add(tabPageGeneral);
			tabControl.Controls.Add(tabPageVersions);
			tabControl.Controls.Add(tabPageSecurity);
			tabControl.Controls.Add(tabPageDictionaries);
			errorProviderApplication.SetError(tabControl, resources.GetString("tabControl.Error"));
			tabControl.Font = null;
			helpProvider.SetHelpKeyword(tabControl, null);
			helpProvider.SetHelpNavigator(tabControl, ((HelpNavigator)(resources.GetObject("tabControl.HelpNavigator"))));
			helpProvider.SetHelpString(tabControl, null);
			errorProviderApplication.SetIconAlignment(tabControl, ((ErrorIconAlignment)(resources.GetObject("tabControl.IconAlignment"))));
			errorProviderApplication.SetIconPadding(tabControl, ((int)(resources.GetObject("tabControl.IconPadding"))));
			tabControl.Name = "tabControl";
			tabControl.SelectedIndex = 0;
			helpProvider.SetShowHelp(tabControl, ((bool)(resources.GetObject("tabControl.ShowHelp"))));
			toolTip.SetToolTip(tabControl, resources.GetString("tabControl.ToolTip"));
			// 
			// tabPageGeneral
			// 
			tabPageGeneral.AccessibleDescription = null;
			tabPageGeneral.AccessibleName = null;
			resources.ApplyResources(tabPageGeneral, "tabPageGeneral");
			tabPageGeneral.BackColor = SystemColors.ControlLight;
			tabPageGeneral.BackgroundImage = null;
			tabPageGeneral.Controls.Add(buttonViewManifest);
			tabPageGeneral.Controls.Add(pictureBox1);
			tabPageGeneral.Controls.Add(buttonGetLatestVersion);
			tabPageGeneral.Controls.Add(radioButtonUpdateModeAUTO);
			tabPageGeneral.Controls.Add(radioButtonUpdateModeNOTIFY);
			tabPageGeneral.Controls.Add(radioButtonUpdateModeOFF);
			tabPageGeneral.Controls.Add(labelDescGeneral);
			tabPageGeneral.Controls.Add(groupBoxDownloadAndInstallationSettings);
			tabPageGeneral.Font = null;
			helpProvider.SetHelpKeyword(tabPageGeneral, null);
			helpProvider.SetHelpNavigator(tabPageGeneral, ((HelpNavigator)(resources.GetObject("tabPageGeneral.HelpNavigator"))));
			helpProvider.SetHelpString(tabPageGeneral, null);
			tabPageGeneral.Name = "tabPageGeneral";
			helpProvider.SetShowHelp(tabPageGeneral, ((bool)(resources.GetObject("tabPageGeneral.ShowHelp"))));
			toolTip.SetToolTip(tabPageGeneral, resources.GetString("tabPageGeneral.ToolTip"));
			tabPageGeneral.UseVisualStyleBackColor = true;
			// 
			// buttonViewManifest
			// 
			buttonViewManifest.AccessibleDescription = null;
			buttonViewManifest.AccessibleName = null;
			resources.ApplyResources(buttonViewManifest, "buttonViewManifest");
			buttonViewManifest.BackgroundImage = null;
			errorProviderApplication.SetError(buttonViewManifest, resources.GetString("buttonViewManifest.Error"));
			buttonViewManifest.Font = null;
			helpProvider.SetHelpKeyword(buttonViewManifest, null);
			helpProvider.SetHelpNavigator(buttonViewManifest, ((HelpNavigator)(resources.GetObject("buttonViewManifest.HelpNavigator"))));
			helpProvider.SetHelpString(buttonViewManifest, null);
			errorProviderApplication.SetIconAlignment(buttonViewManifest, ((ErrorIconAlignment)(resources.GetObject("buttonViewManifest.IconAlignment"))));
			errorProviderApplication.SetIconPadding(buttonViewManifest, ((int)(resources.GetObject("buttonViewManifest.IconPadding"))));
			buttonViewManifest.Name = "buttonViewManifest";
			helpProvider.SetShowHelp(buttonViewManifest, ((bool)(resources.GetObject("buttonViewManifest.ShowHelp"))));
			toolTip.SetToolTip(buttonViewManifest, resources.GetString("buttonViewManifest.ToolTip"));
			buttonViewManifest.UseVisualStyleBackColor = true;
			buttonViewManifest.Click += new EventHandler(buttonViewManifest_Click);
			// 
			// pictureBox1
			// 
			pictureBox1.AccessibleDescription = null;
			pictureBox1.AccessibleName = null;
			resources.ApplyResources(pictureBox1, "pictureBox1");
			errorProviderApplication.SetError(pictureBox1, resources.GetString("pictureBox1.Error"));
			pictureBox1.Font = null;
			helpProvider.SetHelpKeyword(pictureBox1, null);
			helpProvider.SetHelpNavigator(pictureBox1, ((HelpNavigator)(resources.GetObject("pictureBox1.HelpNavigator"))));
			helpProvider.SetHelpString(pictureBox1, null);
			errorProviderApplication.SetIconAlignment(pictureBox1, ((ErrorIconAlignment)(resources.GetObject("pictureBox1.IconAlignment"))));
			errorProviderApplication.SetIconPadding(pictureBox1, ((int)(resources.GetObject("pictureBox1.IconPadding"))));
			pictureBox1.ImageLocation = null;
			pictureBox1.Name = "pictureBox1";
			helpProvider.SetShowHelp(pictureBox1, ((bool)(resources.GetObject("pictureBox1.ShowHelp"))));
			pictureBox1.TabStop = false;
			toolTip.SetToolTip(pictureBox1, resources.GetString("pictureBox1.ToolTip"));
			// 
			// buttonGetLatestVersion
			// 
			buttonGetLatestVersion.AccessibleDescription = null;
			buttonGetLatestVersion.AccessibleName = null;
			resources.ApplyResources(buttonGetLatestVersion, "buttonGetLatestVersion");
			buttonGetLatestVersion.BackgroundImage = null;
			buttonGetLatestVersion.DialogResult = DialogResult.None;
			errorProviderApplication.SetError(buttonGetLatestVersion, resources.GetString("buttonGetLatestVersion.Error"));
			buttonGetLatestVersion.Font = null;
			helpProvider.SetHelpKeyword(buttonGetLatestVersion, null);
			helpProvider.SetHelpNavigator(buttonGetLatestVersion, ((HelpNavigator)(resources.GetObject("buttonGetLatestVersion.HelpNavigator"))));
			helpProvider.SetHelpString(buttonGetLatestVersion, null);
			errorProviderApplication.SetIconAlignment(buttonGetLatestVersion, ((ErrorIconAlignment)(resources.GetObject("buttonGetLatestVersion.IconAlignment"))));
			errorProviderApplication.SetIconPadding(buttonGetLatestVersion, ((int)(resources.GetObject("buttonGetLatestVersion.IconPadding"))));
			buttonGetLatestVersion.Name = "buttonGetLatestVersion";
			helpProvider.SetShowHelp(buttonGetLatestVersion, ((bool)(resources.GetObject("buttonGetLatestVersion.ShowHelp"))));
			toolTip.SetToolTip(buttonGetLatestVersion, resources.GetString("buttonGetLatestVersion.ToolTip"));
			buttonGetLatestVersion.UseVisualStyleBackColor = true;
			buttonGetLatestVersion.Click += new EventHandler(buttonGetLatestVersion_Click);
			// 
			// radioButtonUpdateModeAUTO
			// 
			radioButtonUpdateModeAUTO.AccessibleDescription = null;
			radioButtonUpdateModeAUTO.AccessibleName = null;
			resources.ApplyResources(radioButtonUpdateModeAUTO, "radioButtonUpdateModeAUTO");
			radioButtonUpdateModeAUTO.BackColor = Color.Transparent;
			radioButtonUpdateModeAUTO.BackgroundImage = null;
			errorProviderApplication.SetError(radioButtonUpdateModeAUTO, resources.GetString("radioButtonUpdateModeAUTO.Error"));
			radioButtonUpdateModeAUTO.Font = null;
			helpProvider.SetHelpKeyword(radioButtonUpdateModeAUTO, null);
			helpProvider.SetHelpNavigator(radioButtonUpdateModeAUTO, ((HelpNavigator)(resources.GetObject("radioButtonUpdateModeAUTO.HelpNavigator"))));
			helpProvider.SetHelpString(radioButtonUpdateModeAUTO, null);
			errorProviderApplication.SetIconAlignment(radioButtonUpdateModeAUTO, ((ErrorIconAlignment)(resources.GetObject("radioButtonUpdateModeAUTO.IconAlignment"))));
			errorProviderApplication.SetIconPadding(radioButtonUpdateModeAUTO, ((int)(resources.GetObject("radioButtonUpdateModeAUTO.IconPadding"))));
			radioButtonUpdateModeAUTO.Name = "radioButtonUpdateModeAUTO";
			helpProvider.SetShowHelp(radioButtonUpdateModeAUTO, ((bool)(resources.GetObject("radioButtonUpdateModeAUTO.ShowHelp"))));
			toolTip.SetToolTip(radioButtonUpdateModeAUTO, resources.GetString("radioButtonUpdateModeAUTO.ToolTip"));
			radioButtonUpdateModeAUTO.UseVisualStyleBackColor = false;
			radioButtonUpdateModeAUTO.CheckedChanged += new EventHandler(radioButtonUpdateModeAUTO_CheckedChanged);
			// 
			// radioButtonUpdateModeNOTIFY
			// 
			radioButtonUpdateModeNOTIFY.AccessibleDescription = null;
			radioButtonUpdateModeNOTIFY.AccessibleName = null;
			resources.ApplyResources(radioButtonUpdateModeNOTIFY, "radioButtonUpdateModeNOTIFY");
			radioButtonUpdateModeNOTIFY.BackColor = Color.Transparent;
			radioButtonUpdateModeNOTIFY.BackgroundImage = null;
			errorProviderApplication.SetError(radioButtonUpdateModeNOTIFY, resources.GetString("radioButtonUpdateModeNOTIFY.Error"));
			radioButtonUpdateModeNOTIFY.Font = null;
			helpProvider.SetHelpKeyword(radioButtonUpdateModeNOTIFY, null);
			helpProvider.SetHelpNavigator(radioButtonUpdateModeNOTIFY, ((HelpNavigator)(resources.GetObject("radioButtonUpdateModeNOTIFY.HelpNavigator"))));
			helpProvider.SetHelpString(radioButtonUpdateModeNOTIFY, null);
			errorProviderApplication.SetIconAlignment(radioButtonUpdateModeNOTIFY, ((ErrorIconAlignment)(resources.GetObject("radioButtonUpdateModeNOTIFY.IconAlignment"))));
			errorProviderApplication.SetIconPadding(radioButtonUpdateModeNOTIFY, ((int)(resources.GetObject("radioButtonUpdateModeNOTIFY.IconPadding"))));
			radioButtonUpdateModeNOTIFY.Name = "radioButtonUpdateModeNOTIFY";
			helpProvider.SetShowHelp(radioButtonUpdateModeNOTIFY, ((bool)(resources.GetObject("radioButtonUpdateModeNOTIFY.ShowHelp"))));
			toolTip.SetToolTip(radioButtonUpdateModeNOTIFY, resources.GetString("radioButtonUpdateModeNOTIFY.ToolTip"));
			radioButtonUpdateModeNOTIFY.UseVisualStyleBackColor = false;
			radioButtonUpdateModeNOTIFY.CheckedChanged += new EventHandler(radioButtonUpdateModeNOTIFY_CheckedChanged);
			// 
			// radioButtonUpdateModeOFF
			// 
			radioButtonUpdateModeOFF.AccessibleDescription = null;
			radioButtonUpdateModeOFF.AccessibleName = null;
			resources.ApplyResources(radioButtonUpdateModeOFF, "radioButtonUpdateModeOFF");
			radioButtonUpdateModeOFF.BackColor = Color.Transparent;
			radioButtonUpdateModeOFF.BackgroundImage = null;
			radioButtonUpdateModeOFF.Checked = true;
			errorProviderApplication.SetError(radioButtonUpdateModeOFF, resources.GetString("radioButtonUpdateModeOFF.Error"));
			radioButtonUpdateModeOFF.Font = null;
			helpProvider.SetHelpKeyword(radioButtonUpdateModeOFF, null);
			helpProvider.SetHelpNavigator(radioButtonUpdateModeOFF, ((HelpNavigator)(resources.GetObject("radioButtonUpdateModeOFF.HelpNavigator"))));
			helpProvider.SetHelpString(radioButtonUpdateModeOFF, null);
			errorProviderApplication.SetIconAlignment(radioButtonUpdateModeOFF, ((ErrorIconAlignment)(resources.GetObject("radioButtonUpdateModeOFF.IconAlignment"))));
			errorProviderApplication.SetIconPadding(radioButtonUpdateModeOFF, ((int)(resources.GetObject("radioButtonUpdateModeOFF.IconPadding"))));
			radioButtonUpdateModeOFF.Name = "radioButtonUpdateModeOFF";
			helpProvider.SetShowHelp(radioButtonUpdateModeOFF, ((bool)(resources.GetObject("radioButtonUpdateModeOFF.ShowHelp"))));
			radioButtonUpdateModeOFF.TabStop = true;
			toolTip.SetToolTip(radioButtonUpdateModeOFF, resources.GetString("radioButtonUpdateModeOFF.ToolTip"));
			radioButtonUpdateModeOFF.UseVisualStyleBackColor = false;
			radioButtonUpdateModeOFF.CheckedChanged += new EventHandler(radioButtonUpdateModeOFF_CheckedChanged);
			// 
			// labelDescGeneral
			// 
			labelDescGeneral.AccessibleDescription = null;
			labelDescGeneral.AccessibleName = null;
			resources.ApplyResources(labelDescGeneral, "labelDescGeneral");
			labelDescGeneral.BackColor = Color.Transparent;
			errorProviderApplication.SetError(labelDescGeneral, resources.GetString("labelDescGeneral.Error"));
			labelDescGeneral.Font = null;
			helpProvider.SetHelpKeyword(labelDescGeneral, null);
			helpProvider.SetHelpNavigator(labelDescGeneral, ((HelpNavigator)(resources.GetObject("labelDescGeneral.HelpNavigator"))));
			helpProvider.SetHelpString(labelDescGeneral, null);
			errorProviderApplication.SetIconAlignment(labelDescGeneral, ((ErrorIconAlignment)(resources.GetObject("labelDescGeneral.IconAlignment"))));
			errorProviderApplication.SetIconPadding(labelDescGeneral, ((int)(resources.GetObject("labelDescGeneral.IconPadding"))));
			labelDescGeneral.Name = "labelDescGeneral";
			helpProvider.SetShowHelp(labelDescGeneral, ((bool)(resources.GetObject("labelDescGeneral.ShowHelp"))));
			toolTip.SetToolTip(labelDescGeneral, resources.GetString("labelDescGeneral.ToolTip"));
			// 
			// groupBoxDownloadAndInstallationSettings
			// 
			groupBoxDownloadAndInstallationSettings.AccessibleDescription = null;
			groupBoxDownloadAndInstallationSettings.AccessibleName = null;
			resources.ApplyResources(groupBoxDownloadAndInstallationSettings, "groupBoxDownloadAndInstallationSettings");
			groupBoxDownloadAndInstallationSettings.BackColor = Color.Transparent;
			groupBoxDownloadAndInstallationSettings.BackgroundImage = null;
			groupBoxDownloadAndInstallationSettings.Controls.Add(textBoxWorkingDirectory);
			groupBoxDownloadAndInstallationSettings.Controls.Add(labelWorkingDirectory);
			groupBoxDownloadAndInstallationSettings.Controls.Add(textBoxURL);
			groupBoxDownloadAndInstallationSettings.Controls.Add(labelURL);
			groupBoxDownloadAndInstallationSettings.Controls.Add(buttonProxySettings);
			groupBoxDownloadAndInstallationSettings.Controls.Add(labelDownloadDelay);
			groupBoxDownloadAndInstallationSettings.Controls.Add(textBoxDownloadDelay);
			errorProviderApplication.SetError(groupBoxDownloadAndInstallationSettings, resources.GetString("groupBoxDownloadAndInstallationSettings.Error"));
			groupBoxDownloadAndInstallationSettings.Font = null;
			helpProvider.SetHelpKeyword(groupBoxDownloadAndInstallationSettings, null);
			helpProvider.SetHelpNavigator(groupBoxDownloadAndInstallationSettings, ((HelpNavigator)(resources.GetObject("groupBoxDownloadAndInstallationSettings.HelpNavigator"))));
			helpProvider.SetHelpString(groupBoxDownloadAndInstallationSettings, null);
			errorProviderApplication.SetIconAlignment(groupBoxDownloadAndInstallationSettings, ((ErrorIconAlignment)(resources.GetObject("groupBoxDownloadAndInstallationSettings.IconAlignment"))));
			errorProviderApplication.SetIconPadding(groupBoxDownloadAndInstallationSettings, ((int)(resources.GetObject("groupBoxDownloadAndInstallationSettings.IconPadding"))));
			groupBoxDownloadAndInstallationSettings.Name = "groupBoxDownloadAndInstallationSettings";
			helpProvider.SetShowHelp(groupBoxDownloadAndInstallationSettings, ((bool)(resources.GetObject("groupBoxDownloadAndInstallationSettings.ShowHelp"))));
			groupBoxDownloadAndInstallationSettings.TabStop = false;
			toolTip.SetToolTip(groupBoxDownloadAndInstallationSettings, resources.GetString("groupBoxDownloadAndInstallationSettings.ToolTip"));
			// 
			// buttonProxySettings
			// 
			buttonProxySettings.AccessibleDescription = null;
			buttonProxySettings.AccessibleName = null;
			resources.ApplyResources(buttonProxySettings, "buttonProxySettings");
			buttonProxySettings.BackgroundImage = null;
			buttonProxySettings.DialogResult = DialogResult.None;
			errorProviderApplication.SetError(buttonProxySettings, resources.GetString("buttonProxySettings.Error"));
			buttonProxySettings.Font = null;
			helpProvider.SetHelpKeyword(buttonProxySettings, null);
			helpProvider.SetHelpNavigator(buttonProxySettings, ((HelpNavigator)(resources.GetObject("buttonProxySettings.HelpNavigator"))));
			helpProvider.SetHelpString(buttonProxySettings, null);
			errorProviderApplication.SetIconAlignment(buttonProxySettings, ((ErrorIconAlignment)(resources.GetObject("buttonProxySettings.IconAlignment"))));
			errorProviderApplication.SetIconPadding(buttonProxySettings, ((int)(resources.GetObject("buttonProxySettings.IconPadding"))));
			buttonProxySettings.Name = "buttonProxySettings";
			helpProvider.SetShowHelp(buttonProxySettings, ((bool)(resources.GetObject("buttonProxySettings.ShowHelp"))));
			toolTip.SetToolTip(buttonProxySettings, resources.GetString("buttonProxySettings.ToolTip"));
			buttonProxySettings.Click += new EventHandler(buttonProxySettings_Click);
			// 
			// labelDownloadDelay
			// 
			labelDownloadDelay.AccessibleDescription = null;
			labelDownloadDelay.AccessibleName = null;
			resources.ApplyResources(labelDownloadDelay, "labelDownloadDelay");
			errorProviderApplication.SetError(labelDownloadDelay, resources.GetString("labelDownloadDelay.Error"));
			labelDownloadDelay.Font = null;
			helpProvider.SetHelpKeyword(labelDownloadDelay, null);
			helpProvider.SetHelpNavigator(labelDownloadDelay, ((HelpNavigator)(resources.GetObject("labelDownloadDelay.HelpNavigator"))));
			helpProvider.SetHelpString(labelDownloadDelay, null);
			errorProviderApplication.SetIconAlignment(labelDownloadDelay, ((ErrorIconAlignment)(resources.GetObject("labelDownloadDelay.IconAlignment"))));
			errorProviderApplication.SetIconPadding(labelDownloadDelay, ((int)(resources.GetObject("labelDownloadDelay.IconPadding"))));
			labelDownloadDelay.Name = "labelDownloadDelay";
			helpProvider.SetShowHelp(labelDownloadDelay, ((bool)(resources.GetObject("labelDownloadDelay.ShowHelp"))));
			toolTip.SetToolTip(labelDownloadDelay, resources.GetString("labelDownloadDelay.ToolTip"));
			// 
			// tabPageVersions
			// 
			tabPageVersions.AccessibleDescription = null;
			tabPageVersions.AccessibleName = null;
			resources.ApplyResources(tabPageVersions, "tabPageVersions");
			tabPageVersions.BackColor = SystemColors.ControlLight;
			tabPageVersions.BackgroundImage = null;
			tabPageVersions.Controls.Add(groupBoxServiceSettings);
			tabPageVersions.Controls.Add(labelServiceName);
			tabPageVersions.Controls.Add(comboBoxServiceName);
			tabPageVersions.Font = null;
			helpProvider.SetHelpKeyword(tabPageVersions, null);
			helpProvider.SetHelpNavigator(tabPageVersions, ((HelpNavigator)(resources.GetObject("tabPageVersions.HelpNavigator"))));
			helpProvider.SetHelpString(tabPageVersions, null);
			tabPageVersions.Name = "tabPageVersions";
			helpProvider.SetShowHelp(tabPageVersions, ((bool)(resources.GetObject("tabPageVersions.ShowHelp"))));
			toolTip.SetToolTip(tabPageVersions, resources.GetString("tabPageVersions.ToolTip"));
			tabPageVersions.UseVisualStyleBackColor = true;
			// 
			// groupBoxServiceSettings
			// 
			groupBoxServiceSettings.AccessibleDescription = null;
			groupBoxServiceSettings.AccessibleName = null;
			resources.ApplyResources(groupBoxServiceSettings, "groupBoxServiceSettings");
			groupBoxServiceSettings.BackColor = Color.Transparent;
			groupBoxServiceSettings.BackgroundImage = null;
			groupBoxServiceSettings.Controls.Add(linkLabelForgetVersion);
			groupBoxServiceSettings.Controls.Add(label1);
			groupBoxServiceSettings.Controls.Add(textBoxLatestCheckedVersion);
			groupBoxServiceSettings.Controls.Add(labelUpdatingBehaviourDescription);
			groupBoxServiceSettings.Controls.Add(labelUpdatingBehaviour);
			groupBoxServiceSettings.Controls.Add(textBoxLastCheckDate);
			groupBoxServiceSettings.Controls.Add(comboBoxUpdatingBehaviour);
			groupBoxServiceSettings.Controls.Add(textBoxAboutInstalledVersion);
			groupBoxServiceSettings.Controls.Add(labelInstalledVersion);
			groupBoxServiceSettings.Controls.Add(textBoxInstalledVersion);
			groupBoxServiceSettings.Controls.Add(labelAboutInstalledVersion);
			groupBoxServiceSettings.Controls.Add(label2);
			errorProviderApplication.SetError(groupBoxServiceSettings, resources.GetString("groupBoxServiceSettings.Error"));
			groupBoxServiceSettings.Font = null;
			helpProvider.SetHelpKeyword(groupBoxServiceSettings, null);
			helpProvider.SetHelpNavigator(groupBoxServiceSettings, ((HelpNavigator)(resources.GetObject("groupBoxServiceSettings.HelpNavigator"))));
			helpProvider.SetHelpString(groupBoxServiceSettings, null);
			errorProviderApplication.SetIconAlignment(groupBoxServiceSettings, ((ErrorIconAlignment)(resources.GetObject("groupBoxServiceSettings.IconAlignment"))));
			errorProviderApplication.SetIconPadding(groupBoxServiceSettings, ((int)(resources.GetObject("groupBoxServiceSettings.IconPadding"))));
			groupBoxServiceSettings.Name = "groupBoxServiceSettings";
			helpProvider.SetShowHelp(groupBoxServiceSettings, ((bool)(resources.GetObject("groupBoxServiceSettings.ShowHelp"))));
			groupBoxServiceSettings.TabStop = false;
			toolTip.SetToolTip(groupBoxServiceSettings, resources.GetString("groupBoxServiceSettings.ToolTip"));
			// 
			// linkLabelForgetVersion
			// 
			linkLabelForgetVersion.AccessibleDescription = null;
			linkLabelForgetVersion.AccessibleName = null;
			resources.ApplyResources(linkLabelForgetVersion, "linkLabelForgetVersion");
			errorProviderApplication.SetError(linkLabelForgetVersion, resources.GetString("linkLabelForgetVersion.Error"));
			linkLabelForgetVersion.Font = null;
			helpProvider.SetHelpKeyword(linkLabelForgetVersion, null);
			helpProvider.SetHelpNavigator(linkLabelForgetVersion, ((HelpNavigator)(resources.GetObject("linkLabelForgetVersion.HelpNavigator"))));
			helpProvider.SetHelpString(linkLabelForgetVersion, null);
			errorProviderApplication.SetIconAlignment(linkLabelForgetVersion, ((ErrorIconAlignment)(resources.GetObject("linkLabelForgetVersion.IconAlignment"))));
			errorProviderApplication.SetIconPadding(linkLabelForgetVersion, ((int)(resources.GetObject("linkLabelForgetVersion.IconPadding"))));
			linkLabelForgetVersion.Name = "linkLabelForgetVersion";
			helpProvider.SetShowHelp(linkLabelForgetVersion, ((bool)(resources.GetObject("linkLabelForgetVersion.ShowHelp"))));
			linkLabelForgetVersion.TabStop = true;
			toolTip.SetToolTip(linkLabelForgetVersion, resources.GetString("linkLabelForgetVersion.ToolTip"));
			linkLabelForgetVersion.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabelForgetVersion_LinkClicked);
			// 
			// label1
			// 
			label1.AccessibleDescription = null;
			label1.AccessibleName = null;
			resources.ApplyResources(label1, "label1");
			label1.BackColor = Color.Transparent;
			errorProviderApplication.SetError(label1, resources.GetString("label1.Error"));
			label1.Font = null;
			helpProvider.SetHelpKeyword(label1, null);
			helpProvider.SetHelpNavigator(label1, ((HelpNavigator)(resources.GetObject("label1.HelpNavigator"))));
			helpProvider.SetHelpString(label1, null);
			errorProviderApplication.SetIconAlignment(label1, ((ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
			errorProviderApplication.SetIconPadding(label1, ((int)(resources.GetObject("label1.IconPadding"))));
			label1.Name = "label1";
			helpProvider.SetShowHelp(label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
			toolTip.SetToolTip(label1, resources.GetString("label1.ToolTip"));
			// 
			// textBoxLatestCheckedVersion
			// 
			textBoxLatestCheckedVersion.AccessibleDescription = null;
			textBoxLatestCheckedVersion.AccessibleName = null;
			resources.ApplyResources(textBoxLatestCheckedVersion, "textBoxLatestCheckedVersion");
			textBoxLatestCheckedVersion.BackgroundImage = null;
			errorProviderApplication.SetError(textBoxLatestCheckedVersion, resources.GetString("textBoxLatestCheckedVersion.Error"));
			textBoxLatestCheckedVersion.Font = null;
			helpProvider.SetHelpKeyword(textBoxLatestCheckedVersion, null);
			helpProvider.SetHelpNavigator(textBoxLatestCheckedVersion, ((HelpNavigator)(resources.GetObject("textBoxLatestCheckedVersion.HelpNavigator"))));
			helpProvider.SetHelpString(textBoxLatestCheckedVersion, null);
			errorProviderApplication.SetIconAlignment(textBoxLatestCheckedVersion, ((ErrorIconAlignment)(resources.GetObject("textBoxLatestCheckedVersion.IconAlignment"))));
			errorProviderApplication.SetIconPadding(textBoxLatestCheckedVersion, ((int)(resources.GetObject("textBoxLatestCheckedVersion.IconPadding"))));
			textBoxLatestCheckedVersion.Name = "textBoxLatestCheckedVersion";
			textBoxLatestCheckedVersion.ReadOnly = true;
			helpProvider.SetShowHelp(textBoxLatestCheckedVersion, ((bool)(resources.GetObject("textBoxLatestCheckedVersion.ShowHelp"))));
			toolTip.SetToolTip(textBoxLatestCheckedVersion, resources.GetString("textBoxLatestCheckedVersion.ToolTip"));
			// 
			// labelUpdatingBehaviourDescription
			// 
			labelUpdatingBehaviourDescription.AccessibleDescription = null;
			labelUpdatingBehaviourDescription.AccessibleName = null;
			resources.ApplyResources(labelUpdatingBehaviourDescription, "labelUpdatingBehaviourDescription");
			errorProviderApplication.SetError(labelUpdatingBehaviourDescription, resources.GetString("labelUpdatingBehaviourDescription.Error"));
			labelUpdatingBehaviourDescription.Font = null;
			helpProvider.SetHelpKeyword(labelUpdatingBehaviourDescription, null);
			helpProvider.SetHelpNavigator(labelUpdatingBehaviourDescription, ((HelpNavigator)(resources.GetObject("labelUpdatingBehaviourDescription.HelpNavigator"))));
			helpProvider.SetHelpString(labelUpdatingBehaviourDescription, null);
			errorProviderApplication.SetIconAlignment(labelUpdatingBehaviourDescription, ((ErrorIconAlignment)(resources.GetObject("labelUpdatingBehaviourDescription.IconAlignment"))));
			errorProviderApplication.SetIconPadding(labelUpdatingBehaviourDescription, ((int)(resources.GetObject("labelUpdatingBehaviourDescription.IconPadding"))));
			labelUpdatingBehaviourDescription.Name = "labelUpdatingBehaviourDescription";
			helpProvider.SetShowHelp(labelUpdatingBehaviourDescription, ((bool)(resources.GetObject("labelUpdatingBehaviourDescription.ShowHelp"))));
			toolTip.SetToolTip(labelUpdatingBehaviourDescription, resources.GetString("labelUpdatingBehaviourDescription.ToolTip"));
			// 
			// labelUpdatingBehaviour
			// 
			labelUpdatingBehaviour.AccessibleDescription = null;
			labelUpdatingBehaviour.AccessibleName = null;
			resources.ApplyResources(labelUpdatingBehaviour, "labelUpdatingBehaviour");
			labelUpdatingBehaviour.BackColor = Color.Transparent;
			errorProviderApplication.SetError(labelUpdatingBehaviour, resources.GetString("labelUpdatingBehaviour.Error"));
			labelUpdatingBehaviour.Font = null;
			helpProvider.SetHelpKeyword(labelUpdatingBehaviour, null);
			helpProvider.SetHelpNavigator(labelUpdatingBehaviour, ((HelpNavigator)(resources.GetObject("labelUpdatingBehaviour.HelpNavigator"))));
			helpProvider.SetHelpString(labelUpdatingBehaviour, null);
			errorProviderApplication.SetIconAlignment(labelUpdatingBehaviour, ((ErrorIconAlignment)(resources.GetObject("labelUpdatingBehaviour.IconAlignment"))));
			errorProviderApplication.SetIconPadding(labelUpdatingBehaviour, ((int)(resources.GetObject("labelUpdatingBehaviour.IconPadding"))));
			labelUpdatingBehaviour.Name = "labelUpdatingBehaviour";
			helpProvider.SetShowHelp(labelUpdatingBehaviour, ((bool)(resources.GetObject("labelUpdatingBehaviour.ShowHelp"))));
			toolTip.SetToolTip(labelUpdatingBehaviour, resources.GetString("labelUpdatingBehaviour.ToolTip"));
			// 
			// textBoxLastCheckDate
			// 
			textBoxLastCheckDate.AccessibleDescription = null;
			textBoxLastCheckDate.AccessibleName = null;
			resources.ApplyResources(textBoxLastCheckDate, "textBoxLastCheckDate");
			textBoxLastCheckDate.BackgroundImage = null;
			errorProviderApplication.SetError(textBoxLastCheckDate, resources.GetString("textBoxLastCheckDate.Error"));
			textBoxLastCheckDate.Font = null;
			helpProvider.SetHelpKeyword(textBoxLastCheckDate, null);
			helpProvider.SetHelpNavigator(textBoxLastCheckDate, ((HelpNavigator)(resources.GetObject("textBoxLastCheckDate.HelpNavigator"))));
			helpProvider.SetHelpString(textBoxLastCheckDate, null);
			errorProviderApplication.SetIconAlignment(textBoxLastCheckDate, ((ErrorIconAlignment)(resources.GetObject("textBoxLastCheckDate.IconAlignment"))));
			errorProviderApplication.SetIconPadding(textBoxLastCheckDate, ((int)(resources.GetObject("textBoxLastCheckDate.IconPadding"))));
			textBoxLastCheckDate.Name = "textBoxLastCheckDate";
			textBoxLastCheckDate.ReadOnly = true;
			helpProvider.SetShowHelp(textBoxLastCheckDate, ((bool)(resources.GetObject("textBoxLastCheckDate.ShowHelp"))));
			toolTip.SetToolTip(textBoxLastCheckDate, resources.GetString("textBoxLastCheckDate.ToolTip"));
			// 
			// comboBoxUpdatingBehaviour
			// 
			comboBoxUpdatingBehaviour.AccessibleDescription = null;
			comboBoxUpdatingBehaviour.AccessibleName = null;
			resources.ApplyResources(comboBoxUpdatingBehaviour, "comboBoxUpdatingBehaviour");
			comboBoxUpdatingBehaviour.BackgroundImage = null;
			comboBoxUpdatingBehaviour.DropDownStyle = ComboBoxStyle.DropDownList;
			errorProviderApplication.SetError(comboBoxUpdatingBehaviour, resources.GetString("comboBoxUpdatingBehaviour.Error"));
			comboBoxUpdatingBehaviour.Font = null;
			comboBoxUpdatingBehaviour.FormattingEnabled = true;
			helpProvider.SetHelpKeyword(comboBoxUpdatingBehaviour, null);
			helpProvider.SetHelpNavigator(comboBoxUpdatingBehaviour, ((HelpNavigator)(resources.GetObject("comboBoxUpdatingBehaviour.HelpNavigator"))));
			helpProvider.SetHelpString(comboBoxUpdatingBehaviour, null);
			errorProviderApplication.SetIconAlignment(comboBoxUpdatingBehaviour, ((ErrorIconAlignment)(resources.GetObject("comboBoxUpdatingBehaviour.IconAlignment"))));
			errorProviderApplication.SetIconPadding(comboBoxUpdatingBehaviour, ((int)(resources.GetObject("comboBoxUpdatingBehaviour.IconPadding"))));
			comboBoxUpdatingBehaviour.Name = "comboBoxUpdatingBehaviour";
			helpProvider.SetShowHelp(comboBoxUpdatingBehaviour, ((bool)(resources.GetObject("comboBoxUpdatingBehaviour.ShowHelp"))));
			toolTip.SetToolTip(comboBoxUpdatingBehaviour, resources.GetString("comboBoxUpdatingBehaviour.ToolTip"));
			// 
			// textBoxAboutInstalledVersion
			// 
			textBoxAboutInstalledVersion.AcceptsReturn = true;
			textBoxAboutInstalledVersion.AcceptsTab = true;
			textBoxAboutInstalledVersion.AccessibleDescription = null;
			textBoxAboutInstalledVersion.AccessibleName = null;
			resources.ApplyResources(textBoxAboutInstalledVersion, "textBoxAboutInstalledVersion");
			textBoxAboutInstalledVersion.BackgroundImage = null;
			errorProviderApplication.SetError(textBoxAboutInstalledVersion, resources.GetString("textBoxAboutInstalledVersion.Error"));
			textBoxAboutInstalledVersion.Font = null;
			helpProvider.SetHelpKeyword(textBoxAboutInstalledVersion, null);
			helpProvider.SetHelpNavigator(textBoxAboutInstalledVersion, ((HelpNavigator)(resources.GetObject("textBoxAboutInstalledVersion.HelpNavigator"))));
			helpProvider.SetHelpString(textBoxAboutInstalledVersion, null);
			errorProviderApplication.SetIconAlignment(textBoxAboutInstalledVersion, ((ErrorIconAlignment)(resources.GetObject("textBoxAboutInstalledVersion.IconAlignment"))));
			errorProviderApplication.SetIconPadding(textBoxAboutInstalledVersion, ((int)(resources.GetObject("textBoxAboutInstalledVersion.IconPadding"))));
			textBoxAboutInstalledVersion.Name = "textBoxAboutInstalledVersion";
			textBoxAboutInstalledVersion.ReadOnly = true;
			helpProvider.SetShowHelp(textBoxAboutInstalledVersion, ((bool)(resources.GetObject("textBoxAboutInstalledVersion.ShowHelp"))));
			toolTip.SetToolTip(textBoxAboutInstalledVersion, resources.GetString("textBoxAboutInstalledVersion.ToolTip"));
			// 
			// labelInstalledVersion
			// 
			labelInstalledVersion.AccessibleDescription = null;
			labelInstalledVersion.AccessibleName = null;
			resources.ApplyResources(labelInstalledVersion, "labelInstalledVersion");
			labelInstalledVersion.BackColor = Color.Transparent;
			errorProviderApplication.SetError(labelInstalledVersion, resources.GetString("labelInstalledVersion.Error"));
			labelInstalledVersion.Font = null;
			helpProvider.SetHelpKeyword(labelInstalledVersion, null);
			helpProvider.SetHelpNavigator(labelInstalledVersion, ((HelpNavigator)(resources.GetObject("labelInstalledVersion.HelpNavigator"))));
			helpProvider.SetHelpString(labelInstalledVersion, null);
			errorProviderApplication.SetIconAlignment(labelInstalledVersion, ((ErrorIconAlignment)(resources.GetObject("labelInstalledVersion.IconAlignment"))));
			errorProviderApplication.SetIconPadding(labelInstalledVersion, ((int)(resources.GetObject("labelInstalledVersion.IconPadding"))));
			labelInstalledVersion.Name = "labelInstalledVersion";
			helpProvider.SetShowHelp(labelInstalledVersion, ((bool)(resources.GetObject("labelInstalledVersion.ShowHelp"))));
			toolTip.SetToolTip(labelInstalledVersion, resources.GetString("labelInstalledVersion.ToolTip"));
			// 
			// textBoxInstalledVersion
			// 
			textBoxInstalledVersion.AccessibleDescription = null;
			textBoxInstalledVersion.AccessibleName = null;
			resources.ApplyResources(textBoxInstalledVersion, "textBoxInstalledVersion");
			textBoxInstalledVersion.BackgroundImage = null;
			errorProviderApplication.SetError(textBoxInstalledVersion, resources.GetString("textBoxInstalledVersion.Error"));
			textBoxInstalledVersion.Font = null;
			helpProvider.SetHelpKeyword(textBoxInstalledVersion, null);
			helpProvider.SetHelpNavigator(textBoxInstalledVersion, ((HelpNavigator)(resources.GetObject("textBoxInstalledVersion.HelpNavigator"))));
			helpProvider.SetHelpString(textBoxInstalledVersion, null);
			errorProviderApplication.SetIconAlignment(textBoxInstalledVersion, ((ErrorIconAlignment)(resources.GetObject("textBoxInstalledVersion.IconAlignment"))));
			errorProviderApplication.SetIconPadding(textBoxInstalledVersion, ((int)(resources.GetObject("textBoxInstalledVersion.IconPadding"))));
			textBoxInstalledVersion.Name = "textBoxInstalledVersion";
			textBoxInstalledVersion.ReadOnly = true;
			helpProvider.SetShowHelp(textBoxInstalledVersion, ((bool)(resources.GetObject("textBoxInstalledVersion.ShowHelp"))));
			toolTip.SetToolTip(textBoxInstalledVersion, resources.GetString("textBoxInstalledVersion.ToolTip"));
			// 
			// labelAboutInstalledVersion
			// 
			labelAboutInstalledVersion.AccessibleDescription = null;
			labelAboutInstalledVersion.AccessibleName = null;
			resources.ApplyResources(labelAboutInstalledVersion, "labelAboutInstalledVersion");
			labelAboutInstalledVersion.BackColor = Color.Transparent;
			errorProviderApplication.SetError(labelAboutInstalledVersion, resources.GetString("labelAboutInstalledVersion.Error"));
			labelAboutInstalledVersion.Font = null;
			helpProvider.SetHelpKeyword(labelAboutInstalledVersion, null);
			helpProvider.SetHelpNavigator(labelAboutInstalledVersion, ((HelpNavigator)(resources.GetObject("labelAboutInstalledVersion.HelpNavigator"))));
			helpProvider.SetHelpString(labelAboutInstalledVersion, null);
			errorProviderApplication.SetIconAlignment(labelAboutInstalledVersion, ((ErrorIconAlignment)(resources.GetObject("labelAboutInstalledVersion.IconAlignment"))));
			errorProviderApplication.SetIconPadding(labelAboutInstalledVersion, ((int)(resources.GetObject("labelAboutInstalledVersion.IconPadding"))));
			labelAboutInstalledVersion.Name = "labelAboutInstalledVersion";
			helpProvider.SetShowHelp(labelAboutInstalledVersion, ((bool)(resources.GetObject("labelAboutInstalledVersion.ShowHelp"))));
			toolTip.SetToolTip(labelAboutInstalledVersion, resources.GetString("labelAboutInstalledVersion.ToolTip"));
			// 
			// label2
			// 
			label2.AccessibleDescription = null;
			label2.AccessibleName = null;
			resources.ApplyResources(label2, "label2");
			label2.BackColor = Color.Transparent;
			errorProviderApplication.SetError(label2, resources.GetString("label2.Error"));
			label2.Font = null;
			helpProvider.SetHelpKeyword(label2, null);
			helpProvider.SetHelpNavigator(label2, ((HelpNavigator)(resources.GetObject("label2.HelpNavigator"))));
			helpProvider.SetHelpString(label2, null);
			errorProviderApplication.SetIconAlignment(label2, ((ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
			errorProviderApplication.SetIconPadding(label2, ((int)(resources.GetObject("label2.IconPadding"))));
			label2.Name = "label2";
			helpProvider.SetShowHelp(label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
			toolTip.SetToolTip(label2, resources.GetString("label2.ToolTip"));
			// 
			// labelServiceName
			// 
			labelServiceName.AccessibleDescription = null;
			labelServiceName.AccessibleName = null;
			resources.ApplyResources(labelServiceName, "labelServiceName");
			labelServiceName.BackColor = Color.Transparent;
			errorProviderApplication.SetError(labelServiceName, resources.GetString("labelServiceName.Error"));
			labelServiceName.Font = null;
			helpProvider.SetHelpKeyword(labelServiceName, null);
			helpProvider.SetHelpNavigator(labelServiceName, ((HelpNavigator)(resources.GetObject("labelServiceName.HelpNavigator"))));
			helpProvider.SetHelpString(labelServiceName, null);
			errorProviderApplication.SetIconAlignment(labelServiceName, ((ErrorIconAlignment)(resources.GetObject("labelServiceName.IconAlignment"))));
			errorProviderApplication.SetIconPadding(labelServiceName, ((int)(resources.GetObject("labelServiceName.IconPadding"))));
			labelServiceName.Name = "labelServiceName";
			helpProvider.SetShowHelp(labelServiceName, ((bool)(resources.GetObject("labelServiceName.ShowHelp"))));
			toolTip.SetToolTip(labelServiceName, resources.GetString("labelServiceName.ToolTip"));
			// 
			// comboBoxServiceName
			// 
			comboBoxServiceName.AccessibleDescription = null;
			comboBoxServiceName.AccessibleName = null;
			resources.ApplyResources(comboBoxServiceName, "comboBoxServiceName");
			comboBoxServiceName.BackgroundImage = null;
			comboBoxServiceName.DropDownStyle = ComboBoxStyle.DropDownList;
			errorProviderApplication.SetError(comboBoxServiceName, resources.GetString("comboBoxServiceName.Error"));
			comboBoxServiceName.Font = null;
			comboBoxServiceName.FormattingEnabled = true;
			helpProvider.SetHelpKeyword(comboBoxServiceName, null);
			helpProvider.SetHelpNavigator(comboBoxServiceName, ((HelpNavigator)(resources.GetObject("comboBoxServiceName.HelpNavigator"))));
			helpProvider.SetHelpString(comboBoxServiceName, null);
			errorProviderApplication.SetIconAlignment(comboBoxServiceName, ((ErrorIconAlignment)(resources.GetObject("comboBoxServiceName.IconAlignment"))));
			errorProviderApplication.SetIconPadding(comboBoxServiceName, ((int)(resources.GetObject("comboBoxServiceName.IconPadding"))));
			comboBoxServiceName.Name = "comboBoxServiceName";
			helpProvider.SetShowHelp(comboBoxServiceName, ((bool)(resources.GetObject("comboBoxServiceName.ShowHelp"))));
			toolTip.SetToolTip(comboBoxServiceName, resources.GetString("comboBoxServiceName.ToolTip"));
			// 
			// tabPageSecurity
			// 
			tabPageSecurity.AccessibleDescription = null;
			tabPageSecurity.AccessibleName = null;
			resources.ApplyResources(tabPageSecurity, "tabPageSecurity");
			tabPageSecurity.BackColor = SystemColors.ControlLight;
			tabPageSecurity.BackgroundImage = null;
			tabPageSecurity.Controls.Add(labelDescModulus);
			tabPageSecurity.Controls.Add(labelDescSecurite);
			tabPageSecurity.Controls.Add(textBoxRSAModulus);
			tabPageSecurity.Controls.Add(textBoxRSAExponent);
			tabPageSecurity.Controls.Add(labelRSAExponent);
			tabPageSecurity.Controls.Add(labelRSAModulus);
			tabPageSecurity.Font = null;
			helpProvider.SetHelpKeyword(tabPageSecurity, null);
			helpProvider.SetHelpNavigator(tabPageSecurity, ((HelpNavigator)(resources.GetObject("tabPageSecurity.HelpNavigator"))));
			helpProvider.SetHelpString(tabPageSecurity, null);
			tabPageSecurity.Name = "tabPageSecurity";
			helpProvider.SetShowHelp(tabPageSecurity, ((bool)(resources.GetObject("tabPageSecurity.ShowHelp"))));
			toolTip.SetToolTip(tabPageSecurity, resources.GetString("tabPageSecurity.ToolTip"));
			tabPageSecurity.UseVisualStyleBackColor = true;
			// 
			// labelDescModulus
			// 
			labelDescModulus.AccessibleDescription = null;
			labelDescModulus.AccessibleName = null;
			resources.ApplyResources(labelDescModulus, "labelDescModulus");
			labelDescModulus.BackColor = Color.Transparent;
			errorProviderApplication.SetError(labelDescModulus, resources.GetString("labelDescModulus.Error"));
			labelDescModulus.Font = null;
			helpProvider.SetHelpKeyword(labelDescModulus, null);
			helpProvider.SetHelpNavigator(labelDescModulus, ((HelpNavigator)(resources.GetObject("labelDescModulus.HelpNavigator"))));
			helpProvider.SetHelpString(labelDescModulus, null);
			errorProviderApplication.SetIconAlignment(labelDescModulus, ((ErrorIconAlignment)(resources.GetObject("labelDescModulus.IconAlignment"))));
			errorProviderApplication.SetIconPadding(labelDescModulus, ((int)(resources.GetObject("labelDescModulus.IconPadding"))));
			labelDescModulus.Name = "labelDescModulus";
			helpProvider.SetShowHelp(labelDescModulus, ((bool)(resources.GetObject("labelDescModulus.ShowHelp"))));
			toolTip.SetToolTip(labelDescModulus, resources.GetString("labelDescModulus.ToolTip"));
			// 
			// labelDescSecurite
			// 
			labelDescSecurite.AccessibleDescription = null;
			labelDescSecurite.AccessibleName = null;
			resources.ApplyResources(labelDescSecurite, "labelDescSecurite");
			labelDescSecurite.BackColor = Color.Transparent;
			errorProviderApplication.SetError(labelDescSecurite, resources.GetString("labelDescSecurite.Error"));
			labelDescSecurite.Font = null;
			helpProvider.SetHelpKeyword(labelDescSecurite, null);
			helpProvider.SetHelpNavigator(labelDescSecurite, ((HelpNavigator)(resources.GetObject("labelDescSecurite.HelpNavigator"))));
			helpProvider.SetHelpString(labelDescSecurite, null);
			errorProviderApplication.SetIconAlignment(labelDescSecurite, ((ErrorIconAlignment)(resources.GetObject("labelDescSecurite.IconAlignment"))));
			errorProviderApplication.SetIconPadding(labelDescSecurite, ((int)(resources.GetObject("labelDescSecurite.IconPadding"))));
			labelDescSecurite.Name = "labelDescSecurite";
			helpProvider.SetShowHelp(labelDescSecurite, ((bool)(resources.GetObject("labelDescSecurite.ShowHelp"))));
			toolTip.SetToolTip(labelDescSecurite, resources.GetString("labelDescSecurite.ToolTip"));
			// 
			// tabPageDictionaries
			// 
			tabPageDictionaries.AccessibleDescription = null;
			tabPageDictionaries.AccessibleName = null;
			resources.ApplyResources(tabPageDictionaries, "tabPageDictionaries");
			tabPageDictionaries.BackColor = Color.Transparent;
			tabPageDictionaries.BackgroundImage = null;
			tabPageDictionaries.Controls.Add(splitContainerDictionaries);
			tabPageDictionaries.Controls.Add(panel3);
			tabPageDictionaries.Controls.Add(panel4);
			tabPageDictionaries.Font = null;
			helpProvider.SetHelpKeyword(tabPageDictionaries, null);
			helpProvider.SetHelpNavigator(tabPageDictionaries, ((HelpNavigator)(resources.GetObject("tabPageDictionaries.HelpNavigator"))));
			helpProvider.SetHelpString(tabPageDictionaries, null);
			tabPageDictionaries.Name = "tabPageDictionaries";
			helpProvider.SetShowHelp(tabPageDictionaries, ((bool)(resources.GetObject("tabPageDictionaries.ShowHelp"))));
			toolTip.SetToolTip(tabPageDictionaries, resources.GetString("tabPageDictionaries.ToolTip"));
			tabPageDictionaries.UseVisualStyleBackColor = true;
			tabPageDictionaries.Enter += new EventHandler(tabPageDictionaries_Enter);
			// 
			// panel4
			// 
			panel4.AccessibleDescription = null;
			panel4.AccessibleName = null;
			resources.ApplyResources(panel4, "panel4");
			panel4.BackgroundImage = null;
			panel4.Controls.Add(buttonRefreshDicosVersions);
			errorProviderApplication.SetError(panel4, resources.GetString("panel4.Error"));
			panel4.Font = null;
			helpProvider.SetHelpKeyword(panel4, null);
			helpProvider.SetHelpNavigator(panel4, ((HelpNavigator)(resources.GetObject("panel4.HelpNavigator"))));
			helpProvider.SetHelpString(panel4, null);
			errorProviderApplication.SetIconAlignment(panel4, ((ErrorIconAlignment)(resources.GetObject("panel4.IconAlignment"))));
			errorProviderApplication.SetIconPadding(panel4, ((int)(resources.GetObject("panel4.IconPadding"))));
			panel4.Name = "panel4";
			helpProvider.SetShowHelp(panel4, ((bool)(resources.GetObject("panel4.ShowHelp"))));
			toolTip.SetToolTip(panel4, resources.GetString("panel4.ToolTip"));
			// 
			// buttonRefreshDicosVersions
			// 
			buttonRefreshDicosVersions.AccessibleDescription = null;
			buttonRefreshDicosVersions.AccessibleName = null;
			resources.ApplyResources(buttonRefreshDicosVersions, "buttonRefreshDicosVersions");
			buttonRefreshDicosVersions.BackgroundImage = null;
			errorProviderApplication.SetError(buttonRefreshDicosVersions, resources.GetString("buttonRefreshDicosVersions.Error"));
			buttonRefreshDicosVersions.Font = null;
			helpProvider.SetHelpKeyword(buttonRefreshDicosVersions, null);
			helpProvider.SetHelpNavigator(buttonRefreshDicosVersions, ((HelpNavigator)(resources.GetObject("buttonRefreshDicosVersions.HelpNavigator"))));
			helpProvider.SetHelpString(buttonRefreshDicosVersions, null);
			errorProviderApplication.SetIconAlignment(buttonRefreshDicosVersions, ((ErrorIconAlignment)(resources.GetObject("buttonRefreshDicosVersions.IconAlignment"))));
			errorProviderApplication.SetIconPadding(buttonRefreshDicosVersions, ((int)(resources.GetObject("buttonRefreshDicosVersions.IconPadding"))));
			buttonRefreshDicosVersions.Image = Resources.clock_down_16_hot;
			buttonRefreshDicosVersions.Name = "buttonRefreshDicosVersions";
			helpProvider.SetShowHelp(buttonRefreshDicosVersions, ((bool)(resources.GetObject("buttonRefreshDicosVersions.ShowHelp"))));
			toolTip.SetToolTip(buttonRefreshDicosVersions, resources.GetString("buttonRefreshDicosVersions.ToolTip"));
			buttonRefreshDicosVersions.UseVisualStyleBackColor = true;
			buttonRefreshDicosVersions.Click += new EventHandler(buttonRefreshDicosVersions_Click);
			// 
			// folderBrowserDialogWorkingDirectory
			// 
			resources.ApplyResources(folderBrowserDialogWorkingDirectory, "folderBrowserDialogWorkingDirectory");
			// 
			// helpProvider
			// 
			helpProvider.HelpNamespace = null;
			// 
			// openFileDialogNewVerion
			// 
			openFileDialogNewVerion.AddExtension = false;
			resources.ApplyResources(openFileDialogNewVerion, "openFileDialogNewVerion");
			// 
			// openFileDialogPublicKey
			// 
			openFileDialogPublicKey.AddExtension = false;
			resources.ApplyResources(openFileDialogPublicKey, "openFileDialogPublicKey");
			// 
			// openFileDialogDaemonExe
			// 
			openFileDialogDaemonExe.FileName = "DsetaDaemon.exe";
			resources.ApplyResources(openFileDialogDaemonExe, "openFileDialogDaemonExe");
			// 
			// UpdaterConfigForm
			// 
			AcceptButton = buttonOK;
			AccessibleDescription = null;
			AccessibleName = null;
			resources.ApplyResources(this, "$this");
			BackgroundImage = null;
			Controls.Add(tabControl);
			Controls.Add(buttonExit);
			Controls.Add(buttonOK);
			Font = null;
			helpProvider.SetHelpKeyword(this, null);
			helpProvider.SetHelpNavigator(this, ((HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			helpProvider.SetHelpString(this, null);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "UpdaterConfigForm";
			helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			panelDownloadDictionaries.ResumeLayout(false);
			panel3.ResumeLayout(false);
			splitContainerDictionaries.Panel1.ResumeLayout(false);
			splitContainerDictionaries.Panel2.ResumeLayout(false);
			splitContainerDictionaries.ResumeLayout(false);
			((ISupportInitialize)(errorProviderApplication)).EndInit();
			tabControl.ResumeLayout(false);
			tabPageGeneral.ResumeLayout(false);
			tabPageGeneral.PerformLayout();
			((ISupportInitialize)(pictureBox1)).EndInit();
			groupBoxDownloadAndInstallationSettings.ResumeLayout(false);
			groupBoxDownloadAndInstallationSettings.PerformLayout();
			tabPageVersions.ResumeLayout(false);
			groupBoxServiceSettings.ResumeLayout(false);
			groupBoxServiceSettings.PerformLayout();
			tabPageSecurity.ResumeLayout(false);
			tabPageSecurity.PerformLayout();
			tabPageDictionaries.ResumeLayout(false);
			panel4.ResumeLayout(false);
			ResumeLayout(false);
		}
		#endregion
	}
}
