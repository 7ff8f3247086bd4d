/*
 * Asks the user for a server address and a Remoting or WebService channel, and hands them back
 * through Url and ProxyType after OK. The constructor fills the address list from the stored
 * history, or from two default addresses when there is none, and then sets the radio buttons from
 * the stored channel choice. Typing an address can switch the radio buttons to match it. OK reads
 * the typed text and the checked channel, closes the dialog and then writes the history and
 * channel back to user settings; Cancel saves nothing.
 */
#region Usings

using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using Norrizo.Ralvivia.ClientMainForm.Properties;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Tools.Common;
using Settings = Norrizo.Ralvivia.ClientMainForm.Properties.Settings;

#endregion

namespace Norrizo.Ralvivia.ClientMainForm
{
    /// <summary>
    /// Dialog for choosing a server address and channel type; the last ten addresses and the
    /// channel choice are kept in user settings.
    /// </summary>
    public class URLandChannelTypeForm : Form
    {
        
        private Label labelUrl;
        private Label labelType;
        private Button buttonCancel;
        private Button buttonOk;
        private ComboBox comboBoxURL;
        private RadioButton radioButtonRemoting;
        private RadioButton radioButtonWebService;

        #region Properties

        /// <summary>
        /// Holds the address accepted by OK or set through Url; cancelling leaves it unchanged.
        /// </summary>
        private string url;

        /// <summary>
        /// Setting the value also selects it in the list, but only if the list already holds that
        /// exact string.
        /// </summary>
        public string Url
        {
            get
            {
                return url;
            }
            set
            {
                url = value;
                comboBoxURL.SelectedItem = value;
            }
        }

        /// <summary>
        /// Set only by OK; it keeps its default value if the dialog is cancelled.
        /// </summary>
        private ProxyType proxType;

