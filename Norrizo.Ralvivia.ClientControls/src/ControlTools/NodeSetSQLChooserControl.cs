/*
 * Lets the user describe a relational database source for a nodeset either as a raw connection
 * string picked from a history combo box or as separate server, port, user, password and database
 * fields, with a radio pair choosing which mode is active. URI is the single value read out: it
 * returns the combo text in string mode or builds a connection string from the fields otherwise,
 * and NodeSetDescription wraps it together with the lazy-loading parameters and the chosen mode.
 * Text edits and mode switches are re-raised as ConnectionStringChanged, and lazy-loading changes
 * as LazyLoadingParamsChanged. The text-box and child-control handlers are attached through
 * eventsManager only at the end of the constructor and released when the control is disposed.
 * Connection strings persist across sessions through LoadPreferences and SavePreferences.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.ClientControls.Properties;
using System.Text.RegularExpressions;
using Settings = Norrizo.Ralvivia.ClientControls.Properties.Settings;

namespace Norrizo.Ralvivia.ClientControls.ControlTools
{
	/// <summary>
	/// Contrôle permettant de choisir une source base de données relationnelle pour charger un nodeset
	/// </summary>
	public partial class NodeSetSQLChooserControl : UserControl
	{
        /// <summary>
        /// Event source d'évènement
        /// </summary>
        private EventsManager eventsManager = new EventsManager();

        /// <summary>
        /// Evennement quand la chaine de string change
        /// </summary>
        public event System.EventHandler ConnectionStringChanged;
        /// <summary>
        /// Evennement quand la paramettre de lazyloading change
        /// </summary>
        public event System.EventHandler LazyLoadingParamsChanged;



        /// <summary>
        /// Obtenir ou définir la valeur de NodeSetDescription
        /// </summary>
        public NodeSetDescription NodeSetDescription
        {
            get
            {
                // Builds a fresh description on each read, so callers get a snapshot; changing the
                // returned object does not affect the control until it is assigned back.
                NodeSetDescription nodeSetDescription = new NodeSetDescription();
                nodeSetDescription.LazyLoadingParams = lazyLoadingParamsControl.LazyLoadingParams;
                // Source is always SQL here, whatever the description last assigned said.
                nodeSetDescription.Source = NodeSetSource.SQL;
                // The chosen mode is stored so that the setter can restore the same radio button.
                nodeSetDescription.DisplayConnectionStringAsFields = radioButtonFields.Checked;
                nodeSetDescription.URI = URI;
                return nodeSetDescription;
            }
            set
            {
                NodeSetDescription nodeSetDescription = value;
                // Both radio buttons are set explicitly; their CheckedChanged handlers then enable
                // the matching group and raise ConnectionStringChanged.
                radioButtonFields.Checked = nodeSetDescription.DisplayConnectionStringAsFields;
                radioButtonConnectionString.Checked = !nodeSetDescription.DisplayConnectionStringAsFields;
                comboBoxConnectionString.Text = nodeSetDescription.URI;
                // Server, user, password and database come from the description; the port box is
                // not written and keeps what it held.
                textBoxSQLServer.Text = nodeSetDescription.Server;
                textBoxSQLUser.Text = nodeSetDescription.User;
                textBoxSQLPassword.Text = nodeSetDescription.Password;
                textBoxSQLDatabase.Text = nodeSetDescription.Database;
                lazyLoadingParamsControl.LazyLoadingParams = nodeSetDescription.LazyLoadingParams;
            }
        }


        /// <summary>
        /// Obtenir ou définir la valeur de URI
        /// </summary>
        public string URI
        {
            get
            {
                // Only the radio state decides which side is used, so the text on the other side
                // is ignored, for example stale fields while in string mode.
                if (radioButtonConnectionString.Checked)
                {
                    return comboBoxConnectionString.Text;
                }
                else
                {
                    // In fields mode all five boxes, including the port, feed
                    // StringTools.BuildConnectionString.
                    return StringTools.BuildConnectionString(textBoxSQLServer.Text, textBoxSQLPort.Text, textBoxSQLUser.Text, textBoxSQLPassword.Text, textBoxSQLDatabase.Text);
                }
            }
            set
            {
                // Round-trips through NodeSetDescription so that the combo text and the field
                // boxes are refreshed from a description carrying the new URI, while the current
                // mode and lazy-loading parameters are kept.
                NodeSetDescription nodeSetDescription = this.NodeSetDescription;
                nodeSetDescription.URI = value;
                this.NodeSetDescription = nodeSetDescription;

				// A null or empty value leaves the fields as the round trip set them.
				if (!string.IsNullOrEmpty(value))
				{
					// Only a string with lowercase server, user, password and database keys, in
					// that order and separated by semicolons, with optional spaces or tabs around
					// names and equals signs, is split into fields. For example, "server=db1;
					// user=bob; password=pw; database=main" fills the four boxes with db1, bob, pw
					// and main. A trailing semicolon, a port entry or any other order leaves the
					// fields unchanged.
					Regex connectionStringRegex = new Regex("^[\\t ]*server[\\t ]*=[\\t ]*(?<Server>[^;]+);[\\t ]*user[\\t ]*=[\\t ]*(?<User>[^;]+);[\\t ]*password[\\t ]*=[\\t ]*(?<Password>[^;]+);[\\t ]*database[\\t ]*=[\\t ]*(?<Database>[^;]+)$", RegexOptions.Singleline);
					Match connectionStringMatch = connectionStringRegex.Match(value);
					if (connectionStringMatch.Success)
					{
						textBoxSQLServer.Text = connectionStringMatch.Groups["Server"].Value;
						textBoxSQLUser.Text = connectionStringMatch.Groups["User"].Value;
						textBoxSQLPassword.Text = connectionStringMatch.Groups["Password"].Value;
						textBoxSQLDatabase.Text = connectionStringMatch.Groups["Database"].Value;
					}
				}
            }
        }

        private LoadSaveMode loadSaveMode = LoadSaveMode.Both;
        /// <summary>Obtenir ou définir le mode de chargemment</summary>
        public LoadSaveMode LoadSaveMode
        {
            get
            {
                return loadSaveMode;
            }
            set
            {
                loadSaveMode = value;
                // Only Load and Both enable the lazy-loading parameters; any other mode disables
                // them.
                if (loadSaveMode == LoadSaveMode.Load || loadSaveMode == LoadSaveMode.Both)
                {
                    lazyLoadingParamsControl.Enabled = true;
                }
                else
                {
                    lazyLoadingParamsControl.Enabled = false;
                }
            }
        }

        /// <summary>
        ///  Controle permettant de choisir une source base de données relationnelle pour charger un nodeset
        /// </summary>
        public NodeSetSQLChooserControl()
            : this(LoadSaveMode.Both, NodeSetDescription.Default)
        {
            LoadPreferences();
        }

        /// <summary>
        /// Fonction qui prend un node set en paramettre 
        /// </summary>
        /// <param name="nodeSetDescription"></param>
        public NodeSetSQLChooserControl(LoadSaveMode loadSaveMode, NodeSetDescription nodeSetDescription)
        {
            // InitializeComponent must run first because LoadPreferences fills the combo box that
            // it creates.
            InitializeComponent();
            LoadPreferences();

            // Mode and description are applied before the handlers below are registered, so
            // filling the boxes here raises no ConnectionStringChanged from text edits.
            LoadSaveMode = loadSaveMode;
            NodeSetDescription = nodeSetDescription;

            // Applies the group enabling for the initial mode; no outside subscriber can exist yet
            // during construction, so the event it raises reaches no one.
            updateEnabledAndSendEvent();
            // Register to all events
            eventsManager.Register(comboBoxConnectionString, "TextChanged", new System.EventHandler(this.comboBoxConnectionString_TextChanged));
            // Registering through eventsManager lets Dispose detach all of these handlers in one
            // call.
            eventsManager.Register(textBoxSQLServer, "TextChanged", new System.EventHandler(this.textBoxSQLServer_TextChanged));
            eventsManager.Register(textBoxSQLPort, "TextChanged", new System.EventHandler(this.textBoxSQLPort_TextChanged));
            eventsManager.Register(textBoxSQLUser, "TextChanged", new System.EventHandler(this.textBoxSQLUser_TextChanged));
            eventsManager.Register(textBoxSQLPassword, "TextChanged", new System.EventHandler(this.textBoxSQLPassword_TextChanged));
            eventsManager.Register(textBoxSQLDatabase, "TextChanged", new System.EventHandler(this.textBoxSQLDatabase_TextChanged));
            eventsManager.Register(lazyLoadingParamsControl, "LazyLoadingParamsChanged", new System.EventHandler(this.lazyLoadingParamsControl_LazyLoadingParamsChanged));
        }

        private void lazyLoadingParamsControl_LazyLoadingParamsChanged(object sender, EventArgs e)
        {
            try
            {
                // Re-raises the child control's change with this control as sender; an exception
                // from a subscriber is logged instead of propagating back into the child's event.
                if (LazyLoadingParamsChanged != null)
                    LazyLoadingParamsChanged(this, e);
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        /// <summary>Loads recorded preferences. Must be called after InitializeComponent.</summary>
        public void LoadPreferences()
        {
            try
            {
                // Clearing first makes repeated calls rebuild the list instead of appending
                // duplicates.
                comboBoxConnectionString.Items.Clear();
                if (Settings.Default.NodeSetConnectionStringHistory != null)
                {
                    System.Collections.ArrayList connectionStringHistoryList = new System.Collections.ArrayList(Settings.Default.NodeSetConnectionStringHistory);
                    // SavePreferences appends new strings at the end, so reversing puts the newest
                    // first. A history of a, b, c is shown as c, b, a, and c becomes the current
                    // text.
                    connectionStringHistoryList.Reverse();
                    foreach (string connectionString in connectionStringHistoryList)
                    {
                        if (!string.IsNullOrEmpty(connectionString))
                        {
                            comboBoxConnectionString.Items.Add(connectionString);
                        }
                    }
                }
                // With no non-empty history entry, the combo text is left as it was.
                if (comboBoxConnectionString.Items.Count > 0)
                {
                    comboBoxConnectionString.Text = (string)comboBoxConnectionString.Items[0];
                }
            }
            catch (Exception x)
            {
                Log.CodeError(x);
            }
        }

        /// <summary>Saves recorded preferences.</summary>
        public void SavePreferences()
        {
            try
            {
                // Only the combo text is recorded, even in fields mode.
                string selectedConnectionString = comboBoxConnectionString.Text;
                if (!string.IsNullOrEmpty(selectedConnectionString))
                {
                    if (Settings.Default.NodeSetConnectionStringHistory == null)
                    {
                        Settings.Default.NodeSetConnectionStringHistory = new StringCollection();
                    }
                    // A string already in the history is not added again, so reusing an old entry
                    // does not move it to the top on the next load.
                    if (!Settings.Default.NodeSetConnectionStringHistory.Contains(selectedConnectionString))
                    {
                        Settings.Default.NodeSetConnectionStringHistory.Add(selectedConnectionString);
                    }
                }
                // Settings are saved even when nothing was added.
                Settings.Default.Save();
            }
            catch (System.Exception ex)
            {
                Log.CodeError(ex);
            }
        }

		/// <summary>
		/// Quand le boutton radio 'Choisis un connection string' change.
		/// </summary>
		private void radioButtonConnectionString_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// Keeps the pair exclusive by setting the other button. Assigning an unchanged
				// Checked value raises no further CheckedChanged, so the two handlers stop after
				// one round.
				if (radioButtonConnectionString.Checked)
				{
					radioButtonFields.Checked = false;
				}
				else
				{
					radioButtonFields.Checked = true;
				}
				updateEnabledAndSendEvent();
			}
			catch (Exception x)
			{
				Log.CodeError(x);
			}
		}

        /// <summary>
        /// Quant le boutton radio des 'champs' est checker.
        /// </summary>
		private void radioButtonFields_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// Mirror of the connection-string handler, for the fields button.
				if (radioButtonFields.Checked)
				{
					radioButtonConnectionString.Checked = false;
				}
				else
				{
					radioButtonConnectionString.Checked = true;
				}
				updateEnabledAndSendEvent();
			}
			catch (Exception x)
			{
				Log.CodeError(x);
			}
        }

        /// <summary>
        /// Quand le text de la base de donnéés change
        /// </summary>
        private void textBoxSQLDatabase_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Each field box only raises the event; the URI getter recomputes from the boxes
                // whenever it is read, so nothing is cached.
                sendConnectionStringChanged();
            }
            catch (Exception x)
            {
                Log.CodeError(x);
            }
        }

        /// <summary>
        /// Quand le mot de passe change
        /// </summary>
        private void textBoxSQLPassword_TextChanged(object sender, EventArgs e)
        {
            try
            {
                sendConnectionStringChanged();
            }
            catch (Exception x)
            {
                Log.CodeError(x);
            }
        }

        /// <summary>
        /// Quand le nom d'utilisateur change
        /// </summary>
        private void textBoxSQLUser_TextChanged(object sender, EventArgs e)
        {
            try
            {
                sendConnectionStringChanged();
            }
            catch (Exception x)
            {
                Log.CodeError(x);
            }
        }

        /// <summary>
        /// Quand le port change
        /// </summary>
        private void textBoxSQLPort_TextChanged(object sender, EventArgs e)
        {
            try
            {
                sendConnectionStringChanged();
            }
            catch (Exception x)
            {
                Log.CodeError(x);
            }
        }

        /// <summary>
        /// Quand le serveur change
        /// </summary>
        private void textBoxSQLServer_TextChanged(object sender, EventArgs e)
        {
            try
            {
                sendConnectionStringChanged();
            }
            catch (Exception x)
            {
                Log.CodeError(x);
            }
        }

        /// <summary>
        /// Quand le titre de la combobox change
        /// </summary>
        private void comboBoxConnectionString_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Pushing the typed or picked string through the URI setter copies its parts into
                // the field boxes when it matches the four-part pattern, keeping the fields in
                // step with the combo.
                URI = comboBoxConnectionString.Text;
                sendConnectionStringChanged();
            }
            catch (Exception x)
            {
                Log.CodeError(x);
            }
        }

        /// <summary>
        /// Envoi l'evennement ConnectionStringChanged
        /// </summary>
        private void sendConnectionStringChanged()
        {
            // Raised with empty EventArgs; with no subscriber nothing happens.
            if (ConnectionStringChanged != null)
                ConnectionStringChanged(this, new EventArgs());
        }

        /// <summary>
        /// Met a jour les groupes d'interface et evoi l'evennement ConnectionStringChanged
        /// </summary>
        private void updateEnabledAndSendEvent()
        {
            // Exactly one group is enabled at a time, matching the checked radio button.
            if (radioButtonConnectionString.Checked)
            {
                groupBoxConnectionString.Enabled = true;
                groupBoxFields.Enabled = false;
            }
            else
            {
                groupBoxConnectionString.Enabled = false;
                groupBoxFields.Enabled = true;
            }
            sendConnectionStringChanged();
        }
    }
}
