/*
 * Shows and edits the tree view and data grid preferences for an IPluginHost preferences dialog.
 * The constructor fills the combo boxes from enum values with localized captions. It loads the
 * current values from the application settings, the GridsStatusUpdater colors and the expression
 * control default, then subscribes to the host's OK and Cancel events. It then takes a first
 * snapshot through savePreferences. Each edit raises PreferencesChanged. OK writes the values back
 * and raises PreferencesOK with a flag saying whether the tree must be rebuilt, while Cancel
 * pushes the last snapshot back into the controls.
 */
using System;
using System.Windows.Forms;
using Norrizo.Ralvivia.Communication;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Internationalization;

namespace Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid
{
    public partial class TreeViewAndGridPreferencesControl : UserControl, IDisposable
    {
        /// <summary>
        /// Kept so Dispose can detach the two handlers attached in the constructor.
        /// </summary>
        private IPluginHost pluginHost;
        /// <summary>
        /// These fields hold the values as of the last savePreferences call, which
        /// restorePreferences puts back when the host cancels.
        /// </summary>
        private bool showServiceInTab;
        private ComboBoxItem modifiedContentBehavior;
        private ComboBoxItem dataGridBehavior;
        private bool ellipseWhenTooManyNodes;
        /// <summary>
        /// Set to Yes only by the two ellipse handlers, passed out with PreferencesOK, and reset to
        /// No after every OK or Cancel.
        /// </summary>
        private PreferencesChangeNeedRebuild changesNeedRebuild;
        private Orientation dataGridOrientation;

        public TreeViewAndGridPreferencesControl(IPluginHost pluginHost)
        {
            InitializeComponent();

            this.pluginHost = pluginHost;
            // Set after InitializeComponent, so the page starts with no pending rebuild.
            changesNeedRebuild = PreferencesChangeNeedRebuild.No;

            string resx;
            ComboBoxItem item ;

            // People can use 3 differents states on modifications
            foreach (ModifiedContentBehavior mcb in Enum.GetValues(typeof(ModifiedContentBehavior)))
            {
                resx = "";
                switch (mcb)
                {
                    case ModifiedContentBehavior.Ask:
                        resx = Internationalization.Properties.Resources.ModifiedContentBehaviorAsk;
                        break;
                    case ModifiedContentBehavior.Discard:
                        resx = Internationalization.Properties.Resources.ModifiedContentBehaviorDiscard;
                        break;
                    case ModifiedContentBehavior.Save:
                        resx = Internationalization.Properties.Resources.ModifiedContentBehaviorSave;
                        break;
                }
                // The item pairs the localized caption with the enum value in Tag, which the
                // ModifiedContentBehavior property casts back.
                item = new ComboBoxItem(resx, mcb);
                comboBoxModifiedContentBehavior.Items.Add(item);
            }

            // People can use 2 differents orientations for the DataGrid
            comboBoxDataGridOrientation.Items.Add(Orientation.Horizontal);
            comboBoxDataGridOrientation.Items.Add(Orientation.Vertical);
            // Selection works by matching the saved Orientation against the two boxed values added
            // just above.
            comboBoxDataGridOrientation.SelectedItem = Properties.Settings.Default.DataGridOrientation;

            // People can use 3 differents behaviors for the DataGrid
            foreach (DataGridBehavior dgb in Enum.GetValues(typeof(DataGridBehavior)))
            {
                resx = "";
                switch (dgb)
                {
                    case (DataGridBehavior.OnGroupingNode):
                        resx = Internationalization.Properties.Resources.DataGridBehaviorOnGrouping;
                        break;
                    case (DataGridBehavior.OnExpandedNode):
                        resx = Internationalization.Properties.Resources.DataGridBehaviorOnExpanded;
                        break;
                    case (DataGridBehavior.Never):
                        resx = Internationalization.Properties.Resources.DataGridBehaviorNever;
                        break;
                }
                item = new ComboBoxItem(resx, dgb);
                comboBoxDataGridBehavior.Items.Add(item);
            }

            // Initialises comboboxes with existing user values
            comboBoxModifiedContentBehavior.SelectedIndex = (int)pluginHost.ModifiedContentBehavior;

            // The stored name is parsed back to the enum and its numeric value is used as the list
            // index. This only lines up if the enum values run from zero with no gaps, in the
            // order Enum.GetValues returned them above. Enum.Parse throws on a name that is not a
            // member.
            comboBoxDataGridBehavior.SelectedIndex = (int)Enum.Parse(typeof(DataGridBehavior),Properties.Settings.Default.DataGridBehavior);
            // Applied once here from the checkbox state loaded from settings.
            numericUpDownEllipseTreeNodesThreshold.Enabled = checkBoxEllipseWhenTooManyNodes.Checked;

            // The button back colors are where the chosen colors live; the InsertColor,
            // UpdateColor and DeleteColor properties read them back.
            buttonInsertColor.BackColor = GridsStatusUpdater.InsertStatusColor;
            buttonUpdateColor.BackColor = GridsStatusUpdater.UpdateStatusColor;
            buttonDeleteColor.BackColor = GridsStatusUpdater.DeleteStatusColor;
            checkBoxEnableStatesColors.Checked = GridsStatusUpdater.EnableStatusColors;

            checkBoxAcceptTabInExpressions.Checked = ExpressionColumn.ExpressionControl.DefaultAcceptTabChar;

            // Both handlers are removed in Dispose, so the host does not keep calling a disposed
            // page.
            this.pluginHost.PreferencesOK += new System.ComponentModel.CancelEventHandler(pluginHost_PreferencesOK);
            this.pluginHost.PreferencesCancel += new  EventHandler(pluginHost_PreferencesCancel);

            // Takes the initial snapshot so a Cancel before any OK restores these loaded values.
            // It also writes them back and saves the settings.
            savePreferences();

        }


