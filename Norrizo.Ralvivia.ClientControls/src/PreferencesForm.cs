/*
 * Hosts caller-supplied preference controls under string keys in a dialog. AddCategory and
 * RemoveCategory keep preferencesControlsDictionary and the list box's CategoryDescriptor items in
 * step. Selecting an item swaps its control into panelPreferences and grows the form when the
 * control needs more height. OK raises PreferencesOk, whose handlers can keep the form open, while
 * Cancel raises PreferencesCancel and then closes. The selection handler is attached through
 * eventsManager in the constructor and released in Dispose.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.ClientControls
{
    /// <summary>
    /// Category list on the left. The selected category's control is shown in the right-hand panel.
    /// </summary>
    public class PreferencesForm : Form
    {
        #region Events

        /// <summary>
        /// Handlers may set Cancel, which skips the Close call in buttonOK_Click.
        /// </summary>
        public event System.ComponentModel.CancelEventHandler PreferencesOk;
        /// <summary>
        /// Raised by buttonCancel_Click just before Close; unlike PreferencesOk it carries no way
        /// to keep the form open.
        /// </summary>
        public event System.EventHandler PreferencesCancel;

        #endregion Events

        #region Private Fields

        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.ListBox listBoxCategories;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.GroupBox groupBoxPreferences;
        private System.Windows.Forms.Panel panelPreferences;

        private System.ComponentModel.IContainer components = null;

        private EventsManager eventsManager = new EventsManager();
        /// <summary>
        /// Keys here must match the Key of each list item, because the selection handler indexes
        /// this dictionary with the selected descriptor's Key and a missing key would throw into
        /// its catch.
        /// </summary>
        private Dictionary<string, Control> preferencesControlsDictionary = new Dictionary<string, Control>();

        #endregion Private Fields

        #region Constructors and Destructors

        public PreferencesForm()
        {
            // Must run first: listBoxCategories is null until InitializeComponent creates it, so
            // registering earlier would have nothing to attach to.
            InitializeComponent();

            // Registered through eventsManager, which Dispose releases.
            eventsManager.Register(listBoxCategories, "SelectedValueChanged", new EventHandler(listBoxCategories_SelectedValueChanged));
        }

        #endregion Constructors and Destructors

        #region Private Methods

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreferencesForm));
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.listBoxCategories = new System.Windows.Forms.ListBox();
            this.groupBoxPreferences = new System.Windows.Forms.GroupBox();
            this.panelPreferences = new System.Windows.Forms.Panel();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.groupBoxPreferences.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerMain
            // 
            resources.ApplyResources(this.splitContainerMain, "splitContainerMain");
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.listBoxCategories);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.groupBoxPreferences);
            // 
            // listBoxCategories
            // 
            resources.ApplyResources(this.listBoxCategories, "listBoxCategories");
            this.listBoxCategories.FormattingEnabled = true;
            this.listBoxCategories.Name = "listBoxCategories";
            // 
            // groupBoxPreferences
            // 
            resources.ApplyResources(this.groupBoxPreferences, "groupBoxPreferences");
            this.groupBoxPreferences.Controls.Add(this.panelPreferences);
            this.groupBoxPreferences.Name = "groupBoxPreferences";
            this.groupBoxPreferences.TabStop = false;
            // 
            // panelPreferences
            // 
            resources.ApplyResources(this.panelPreferences, "panelPreferences");
            this.panelPreferences.Name = "panelPreferences";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Image = global::Norrizo.Ralvivia.ClientControls.Properties.Resources.Apply;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Image = global::Norrizo.Ralvivia.ClientControls.Properties.Resources.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // PreferencesForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.splitContainerMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PreferencesForm";
            this.ShowInTaskbar = false;
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.ResumeLayout(false);
            this.groupBoxPreferences.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Categories appear in the list in the order they are added.
        /// </summary>
        public void AddCategory(string key, string name, Control preferencesControl)
        {
            // A duplicate key shows an error and leaves both the dictionary and the list
            // unchanged.
            if (preferencesControlsDictionary.ContainsKey(key))
            {
                MessageBox.Show(string.Format(Resources.PreferencesCategoryExists, key), Resources.PreferencesCategoryExistsTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Set here so the control fills panelPreferences whenever the selection handler adds
            // it.
            preferencesControl.Dock = DockStyle.Fill;
            preferencesControlsDictionary.Add(key, preferencesControl);

            // The descriptor shows the name in the list but carries the key, which the selection
            // handler uses to find the control again.
            listBoxCategories.Items.Add(new CategoryDescriptor(key, name));
            // The first category added is selected at once, so the panel is not left empty.
            if (listBoxCategories.Items.Count == 1)
                listBoxCategories.SelectedIndex = 0;
        }

        public void RemoveCategory(string key)
        {
            if (!preferencesControlsDictionary.ContainsKey(key))
            {
                MessageBox.Show(string.Format(Resources.PreferencesCategoryDoesNotExist, key), Resources.PreferencesCategoryDoesNotExistTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The control is only dropped from the dictionary, not disposed, so the caller still
            // owns it.
            preferencesControlsDictionary.Remove(key);

            // This works with a throwaway descriptor because Equals compares Key only, so the name
            // is irrelevant.
            listBoxCategories.Items.Remove(new CategoryDescriptor(key, ""));
            // Selection falls back to the first remaining category.
            if (listBoxCategories.Items.Count > 0)
                listBoxCategories.SelectedIndex = 0;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (PreferencesOk != null)
            {
                System.ComponentModel.CancelEventArgs cancelEvent = new System.ComponentModel.CancelEventArgs();
                PreferencesOk.Invoke(this, cancelEvent);
                if (cancelEvent.Cancel)
                {
                    // buttonOK's DialogResult is OK, so in a modal dialog the click alone would
                    // end it; resetting to None keeps the form open after a handler sets Cancel.
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }

            // Reached when no handler is attached or none of them set Cancel.
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            if (PreferencesCancel != null)
                PreferencesCancel.Invoke(this, EventArgs.Empty);

            this.Close();
        }

        private void listBoxCategories_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Happens, for example, when the list is empty after RemoveCategory takes the last
                // category; the title and panel are cleared instead of showing a stale control.
                if (listBoxCategories.SelectedItem == null)
                {
                    groupBoxPreferences.Text = string.Empty;
                    panelPreferences.Controls.Clear();
                    return;
                }

                groupBoxPreferences.Text = ((CategoryDescriptor)listBoxCategories.SelectedItem).Name;
                // The panel holds one category control at a time, so the previous one is removed
                // before adding.
                panelPreferences.Controls.Clear();

                // The lookup uses the descriptor's Key, and the same control instance is reused on
                // each selection, so its state persists while switching categories.
                Control control = preferencesControlsDictionary[((CategoryDescriptor)listBoxCategories.SelectedItem).Key];
                panelPreferences.Controls.Add(control);

                // The form grows by the shortfall but never shrinks. A 200 px panel and a 260 px
                // minimum make the form 60 px taller.
                if (panelPreferences.Height < control.MinimumSize.Height)
                    this.Height += control.MinimumSize.Height - panelPreferences.Height;
            }
            catch (Exception exception)
            {
                // Errors are shown to the user rather than escaping the event handler.
                MessageForm.Show(this, null, exception);
            }
        }

        /// <summary>
        /// Base disposal disposes child controls, which includes only the category control
        /// currently in panelPreferences; controls for other categories are not children and are
        /// not disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();

                eventsManager.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Private Methods

        #region CategoryDescriptor

        /// <summary>
        /// Pairs the lookup key with the display name for one list entry.
        /// </summary>
        private class CategoryDescriptor
        {
            public string Key;
            public string Name;

            public CategoryDescriptor(string key, string name)
            {
                this.Key = key;
                this.Name = name;
            }

            /// <summary>
            /// The list box displays this text.
            /// </summary>
            public override string ToString()
            {
                return this.Name;
            }

            /// <summary>
            /// Equality by Key only, which lets RemoveCategory find items by key.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj == null || !(obj is CategoryDescriptor))
                    return false;
                else
                    return ((CategoryDescriptor)obj).Key == this.Key;
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        }

        #endregion CategoryDescriptor
    }
}
