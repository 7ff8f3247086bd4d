/*
 * Shows and edits the client's general options and keeps a snapshot of them so that a Cancel can
 * undo edits. InitializeComponent loads the saved values into the controls through two-way
 * bindings to Settings.Default. The constructor then fills the size and language lists, adjusts
 * the page to the host's mode, and takes a first snapshot with savePreferences. While the user
 * edits, each change handler raises PreferencesChanged. When the host raises PreferencesOK, the
 * page warns about a changed language or port, commits a new snapshot, persists the settings and
 * raises its own PreferencesOK; when the host raises PreferencesCancel, it writes the snapshot
 * back into the controls.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Tools.Common;
using static Norrizo.Tools.Common.NetTools;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.Communication;
using vcm = Norrizo.Ralvivia.ClientMainForm;

namespace Norrizo.Ralvivia.ClientMainForm
{
    /// <summary>
    /// Settings page for the general client options. Several controls are bound two-way to
    /// Settings.Default, so edits reach the settings as the user makes them. A snapshot taken by
    /// savePreferences is what Cancel restores and what most public properties report.
    /// </summary>
    public class GeneralPreferencesControl : UserControl
    {
        Label labelAutomaticSavingFrequencyUnit;
        /// <summary>
        /// Bound to Settings.Default.automaticSavingFrequency. Its Minimum is 1, and it is enabled
        /// only while checkBoxAutomaticSaving is checked, both in the constructor and on each
        /// toggle.
        /// </summary>
        NumericUpDown numericUpDownAutomaticSavingFrequency;
        CheckBox checkBoxAutomaticSaving;

        Label labelMaxRecentURIs;
        NumericUpDown numericUpDownRecentMenuMaxSize;

        Label labelProxySettings;
        Button buttonSetProxySettings;

        Label labelShowNotifications;
        CheckBox checkBoxShowNotifications;

        ToolTip toolTip;
        Label labelLanguage;
        /// <summary>
        /// Owner-drawn drop-down list holding one ComboBoxObjectItem per Language value, with an
        /// image for each. It is not data-bound, so the chosen language reaches the settings only
        /// through savePreferences.
        /// </summary>
        ExtendedComboBox comboBoxLanguage;
        /// <summary>
        /// Bound to Settings.Default.tcpInputPort, with Maximum set to 9999. On OK its value is
        /// compared with the snapshot to decide whether to show the port-change warning.
        /// </summary>
        NumericUpDown numericUpDownTcpInputPort;
	    Label labelTcpInputPort;
        Panel panelProxySettings;
        Panel panelShowNotifications;
        Panel panelAutomaticSaving;
        Panel panelRecentMaxSize;
        Panel panelTCPInputPort;
        Panel panelLanguage;
        GroupBox groupBoxSize;
        /// <summary>
        /// Holds one ComboBoxItem per GuiSize value in enum order. It is not bound; savePreferences
        /// writes the selected value to Settings.Default.GuiSize as the enum name.
        /// </summary>
        ComboBox comboBoxCustomSize;
        RadioButton radioButtonSizeCustom;
        /// <summary>
        /// The only size radio button that is data-bound, to useThemeIconsSize. The constructor
        /// derives the custom button's state from it.
        /// </summary>
        RadioButton radioButtonSizeTheme;
        CheckBox checkBoxDebugTools;
        private CheckBox checkBoxExitConfirmation;

        /// <summary>
        /// Supplies the client mode, the debug-menu state, the owner form for warnings, and the OK
        /// and Cancel events that drive the snapshot.
        /// </summary>
        IPluginHost pluginHost;

        private IContainer components = null;

        /// <summary>
        /// Disposes the container that owns the tooltip. Child controls are disposed by the base
        /// class.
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
        /// Creates the controls, applies localized layout and tooltips from the resource file, and
        /// attaches bindings and change handlers. Each NumericUpDown is wrapped in BeginInit and
        /// EndInit so that its Value and range can be set in any order without range checks firing
        /// partway through setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralPreferencesControl));
            this.labelAutomaticSavingFrequencyUnit = new System.Windows.Forms.Label();
            this.labelMaxRecentURIs = new System.Windows.Forms.Label();
            this.labelProxySettings = new System.Windows.Forms.Label();
            this.labelShowNotifications = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.labelTcpInputPort = new System.Windows.Forms.Label();
            this.checkBoxDebugTools = new System.Windows.Forms.CheckBox();
            this.checkBoxExitConfirmation = new System.Windows.Forms.CheckBox();
            this.checkBoxAutomaticSaving = new System.Windows.Forms.CheckBox();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.buttonSetProxySettings = new System.Windows.Forms.Button();
            this.comboBoxLanguage = new Norrizo.Tools.Gui.ExtendedComboBox();
            this.panelProxySettings = new System.Windows.Forms.Panel();
            this.panelShowNotifications = new System.Windows.Forms.Panel();
            this.checkBoxShowNotifications = new System.Windows.Forms.CheckBox();
            this.panelAutomaticSaving = new System.Windows.Forms.Panel();
            this.numericUpDownAutomaticSavingFrequency = new System.Windows.Forms.NumericUpDown();
            this.panelRecentMaxSize = new System.Windows.Forms.Panel();
            this.numericUpDownRecentMenuMaxSize = new System.Windows.Forms.NumericUpDown();
            this.panelTCPInputPort = new System.Windows.Forms.Panel();
            this.numericUpDownTcpInputPort = new System.Windows.Forms.NumericUpDown();
            this.panelLanguage = new System.Windows.Forms.Panel();
            this.groupBoxSize = new System.Windows.Forms.GroupBox();
            this.comboBoxCustomSize = new System.Windows.Forms.ComboBox();
            this.radioButtonSizeCustom = new System.Windows.Forms.RadioButton();
            this.radioButtonSizeTheme = new System.Windows.Forms.RadioButton();
            this.panelProxySettings.SuspendLayout();
            this.panelShowNotifications.SuspendLayout();
            this.panelAutomaticSaving.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutomaticSavingFrequency)).BeginInit();
            this.panelRecentMaxSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRecentMenuMaxSize)).BeginInit();
            this.panelTCPInputPort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTcpInputPort)).BeginInit();
            this.panelLanguage.SuspendLayout();
            this.groupBoxSize.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelAutomaticSavingFrequencyUnit
            // 
            resources.ApplyResources(this.labelAutomaticSavingFrequencyUnit, "labelAutomaticSavingFrequencyUnit");
            this.labelAutomaticSavingFrequencyUnit.Name = "labelAutomaticSavingFrequencyUnit";
            this.toolTip.SetToolTip(this.labelAutomaticSavingFrequencyUnit, resources.GetString("labelAutomaticSavingFrequencyUnit.ToolTip"));
            // 
            // labelMaxRecentURIs
            // 
            resources.ApplyResources(this.labelMaxRecentURIs, "labelMaxRecentURIs");
            this.labelMaxRecentURIs.Name = "labelMaxRecentURIs";
            this.toolTip.SetToolTip(this.labelMaxRecentURIs, resources.GetString("labelMaxRecentURIs.ToolTip"));
            // 
            // labelProxySettings
            // 
            resources.ApplyResources(this.labelProxySettings, "labelProxySettings");
            this.labelProxySettings.Name = "labelProxySettings";
            this.toolTip.SetToolTip(this.labelProxySettings, resources.GetString("labelProxySettings.ToolTip"));
            // 
            // labelShowNotifications
            // 
            resources.ApplyResources(this.labelShowNotifications, "labelShowNotifications");
            this.labelShowNotifications.Name = "labelShowNotifications";
            this.toolTip.SetToolTip(this.labelShowNotifications, resources.GetString("labelShowNotifications.ToolTip"));
            // 
            // labelTcpInputPort
            // 
            resources.ApplyResources(this.labelTcpInputPort, "labelTcpInputPort");
            this.labelTcpInputPort.Name = "labelTcpInputPort";
            this.toolTip.SetToolTip(this.labelTcpInputPort, resources.GetString("labelTcpInputPort.ToolTip"));
            // 
            // checkBoxDebugTools
            // 
            resources.ApplyResources(this.checkBoxDebugTools, "checkBoxDebugTools");
            this.checkBoxDebugTools.Name = "checkBoxDebugTools";
            this.toolTip.SetToolTip(this.checkBoxDebugTools, resources.GetString("checkBoxDebugTools.ToolTip"));
            this.checkBoxDebugTools.UseVisualStyleBackColor = true;
            this.checkBoxDebugTools.CheckedChanged += new System.EventHandler(this.checkBoxDebugTools_CheckedChanged);
            // 
            // checkBoxExitConfirmation
            // 
            resources.ApplyResources(this.checkBoxExitConfirmation, "checkBoxExitConfirmation");
            this.checkBoxExitConfirmation.Checked = true;
            this.checkBoxExitConfirmation.CheckState = global::Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.ExitConfirmation;
            this.checkBoxExitConfirmation.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", global::Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default, "ExitConfirmation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxExitConfirmation.Name = "checkBoxExitConfirmation";
            this.toolTip.SetToolTip(this.checkBoxExitConfirmation, resources.GetString("checkBoxExitConfirmation.ToolTip"));
            this.checkBoxExitConfirmation.UseVisualStyleBackColor = true;
            this.checkBoxExitConfirmation.CheckedChanged += new System.EventHandler(this.checkBoxExitConfirmation_CheckedChanged);
            // 
            // checkBoxAutomaticSaving
            // 
            resources.ApplyResources(this.checkBoxAutomaticSaving, "checkBoxAutomaticSaving");
            this.checkBoxAutomaticSaving.Checked = true;
            this.checkBoxAutomaticSaving.CheckState = global::Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.AutomaticSavingState;
            this.checkBoxAutomaticSaving.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", global::Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default, "AutomaticSavingState", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxAutomaticSaving.Name = "checkBoxAutomaticSaving";
            this.toolTip.SetToolTip(this.checkBoxAutomaticSaving, resources.GetString("checkBoxAutomaticSaving.ToolTip"));
            this.checkBoxAutomaticSaving.UseVisualStyleBackColor = true;
            this.checkBoxAutomaticSaving.CheckedChanged += new System.EventHandler(this.checkBoxAutomaticSaving_CheckedChanged);
            // 
            // labelLanguage
            // 
            resources.ApplyResources(this.labelLanguage, "labelLanguage");
            this.labelLanguage.Name = "labelLanguage";
            this.toolTip.SetToolTip(this.labelLanguage, resources.GetString("labelLanguage.ToolTip"));
            // 
            // buttonSetProxySettings
            // 
            resources.ApplyResources(this.buttonSetProxySettings, "buttonSetProxySettings");
            this.buttonSetProxySettings.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Network;
            this.buttonSetProxySettings.Name = "buttonSetProxySettings";
            this.toolTip.SetToolTip(this.buttonSetProxySettings, resources.GetString("buttonSetProxySettings.ToolTip"));
            this.buttonSetProxySettings.UseVisualStyleBackColor = true;
            this.buttonSetProxySettings.Click += new System.EventHandler(this.buttonSetProxySettings_Click);
            // 
            // comboBoxLanguage
            // 
            resources.ApplyResources(this.comboBoxLanguage, "comboBoxLanguage");
            this.comboBoxLanguage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.toolTip.SetToolTip(this.comboBoxLanguage, resources.GetString("comboBoxLanguage.ToolTip"));
            // 
            // panelProxySettings
            // 
            resources.ApplyResources(this.panelProxySettings, "panelProxySettings");
            this.panelProxySettings.Controls.Add(this.labelProxySettings);
            this.panelProxySettings.Controls.Add(this.buttonSetProxySettings);
            this.panelProxySettings.Name = "panelProxySettings";
            this.toolTip.SetToolTip(this.panelProxySettings, resources.GetString("panelProxySettings.ToolTip"));
            // 
            // panelShowNotifications
            // 
            resources.ApplyResources(this.panelShowNotifications, "panelShowNotifications");
            this.panelShowNotifications.Controls.Add(this.labelShowNotifications);
            this.panelShowNotifications.Controls.Add(this.checkBoxShowNotifications);
            this.panelShowNotifications.Name = "panelShowNotifications";
            this.toolTip.SetToolTip(this.panelShowNotifications, resources.GetString("panelShowNotifications.ToolTip"));
            // 
            // checkBoxShowNotifications
            // 
            resources.ApplyResources(this.checkBoxShowNotifications, "checkBoxShowNotifications");
            this.checkBoxShowNotifications.Checked = true;
            this.checkBoxShowNotifications.CheckState = global::Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.ShowNotifications;
            this.checkBoxShowNotifications.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default, "ShowNotifications", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxShowNotifications.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", global::Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default, "ShowNotifications", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxShowNotifications.Name = "checkBoxShowNotifications";
            this.toolTip.SetToolTip(this.checkBoxShowNotifications, resources.GetString("checkBoxShowNotifications.ToolTip"));
            this.checkBoxShowNotifications.UseVisualStyleBackColor = true;
            this.checkBoxShowNotifications.CheckedChanged += new System.EventHandler(this.checkBoxShowNotifications_CheckedChanged);
            // 
            // panelAutomaticSaving
            // 
            resources.ApplyResources(this.panelAutomaticSaving, "panelAutomaticSaving");
            this.panelAutomaticSaving.Controls.Add(this.checkBoxAutomaticSaving);
            this.panelAutomaticSaving.Controls.Add(this.numericUpDownAutomaticSavingFrequency);
            this.panelAutomaticSaving.Controls.Add(this.labelAutomaticSavingFrequencyUnit);
            this.panelAutomaticSaving.Name = "panelAutomaticSaving";
            this.toolTip.SetToolTip(this.panelAutomaticSaving, resources.GetString("panelAutomaticSaving.ToolTip"));
            // 
            // numericUpDownAutomaticSavingFrequency
            // 
            resources.ApplyResources(this.numericUpDownAutomaticSavingFrequency, "numericUpDownAutomaticSavingFrequency");
            this.numericUpDownAutomaticSavingFrequency.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default, "automaticSavingFrequency", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.numericUpDownAutomaticSavingFrequency.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownAutomaticSavingFrequency.Name = "numericUpDownAutomaticSavingFrequency";
            this.toolTip.SetToolTip(this.numericUpDownAutomaticSavingFrequency, resources.GetString("numericUpDownAutomaticSavingFrequency.ToolTip"));
            this.numericUpDownAutomaticSavingFrequency.Value = global::Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.automaticSavingFrequency;
            this.numericUpDownAutomaticSavingFrequency.ValueChanged += new System.EventHandler(this.numericUpDownAutomaticSavingFrequency_ValueChanged);
            // 
            // panelRecentMaxSize
            // 
            resources.ApplyResources(this.panelRecentMaxSize, "panelRecentMaxSize");
            this.panelRecentMaxSize.Controls.Add(this.labelMaxRecentURIs);
            this.panelRecentMaxSize.Controls.Add(this.numericUpDownRecentMenuMaxSize);
            this.panelRecentMaxSize.Name = "panelRecentMaxSize";
            this.toolTip.SetToolTip(this.panelRecentMaxSize, resources.GetString("panelRecentMaxSize.ToolTip"));
            // 
            // numericUpDownRecentMenuMaxSize
            // 
            resources.ApplyResources(this.numericUpDownRecentMenuMaxSize, "numericUpDownRecentMenuMaxSize");
            this.numericUpDownRecentMenuMaxSize.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default, "recentMenuMaxSize", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.numericUpDownRecentMenuMaxSize.Name = "numericUpDownRecentMenuMaxSize";
            this.toolTip.SetToolTip(this.numericUpDownRecentMenuMaxSize, resources.GetString("numericUpDownRecentMenuMaxSize.ToolTip"));
            this.numericUpDownRecentMenuMaxSize.Value = global::Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.recentMenuMaxSize;
            this.numericUpDownRecentMenuMaxSize.ValueChanged += new System.EventHandler(this.numericUpDownRecentMenuMaxSize_ValueChanged);
            // 
            // panelTCPInputPort
            // 
            resources.ApplyResources(this.panelTCPInputPort, "panelTCPInputPort");
            this.panelTCPInputPort.Controls.Add(this.labelTcpInputPort);
            this.panelTCPInputPort.Controls.Add(this.numericUpDownTcpInputPort);
            this.panelTCPInputPort.Name = "panelTCPInputPort";
            this.toolTip.SetToolTip(this.panelTCPInputPort, resources.GetString("panelTCPInputPort.ToolTip"));
            // 
            // numericUpDownTcpInputPort
            // 
            resources.ApplyResources(this.numericUpDownTcpInputPort, "numericUpDownTcpInputPort");
            this.numericUpDownTcpInputPort.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default, "tcpInputPort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.numericUpDownTcpInputPort.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDownTcpInputPort.Name = "numericUpDownTcpInputPort";
            this.toolTip.SetToolTip(this.numericUpDownTcpInputPort, resources.GetString("numericUpDownTcpInputPort.ToolTip"));
            this.numericUpDownTcpInputPort.Value = global::Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.tcpInputPort;
            this.numericUpDownTcpInputPort.ValueChanged += new System.EventHandler(this.numericUpDownTcpInputPort_ValueChanged);
            // 
            // panelLanguage
            // 
            resources.ApplyResources(this.panelLanguage, "panelLanguage");
            this.panelLanguage.Controls.Add(this.labelLanguage);
            this.panelLanguage.Controls.Add(this.comboBoxLanguage);
            this.panelLanguage.Name = "panelLanguage";
            this.toolTip.SetToolTip(this.panelLanguage, resources.GetString("panelLanguage.ToolTip"));
            // 
            // groupBoxSize
            // 
            resources.ApplyResources(this.groupBoxSize, "groupBoxSize");
            this.groupBoxSize.Controls.Add(this.comboBoxCustomSize);
            this.groupBoxSize.Controls.Add(this.radioButtonSizeCustom);
            this.groupBoxSize.Controls.Add(this.radioButtonSizeTheme);
            this.groupBoxSize.Name = "groupBoxSize";
            this.groupBoxSize.TabStop = false;
            this.toolTip.SetToolTip(this.groupBoxSize, resources.GetString("groupBoxSize.ToolTip"));
            // 
            // comboBoxCustomSize
            // 
            resources.ApplyResources(this.comboBoxCustomSize, "comboBoxCustomSize");
            this.comboBoxCustomSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCustomSize.FormattingEnabled = true;
            this.comboBoxCustomSize.Name = "comboBoxCustomSize";
            this.toolTip.SetToolTip(this.comboBoxCustomSize, resources.GetString("comboBoxCustomSize.ToolTip"));
            // 
            // radioButtonSizeCustom
            // 
            resources.ApplyResources(this.radioButtonSizeCustom, "radioButtonSizeCustom");
            this.radioButtonSizeCustom.Name = "radioButtonSizeCustom";
            this.toolTip.SetToolTip(this.radioButtonSizeCustom, resources.GetString("radioButtonSizeCustom.ToolTip"));
            this.radioButtonSizeCustom.UseVisualStyleBackColor = true;
            this.radioButtonSizeCustom.CheckedChanged += new System.EventHandler(this.radioButtonSizeCustom_CheckedChanged);
            // 
            // radioButtonSizeTheme
            // 
            resources.ApplyResources(this.radioButtonSizeTheme, "radioButtonSizeTheme");
            this.radioButtonSizeTheme.Checked = global::Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.useThemeIconsSize;
            this.radioButtonSizeTheme.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default, "useThemeIconsSize", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.radioButtonSizeTheme.Name = "radioButtonSizeTheme";
            this.radioButtonSizeTheme.TabStop = true;
            this.toolTip.SetToolTip(this.radioButtonSizeTheme, resources.GetString("radioButtonSizeTheme.ToolTip"));
            this.radioButtonSizeTheme.UseVisualStyleBackColor = true;
            this.radioButtonSizeTheme.CheckedChanged += new System.EventHandler(this.radioButtonSizeTheme_CheckedChanged);
            // 
            // GeneralPreferencesControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxExitConfirmation);
            this.Controls.Add(this.checkBoxDebugTools);
            this.Controls.Add(this.groupBoxSize);
            this.Controls.Add(this.panelLanguage);
            this.Controls.Add(this.panelTCPInputPort);
            this.Controls.Add(this.panelRecentMaxSize);
            this.Controls.Add(this.panelAutomaticSaving);
            this.Controls.Add(this.panelShowNotifications);
            this.Controls.Add(this.panelProxySettings);
            this.MinimumSize = new System.Drawing.Size(250, 315);
            this.Name = "GeneralPreferencesControl";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.panelProxySettings.ResumeLayout(false);
            this.panelProxySettings.PerformLayout();
            this.panelShowNotifications.ResumeLayout(false);
            this.panelShowNotifications.PerformLayout();
            this.panelAutomaticSaving.ResumeLayout(false);
            this.panelAutomaticSaving.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutomaticSavingFrequency)).EndInit();
            this.panelRecentMaxSize.ResumeLayout(false);
            this.panelRecentMaxSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRecentMenuMaxSize)).EndInit();
            this.panelTCPInputPort.ResumeLayout(false);
            this.panelTCPInputPort.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTcpInputPort)).EndInit();
            this.panelLanguage.ResumeLayout(false);
            this.panelLanguage.PerformLayout();
            this.groupBoxSize.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        

        #region Properties
        /// <summary>
        /// Snapshot value, refreshed by savePreferences. Between an OK and the next one it does not
        /// follow the check box.
        /// </summary>
        bool automaticSaving;
        public bool AutomaticSaving
        {
            get { return this.automaticSaving; }
        }
        /// <summary>
        /// Snapshot of the frequency spinner, taken in savePreferences. The cast to int drops any
        /// fraction of the decimal Value.
        /// </summary>
        int automaticSavingFrequency;
        public int AutomaticSavingFrequency
        {
            get { return this.automaticSavingFrequency; }
        }

        int recentMenuMaxSize;
        public int RecentMenuMaxSize
        {
            get { return this.recentMenuMaxSize; }
        }

        /// <summary>
        /// Snapshot of the port, also used on OK to tell whether the port changed.
        /// </summary>
        int tcpInputPort;
        public int TcpInputPort
        {
            get { return this.tcpInputPort; }
        }

        /// <summary>
        /// Snapshot of the notifications check box. It is restored on Cancel and reported by
        /// ShowNotifications.
        /// </summary>
        bool showNotifications;
        public bool ShowNotifications
        {
            get { return this.showNotifications; }
        }

        /// <summary>
        /// Returns the language from the last snapshot, not the live selection. It is only updated
        /// on construction and on OK.
        /// </summary>
        public Language Language
        {
            // The stored item's Tag holds the Language value it was built with, so the cast
            // recovers the enum.
            get { return ((Language)language.Tag); }
        }

        /// <summary>
        /// Filled by savePreferences and written back to the theme radio button by
        /// restorePreferences. UseThemeSize reads the button directly rather than this field.
        /// </summary>
        bool useThemeSize;
        /// <summary>
        /// Unlike the snapshot-backed properties, this reads the radio button live.
        /// </summary>
        public bool UseThemeSize
        {
            get { return this.radioButtonSizeTheme.Checked; }
        }

        /// <summary>
        /// Like Language, this returns the size from the last snapshot, not the current combo box
        /// selection.
        /// </summary>
        public GuiSize CustomSize
        {
            get { return ((GuiSize)this.customSize.Tag); }
        }

        /// <summary>
        /// Read live. restorePreferences does not touch this box, so after a Cancel it keeps
        /// whatever state the user left it in.
        /// </summary>
        public bool DebugMenusVisible
        {
            get { return this.checkBoxDebugTools.Checked; }
        }

        /// <summary>
        /// These hold the selected item objects themselves, not copies or indexes, so
        /// restorePreferences can reselect the same instances in the lists.
        /// </summary>
        ComboBoxItem customSize;
        ComboBoxObjectItem language;

        /// <summary>
        /// Read live from the check box; the exitConfirmation field is only used to restore it on
        /// Cancel.
        /// </summary>
        public bool ExitConfirmation
        {
            get { return this.checkBoxExitConfirmation.Checked; }
        }
        bool exitConfirmation;

        #endregion

        #region Events

        /// <summary>
        /// Null while nothing is subscribed, which is why every raise below checks it first.
        /// </summary>
        EventHandler preferencesChanged;
        /// <summary>
        /// Raised on any edit, and after a Cancel has restored the controls.
        /// </summary>
        public event EventHandler PreferencesChanged
        {
            add { preferencesChanged += value; }
            remove { preferencesChanged -= value; }
        }

        EventHandler preferencesOK;
        /// <summary>
        /// Raised after OK has saved the snapshot. It is not raised if an earlier step in the OK
        /// handler throws, because the exception is caught and logged.
        /// </summary>
        public event EventHandler PreferencesOK
        {
            add { preferencesOK += value; }
            remove { preferencesOK -= value; }
        }

        #endregion

        /// <summary>
        /// Constructeur du GeneralPreferencesControl.
        /// GeneralPreferencesControl est le contrôle de gestion des préférences générales du Dseta.
        /// </summary>
        public GeneralPreferencesControl(IPluginHost pluginHost, bool languageSetFromServer)
        {
            // Must come first: the control fields are null until it runs, and the bindings it sets
            // up are what load the saved values into the controls.
            InitializeComponent();
            this.pluginHost = pluginHost;

            // In stand-alone mode the auto-save and recent-list controls are hidden. The language
            // can only be changed when it was not set from the server.
            if (pluginHost.ClientMode == ClientMode.Batch)
            {
                checkBoxAutomaticSaving.Visible = false;
                numericUpDownAutomaticSavingFrequency.Visible = false;
                labelAutomaticSavingFrequencyUnit.Visible = false;

                labelMaxRecentURIs.Visible = false;
                numericUpDownRecentMenuMaxSize.Visible = false;

                if (languageSetFromServer)
                {
                    this.comboBoxLanguage.Enabled = false;
                }
            }

            // When the host already shows debug menus, the box is forced on and locked so it
            // cannot be turned off from here.
            if (pluginHost.DebugMenusVisible)
            {
                // Setting Checked runs checkBoxDebugTools_CheckedChanged, but nothing can be
                // subscribed to PreferencesChanged while the constructor is still running, so no
                // event goes out.
                checkBoxDebugTools.Checked = true;
                checkBoxDebugTools.Enabled = false;
            }

            // Initialisation des tailles
            foreach (GuiSize gs in Enum.GetValues(typeof(GuiSize)))
            {
                // A GuiSize value not listed in the switch gets an empty caption but still takes a
                // slot. This keeps list positions aligned with enum values for the SelectedIndex
                // mapping below.
                string text = "";
                switch (gs)
                {
                    case GuiSize.Tiny:
                        text = Resources.SizeTiny;
                        break;
                    case GuiSize.Small:
                        text = Resources.SizeSmall;
                        break;
                    case GuiSize.Medium:
                        text = Resources.SizeMedium;
                        break;
                    case GuiSize.Large:
                        text = Resources.SizeLarge;
                        break;
                }
                ComboBoxItem cbi = new ComboBoxItem(text, gs);
                this.comboBoxCustomSize.Items.Add(cbi);
            }
            // Maps the stored size name to a list index. This works only because items were added
            // in Enum.GetValues order, which sorts by value, and the GuiSize values must run 0, 1,
            // 2... without gaps. For example, if Medium is 2, the third item is selected.
            this.comboBoxCustomSize.SelectedIndex = (int)Enum.Parse(typeof(GuiSize), Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.GuiSize);
            // The theme radio button already took its state from settings in InitializeComponent.
            // The custom one is set to the opposite so exactly one of the pair is checked.
            this.radioButtonSizeCustom.Checked = !this.radioButtonSizeTheme.Checked;
            // Set directly because the radio handler runs only when Checked actually changes. If
            // the custom button was already in the required state, no event would enable or
            // disable the combo box.
            this.comboBoxCustomSize.Enabled = this.radioButtonSizeCustom.Checked;

            // Active ou désactive le saving
            this.numericUpDownAutomaticSavingFrequency.Enabled = this.checkBoxAutomaticSaving.Checked;

            // Initialisation des langues
            foreach (Language l in Enum.GetValues(typeof(Language)))
            {
                // A Language value not listed in the switch gets an empty caption and no image,
                // but is still added.
                string text = "";
                Image image = null;
                switch (l)
                {
                    case Language.Default:
                        text = Resources.LanguageDefault;
                        image = vcm.Properties.Resources.Reload;
                        break;
                    case Language.English:
                        text = Resources.LanguageEnglish;
                        image = vcm.Properties.Resources.FlagUSA;
                        break;
                    case Language.French:
                        text = Resources.LanguageFrench;
                        image = vcm.Properties.Resources.FlagFrance;
                        break;
                }

                ComboBoxObjectItem cboi = new ComboBoxObjectItem(l, image, text);
                this.comboBoxLanguage.Items.Add(cboi);

                // Si l'enum en question est la langue courante
                if (l.ToString() == vcm.Properties.Settings.Default.Language)
                {
                    // If no Language name equals the stored text, the list keeps no selection.
                    // savePreferences below needs a selected item to read its Tag.
                    this.comboBoxLanguage.SelectedItem = cboi;
                }
            }

            // The OK handler declares an EventArgs parameter, and delegate contravariance lets it
            // be used as the host's CancelEventHandler. It never sets Cancel, so it cannot veto
            // the host's OK.
            pluginHost.PreferencesOK += new System.ComponentModel.CancelEventHandler(pluginHost_PreferencesOK);
            pluginHost.PreferencesCancel += new EventHandler(pluginHost_PreferencesCancel);

            // Takes the first snapshot so that Cancel before any OK returns to the values shown at
            // load. It also writes Language and GuiSize back to the settings and saves them. Both
            // the language and size combo boxes must therefore already have a selection here.
            savePreferences();
        }

        /// <summary>
        /// Hide the proxy setting fields.
        /// </summary>
        public void HideProxyFields()
        {
            this.panelProxySettings.Visible = false;
        }

        /// <summary>
        /// Hide the tcp input port fields.
        /// </summary>
        public void HideTCPInputPortFields()
        {
            this.panelTCPInputPort.Visible = false;
        }

        /// <summary>
        /// Hide the language fields.
        /// </summary>
        public void HideLanguageFields()
        {
            this.panelLanguage.Visible = false;
        }

        /// <summary>
        /// Hide the size fields.
        /// </summary>
        public void HideSizeFields()
        {
            this.groupBoxSize.Visible = false;
        }

        /// <summary>
        /// Hide the debug fields.
        /// </summary>
        public void HideDebugFields()
        {
            this.checkBoxDebugTools.Visible = false;
        }

        /// <summary>
        /// Copies every control into the snapshot fields, then explicitly writes only Language and
        /// GuiSize, the two unbound values. Save persists the whole Settings.Default object, so
        /// values the bindings have already pushed in are written to disk as well.
        /// </summary>
        private void savePreferences()
        {
            automaticSaving = this.checkBoxAutomaticSaving.Checked;
            automaticSavingFrequency = (int)this.numericUpDownAutomaticSavingFrequency.Value;
            recentMenuMaxSize = (int)this.numericUpDownRecentMenuMaxSize.Value;
            tcpInputPort = (int)this.numericUpDownTcpInputPort.Value;
            showNotifications = this.checkBoxShowNotifications.Checked;
            language = (ComboBoxObjectItem)this.comboBoxLanguage.SelectedItem;
            exitConfirmation = this.checkBoxExitConfirmation.Checked;

            useThemeSize = this.radioButtonSizeTheme.Checked;
            customSize = (ComboBoxItem)this.comboBoxCustomSize.SelectedItem;

            // Tag holds the enum value, so ToString stores its name; for example, French is stored
            // as "French". The constructor compares against this same form when selecting the list
            // item, and the OK handler does too.
            Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.Language = ((Language)this.language.Tag).ToString();
            Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.GuiSize = ((GuiSize)this.customSize.Tag).ToString();
            Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.Save();
        }

        private void restorePreferences()
        {
            // Writing each control pushes the value back into Settings.Default through the data
            // bindings. Each write can also fire that control's change handler, so
            // PreferencesChanged may be raised several times during one Cancel.
            this.checkBoxAutomaticSaving.Checked = automaticSaving;
            // These values were read from the same spinners, whose ranges never change after
            // setup, so each lies within that spinner's Minimum and Maximum and setting Value does
            // not throw.
            this.numericUpDownAutomaticSavingFrequency.Value = automaticSavingFrequency;
            this.numericUpDownRecentMenuMaxSize.Value = recentMenuMaxSize;
            this.numericUpDownTcpInputPort.Value = tcpInputPort;
            this.checkBoxShowNotifications.Checked = showNotifications;
            // Reselecting a stored instance works because the lists are filled only once, in the
            // constructor, so the snapshot item is still in the list.
            this.comboBoxLanguage.SelectedItem = language;
            this.radioButtonSizeTheme.Checked = useThemeSize;
            this.comboBoxCustomSize.SelectedItem = customSize;
            this.checkBoxExitConfirmation.Checked = exitConfirmation;
        }

        /// <summary>
        /// Exceptions are logged rather than passed on to the host's event. The same applies to the
        /// other handlers in this control.
        /// </summary>
        private void pluginHost_PreferencesCancel(object sender, EventArgs e)
        {
            try
            {
                // PreferencesChanged is raised again after the restore so that listeners see the
                // reverted values once the controls are back to the snapshot.
                restorePreferences();

                if (preferencesChanged != null)
                {
                    preferencesChanged.Invoke(this, e);
                }

            }
            catch (Exception exc)
            {
                Log.CodeError(exc);
            }
        }

        private void pluginHost_PreferencesOK(object sender, EventArgs e)
        {
            // Both checks compare against the previous snapshot, so they must stay ahead of
            // savePreferences. It overwrites the port field and Settings.Default.Language, and
            // running it first would hide any change. For example, a snapshot of 5000 with the
            // spinner at 5001 shows the port warning; after savePreferences both read 5001.
            try
            {
                // Si la langue a changé demande de redémarrer le Dseta
                if (vcm.Properties.Settings.Default.Language != ((ComboBoxObjectItem)this.comboBoxLanguage.SelectedItem).Tag.ToString())
                {
                    // Settings.Default.Language still holds the name written by the last
                    // savePreferences, so this warning appears only when the selection differs
                    // from the last committed language, not from the one shown at load.
                    MessageForm.Show(pluginHost.OwnerForm, Resources.ClientLanguageChangeTitle, Resources.ClientLanguageChangeBody, Tools.Gui.MessageFormLevel.Warning);
                }

                // Si le port tcp a changé 
                if ((decimal)tcpInputPort != this.numericUpDownTcpInputPort.Value)
                {
                    MessageForm.Show(pluginHost.OwnerForm, Resources.ClientTcpInputPortChangeTitle, Resources.ClientTcpInputPortChangeBody, Tools.Gui.MessageFormLevel.Warning);
                }

                // Commits the current control values as the new snapshot for a later Cancel. It
                // also persists the language and size settings.
                savePreferences();

                // Raised only after the snapshot and settings have been saved, so subscribers see
                // the committed values through the properties.
                if (preferencesOK != null)
                {
                    preferencesOK.Invoke(this, e);
                }
            }
            catch (Exception exc)
            {
                Log.CodeError(exc);
            }
        }

        /// <summary>
        /// The interval can only be edited while auto-save is on.
        /// </summary>
        private void checkBoxAutomaticSaving_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Also runs when restorePreferences writes the box during a Cancel, so the
                // spinner's enabled state follows the restored value.
                this.numericUpDownAutomaticSavingFrequency.Enabled = checkBoxAutomaticSaving.Checked;

                // Raise the PreferencesChanged event
                if (preferencesChanged != null)
                {
                    preferencesChanged.Invoke(this, e);
                }
            }
            catch (Exception exc)
            {
                Log.CodeError(exc);
            }
        }

        /// <summary>
        /// Fires on each change to Value, including every spinner step, so a single edit can raise
        /// PreferencesChanged several times.
        /// </summary>
        private void numericUpDownAutomaticSavingFrequency_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Raise the PreferencesChanged event
                if (preferencesChanged != null)
                {
                    preferencesChanged.Invoke(this, e);
                }
            }
            catch (Exception exc)
            {
                Log.CodeError(exc);
            }
        }

        private void numericUpDownRecentMenuMaxSize_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Raise the PreferencesChanged event
                if (preferencesChanged != null)
                {
                    preferencesChanged.Invoke(this, e);
                }
            }
            catch (Exception exc)
            {
                Log.CodeError(exc);
            }
        }

        /// <summary>
        /// Proxy values are written and saved to settings as soon as the dialog returns OK. They
        /// are not part of the snapshot, so the page's Cancel does not undo them.
        /// </summary>
        private void buttonSetProxySettings_Click(object sender, EventArgs e)
        {
            // WebProxyType is stored as the enum name. Enum.Parse throws if the stored text is not
            // a WebProxyType name.
            ProxySettingsForm form = new ProxySettingsForm(
                  (WebProxyType)Enum.Parse(typeof(WebProxyType), Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.WebProxyType),
                  Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.WebProxyAddress, Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.WebProxyPort,
                  Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.WebProxyDomain, Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.WebProxyLogin);
            // If the dialog closes with any result other than OK, the settings are left untouched
            // and no event is raised.
            if (form.ShowDialog() == DialogResult.OK)
            {
                Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.WebProxyType = form.WebProxyType.ToString();
                Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.WebProxyAddress = form.Address;
                Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.WebProxyPort = form.Port;
                Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.WebProxyDomain = form.Domain;
                Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.WebProxyLogin = form.Login;
                // This Save also writes any edits the bindings have already pushed from this
                // page's other controls into Settings.Default, even if the page is later
                // cancelled.
                Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.Save();

                try
                {
                    // Raise the PreferencesChanged event
                    if (preferencesChanged != null)
                    {
                        preferencesChanged.Invoke(this, e);
                    }
                }
                catch (Exception exc)
                {
                    Log.CodeError(exc);
                }
            }
        }

        private void checkBoxShowNotifications_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Raise the PreferencesChanged event
                if (preferencesChanged != null)
                {
                    preferencesChanged.Invoke(this, e);
                }
            }
            catch (Exception exc)
            {
                Log.CodeError(exc);
            }
        }

        /// <summary>
        /// The port change takes effect in the settings through the binding; whether the user is
        /// warned is decided later, in the OK handler, by comparing with the snapshot.
        /// </summary>
        private void numericUpDownTcpInputPort_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Raise the PreferencesChanged event
                if (preferencesChanged != null)
                {
                    preferencesChanged.Invoke(this, e);
                }
            }
            catch (Exception exc)
            {
                Log.CodeError(exc);
            }
        }

        /// <summary>
        /// The combo box is enabled only while custom size is selected; the theme handler applies
        /// the same rule, as described on it.
        /// </summary>
        private void radioButtonSizeCustom_CheckedChanged(object sender, EventArgs e)
        {
            //Toggle the enabled/disabled state of the appropriate controls
            this.comboBoxCustomSize.Enabled = this.radioButtonSizeCustom.Checked;

            // Raise the PreferencesChanged event
            if (preferencesChanged != null)
            {
                preferencesChanged.Invoke(this, e);
            }
        }

        /// <summary>
        /// Both radio handlers read the custom button. Switching fires both of them, and either
        /// order leaves the combo box enabled only when custom size is chosen.
        /// </summary>
        private void radioButtonSizeTheme_CheckedChanged(object sender, EventArgs e)
        {
            //Toggle the enabled/disabled state of the appropriate controls
            this.comboBoxCustomSize.Enabled = this.radioButtonSizeCustom.Checked;

            // Raise the PreferencesChanged event
            if (preferencesChanged != null)
            {
                preferencesChanged.Invoke(this, e);
            }
        }

        /// <summary>
        /// When the host already shows debug menus, the constructor locks this box on, so the user
        /// cannot toggle it and this handler is not reached from user input.
        /// </summary>
        private void checkBoxDebugTools_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Raise the PreferencesChanged event
                if (preferencesChanged != null)
                {
                    preferencesChanged.Invoke(this, e);
                }
            }
            catch (Exception exc)
            {
                Log.CodeError(exc);
            }
        }

        /// <summary>
        /// Exit confirmation is bound to Settings.Default.ExitConfirmation and is part of the
        /// snapshot, so a Cancel restores it through restorePreferences.
        /// </summary>
        private void checkBoxExitConfirmation_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Raise the PreferencesChanged event
                if (preferencesChanged != null)
                {
                    preferencesChanged.Invoke(this, e);
                }
            }
            catch (Exception exc)
            {
                Log.CodeError(exc);
            }
        }
    }
}