        /// <summary>
        /// Snapshots the current control values into the fields, copies them to the settings and
        /// static defaults, and persists the settings. The ellipse option, its threshold and the
        /// show-service option are not written here; they reach the settings through the designer
        /// data bindings on each property change. A combo box with no selection makes the casts or
        /// the Tag access throw.
        /// </summary>
        void savePreferences()
        {
            modifiedContentBehavior = (ComboBoxItem)comboBoxModifiedContentBehavior.SelectedItem;
            dataGridBehavior = (ComboBoxItem)comboBoxDataGridBehavior.SelectedItem;
            ellipseWhenTooManyNodes = checkBoxEllipseWhenTooManyNodes.Checked;
            showServiceInTab = checkBoxShowServiceInTab.Checked;
            dataGridOrientation = (Orientation)comboBoxDataGridOrientation.SelectedItem;

            // Only settings to be applied
            Properties.Settings.Default.ModifiedContentBehavior = modifiedContentBehavior.Tag.ToString();
            Properties.Settings.Default.DataGridBehavior = dataGridBehavior.Tag.ToString();
            Properties.Settings.Default.DataGridOrientation = dataGridOrientation;
            ExpressionColumn.ExpressionControl.DefaultAcceptTabChar = checkBoxAcceptTabInExpressions.Checked; 
            GridsStatusUpdater.InsertStatusColor = InsertColor;
            GridsStatusUpdater.UpdateStatusColor = UpdateColor;
            GridsStatusUpdater.DeleteStatusColor = DeleteColor;
            GridsStatusUpdater.EnableStatusColors = EnableStatusColors;
            Properties.Settings.Default.Save();
        }