        public ProxyType ProxyType
        {
            get
            {
                return proxType;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        
        private System.ComponentModel.IContainer components = null;

        #region Initialiation

        /// <summary>
        /// buttonOk is the AcceptButton, so Enter runs the OK handler; buttonCancel is the
        /// CancelButton, so Esc runs the cancel handler. Both buttons carry DialogResult.Cancel,
        /// and the OK handler sets OK itself.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(URLandChannelTypeForm));
            labelUrl = new System.Windows.Forms.Label();
            labelType = new System.Windows.Forms.Label();
            buttonCancel = new System.Windows.Forms.Button();
            buttonOk = new System.Windows.Forms.Button();
            comboBoxURL = new System.Windows.Forms.ComboBox();
            radioButtonRemoting = new System.Windows.Forms.RadioButton();
            radioButtonWebService = new System.Windows.Forms.RadioButton();
            SuspendLayout();
            labelUrl.AccessibleDescription = null;
            labelUrl.AccessibleName = null;
            resources.ApplyResources(labelUrl, "labelUrl");
            labelUrl.Font = null;
            labelUrl.Name = "labelUrl";
            labelType.AccessibleDescription = null;
            labelType.AccessibleName = null;
            resources.ApplyResources(labelType, "labelType");
            labelType.Font = null;
            labelType.Name = "labelType";
            buttonCancel.AccessibleDescription = null;
            buttonCancel.AccessibleName = null;
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.BackgroundImage = null;
            buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            buttonCancel.Font = null;
            buttonCancel.Image = Resources.Exit;
            buttonCancel.Name = "buttonCancel";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new System.EventHandler(buttonCancel_Click);
            buttonOk.AccessibleDescription = null;
            buttonOk.AccessibleName = null;
            resources.ApplyResources(buttonOk, "buttonOk");
            buttonOk.BackgroundImage = null;
            buttonOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            buttonOk.Font = null;
            buttonOk.Image = Resources.Ok;
            buttonOk.Name = "buttonOk";
            buttonOk.UseVisualStyleBackColor = true;
            buttonOk.Click += new System.EventHandler(buttonOk_Click);
            comboBoxURL.AccessibleDescription = null;
            comboBoxURL.AccessibleName = null;
            resources.ApplyResources(comboBoxURL, "comboBoxURL");
            comboBoxURL.BackgroundImage = null;
            comboBoxURL.Font = null;
            comboBoxURL.FormattingEnabled = true;
            comboBoxURL.Name = "comboBoxURL";
            comboBoxURL.TextChanged += new System.EventHandler(comboBoxURL_TextChanged);
            radioButtonRemoting.AccessibleDescription = null;
            radioButtonRemoting.AccessibleName = null;
            resources.ApplyResources(radioButtonRemoting, "radioButtonRemoting");
            radioButtonRemoting.BackgroundImage = null;
            radioButtonRemoting.Font = null;
            radioButtonRemoting.Name = "radioButtonRemoting";
            radioButtonRemoting.TabStop = true;
            radioButtonRemoting.UseVisualStyleBackColor = true;
            radioButtonRemoting.Click += new System.EventHandler(radioButtonRemoting_Click);
            radioButtonWebService.AccessibleDescription = null;
            radioButtonWebService.AccessibleName = null;
            resources.ApplyResources(radioButtonWebService, "radioButtonWebService");
            radioButtonWebService.BackgroundImage = null;
            radioButtonWebService.Font = null;
            radioButtonWebService.Name = "radioButtonWebService";
            radioButtonWebService.TabStop = true;
            radioButtonWebService.UseVisualStyleBackColor = true;
            radioButtonWebService.Click += new System.EventHandler(radioButtonWebService_Click);
            AcceptButton = buttonOk;
            AccessibleDescription = null;
            AccessibleName = null;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackgroundImage = null;
            CancelButton = buttonCancel;
            Controls.Add(radioButtonWebService);
            Controls.Add(radioButtonRemoting);
            Controls.Add(comboBoxURL);
            Controls.Add(buttonOk);
            Controls.Add(buttonCancel);
            Controls.Add(labelType);
            Controls.Add(labelUrl);
            Font = null;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "URLandChannelTypeForm";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region Constructor

        public URLandChannelTypeForm()
        {
            InitializeComponent();
            // Settings are loaded after the controls exist because they fill the list and set the
            // radio buttons.
            loadSettings();
        }

        #endregion

        #region EventHandlers

        private void buttonCancel_Click(
            object sender,
            EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                // Logged only at debug level; the user sees no message.
                Log.CodeDebug(ex);
            }
        }

        private void buttonOk_Click(
            object sender,
            EventArgs e)
        {
            try
            {
                // The typed text is read, not the selected item, so an address that is not in the
                // history can be accepted.
                url = comboBoxURL.Text;
                // The channel is read from the radio buttons at the moment OK is pressed.
                proxType = getChannelType();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Log.CodeDebug(ex);
            }
            finally
            {
                // Runs even when closing fails, so the history and channel choice are still saved.
                saveSettings();
            }
        }

        private void radioButtonWebService_Click(object sender,
                                                 EventArgs e)
        {
            // Both buttons are set explicitly, so calls from loadSettings and
            // comboBoxURL_TextChanged leave the same state as a click.
            radioButtonWebService.Checked = true;
            radioButtonRemoting.Checked = false;
        }

        private void radioButtonRemoting_Click(object sender,
                                               EventArgs e)
        {
            radioButtonWebService.Checked = false;
            radioButtonRemoting.Checked = true;
        }

        private void comboBoxURL_TextChanged(object sender,
                                             EventArgs e)
        {
            try
            {
                // Typing an address switches the channel type to match it; addresses that match
                // neither rule keep the current choice.
                if (comboBoxURL.Text.StartsWith("tcp:"))
                {
                    radioButtonRemoting_Click(this, new EventArgs());
                }
                if (NetTools.IsHttpUrl(comboBoxURL.Text))
                {
                    radioButtonWebService_Click(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                // Logged at error level; the current radio choice stays as it was.
                Log.CodeError(ex);
            }
        }

        #endregion

        #region Private Methods

        #region Proxy Type Settings

        private void loadSettings()
        {
            // A null URLHistory means no history has been saved yet; saveSettings is the only
            // method here that writes it.
            if (Settings.Default.URLHistory != null)
            {
                foreach (var url in Settings.Default.URLHistory)
                {
                    comboBoxURL.Items.Add(url);
                }
                // Assumes a stored history always has at least one entry; an empty collection
                // would throw here.
                comboBoxURL.Text = (string) comboBoxURL.Items[0];
            }
            else
            {
                // With no history, the text stays empty until the user picks or types an address.
                comboBoxURL.Items.Add(Settings.Default.URLDefaultRemoting);
                comboBoxURL.Items.Add("http://localhost/DsetaWebService/ServiceMain.asmx");
            }
            // Setting comboBoxURL.Text above already raised TextChanged, so the stored channel
            // applied here overrides any switch that the first history entry caused.
            if (Settings.Default.IsChannelRemoting)
            {
                radioButtonRemoting_Click(this, new EventArgs());
            }
            else
            {
                radioButtonWebService_Click(this, new EventArgs());
            }
        }

        private void saveSettings()
        {
            // Only an address that differs from the first entry is recorded; Items[0] must exist.
            // With ten entries, the oldest is dropped before the new one is put first, so the list
            // stays at ten. An address already further down the list is added again rather than
            // moved.
            if (comboBoxURL.Text != (string) comboBoxURL.Items[0])
            {
                // Example: with ten entries a to j and the typed text k, j is removed and k is
                // inserted first, giving k, a to i.
                if (comboBoxURL.Items.Count >= 10)
                {
                    comboBoxURL.Items.RemoveAt(comboBoxURL.Items.Count - 1);
                }
                comboBoxURL.Items.Insert(0, comboBoxURL.Text);

                // The whole list is written back, newest first.
                var si = new StringCollection();
                foreach (string url in comboBoxURL.Items)
                {
                    si.Add(url);
                }
                Settings.Default.URLHistory = si;
            }
            // Saved on every OK, even when the address did not change.
            Settings.Default.IsChannelRemoting = radioButtonRemoting.Checked;
            Settings.Default.Save();
        }

        #endregion

        /// <summary>
        /// Any state other than Remoting checked, including neither button checked, maps to
        /// WebService.
        /// </summary>
        private ProxyType getChannelType()
        {
            if (radioButtonRemoting.Checked)
                return ProxyType.Remoting;
            else return ProxyType.WebService;
        }

        #endregion
    }
}