        void restorePreferences()
        {
            // The snapshot holds the very item objects taken from the list, so setting
            // SelectedItem finds them again.
            comboBoxModifiedContentBehavior.SelectedItem = modifiedContentBehavior;
            comboBoxDataGridBehavior.SelectedItem = dataGridBehavior;
            checkBoxEllipseWhenTooManyNodes.Checked = ellipseWhenTooManyNodes;
            checkBoxShowServiceInTab.Checked = showServiceInTab;
            comboBoxDataGridOrientation.SelectedItem = dataGridOrientation;
            // The tab option and the colors have no snapshot fields. They are read back from the
            // statics that savePreferences last wrote, which still hold the pre-edit values.
            checkBoxAcceptTabInExpressions.Checked = ExpressionColumn.ExpressionControl.DefaultAcceptTabChar;
            buttonInsertColor.BackColor = GridsStatusUpdater.InsertStatusColor;
            buttonUpdateColor.BackColor = GridsStatusUpdater.UpdateStatusColor;
            buttonDeleteColor.BackColor = GridsStatusUpdater.DeleteStatusColor;
            checkBoxEnableStatesColors.Checked = GridsStatusUpdater.EnableStatusColors;
        }
        /// <summary>
        /// Runs when the host's preferences dialog is cancelled. Exceptions are logged and not
        /// passed back to the host.
        /// </summary>
        void pluginHost_PreferencesCancel(object sender, EventArgs e)
        {
            try
            {
                restorePreferences();
                changesNeedRebuild = PreferencesChangeNeedRebuild.No;
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        /// <summary>
        /// The values are saved before PreferencesOK is raised, so subscribers see the new settings
        /// along with the rebuild flag. The flag is cleared afterwards so the next OK starts from
        /// No. Exceptions are logged, and the CancelEventArgs is never set.
        /// </summary>
        void pluginHost_PreferencesOK(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                savePreferences();
                if (PreferencesOK != null)
                    PreferencesOK(this, changesNeedRebuild);
                changesNeedRebuild = PreferencesChangeNeedRebuild.No;
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        // Called when somebody changes ModifiedContentBehavior setting
        private void comboBoxModifiedContentBehaviour_SelectedIndexChanged(object sender, EventArgs e)
        {
            // These handlers only notify; nothing is applied until the host confirms with OK.
            if (PreferencesChanged != null)
                PreferencesChanged(this, e);
        }

        // Called when somebody changes DataGridBehavior setting
        private void comboBoxDataGridBehavior_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (PreferencesChanged != null)
                PreferencesChanged(this, e);
        }

        /// <summary>
        /// A new orientation is reported without requesting a rebuild.
        /// </summary>
        private void comboBoxDataGridOrientation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (PreferencesChanged != null)
                PreferencesChanged(this, e);
        }

        /// <summary>
        /// A change to the show-service option is reported without requesting a rebuild.
        /// </summary>
        private void checkBoxShowServiceInTab_CheckedChanged(object sender, EventArgs e)
        {
            if (PreferencesChanged != null)
                PreferencesChanged(this, e);
        }

        private void checkBoxEllipseWhenTooManyNodes_CheckedChanged(object sender, EventArgs e)
        {
            // Changing the ellipse option marks the tree for rebuild, and the mark is reported on
            // OK.
            changesNeedRebuild = PreferencesChangeNeedRebuild.Yes;
            if (PreferencesChanged != null)
                PreferencesChanged(this, e);
        }

        private void numericUpDownEllipseTreeNodesThreshold_ValueChanged(object sender, EventArgs e)
        {
            // Every threshold step also marks a rebuild. For example, moving the value from 50 to
            // 52 sets the flag once; it stays Yes until OK or Cancel.
            changesNeedRebuild = PreferencesChangeNeedRebuild.Yes;
            if (PreferencesChanged != null)
                PreferencesChanged(this, e);
        }

        private void checkBoxDebugTools_CheckedChanged(object sender, EventArgs e)
        {
            if (PreferencesChanged != null)
                PreferencesChanged(this, e);
        }

        private void checkBoxAcceptTabInExpressions_CheckedChanged(object sender, EventArgs e)
        {
            // A change to the tab option is reported; the static default is only updated by
            // savePreferences.
            if (PreferencesChanged != null)
                PreferencesChanged(this, e);
        }

        private void buttonInsertColor_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog opens on the current color. Only an OK result changes the button
                // color and raises PreferencesChanged; cancelling the dialog leaves everything as
                // it was.
                colorDialog.Color = InsertColor;
                DialogResult result = colorDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    buttonInsertColor.BackColor = colorDialog.Color;
                    if (PreferencesChanged != null)
                        PreferencesChanged(this, e);
                }
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        private void buttonUpdateColor_Click(object sender, EventArgs e)
        {
            try
            {
                // Same flow as the insert color, applied to the update button.
                colorDialog.Color = UpdateColor;
                DialogResult result = colorDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    buttonUpdateColor.BackColor = colorDialog.Color;
                    if (PreferencesChanged != null)
                        PreferencesChanged(this, e);
                }
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        private void buttonDeleteColor_Click(object sender, EventArgs e)
        {
            try
            {
                // Same flow as the insert color, applied to the delete button.
                colorDialog.Color = DeleteColor;
                DialogResult result = colorDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    buttonDeleteColor.BackColor = colorDialog.Color;
                    if (PreferencesChanged != null)
                        PreferencesChanged(this, e);
                }
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        private void checkBoxEnableStatesColors_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Turning the colors off greys out the three labels and color buttons but keeps
                // their colors. That way, turning the colors back on shows the previous choices.
                bool useStatesColors = checkBoxEnableStatesColors.Checked;
                labelInsert.Enabled = useStatesColors;
                labelUpdate.Enabled = useStatesColors;
                labelDelete.Enabled = useStatesColors;

                buttonInsertColor.Enabled = useStatesColors;
                buttonUpdateColor.Enabled = useStatesColors;
                buttonDeleteColor.Enabled = useStatesColors;
                if (PreferencesChanged != null)
                    PreferencesChanged(this, e);
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }
        /// <summary>
        /// Disposes the designer components, then detaches from the host, whose events would
        /// otherwise keep a reference to this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // We've put event handler in the constructor, so we've to remove them there
                pluginHost.PreferencesOK -= pluginHost_PreferencesOK;
                pluginHost.PreferencesCancel -= pluginHost_PreferencesCancel;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Raised on every user edit, with the event args of the control that changed.
        /// </summary>
        public event EventHandler PreferencesChanged;
        /// <summary>
        /// Raised after the values are saved on OK, carrying whether the changes need a rebuild.
        /// </summary>
        public event PreferencesOkEventHandler PreferencesOK;
    }
}
