using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Norrizo.Ralvivia.ClientMainForm.Properties;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Communication;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;
using System.Collections;
using Settings = Norrizo.Ralvivia.ClientMainForm.Properties.Settings;

namespace Norrizo.Ralvivia.ClientMainForm {

    /// <summary>
    /// Window for choosing some param through a list.
    /// </summary>
    public class FormRoleItemSelector : Form {
        private Button buttonOk;
        private Button buttonCancel;
        private ListView listView;
        private GroupBox groupBoxRoles;
        private BufferedTextBox bufferedTextBoxFilter;
        private ColumnHeader columnName;
        private ColumnHeader columnType;
        private CheckBox checkBoxShowDetails;
        private ActiveConnection connection;
        private List<RoleInfo> rolesInfos;
        private IEnumerable<ActiveConnection> connections;
        private IContainer components = null;
        private static int maxIconsToDisplayBeforeAvoid = 50;

        /// <summary>
        /// Create and lay out the controls of the window.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormRoleItemSelector));
            buttonOk = new Button();
            buttonCancel = new Button();
            listView = new ListView();
            columnName = new ColumnHeader();
            columnType = new ColumnHeader();
            groupBoxRoles = new GroupBox();
            checkBoxShowDetails = new CheckBox();
            bufferedTextBoxFilter = new BufferedTextBox();
            groupBoxRoles.SuspendLayout();
            SuspendLayout();
            // 
            // buttonOk
            // 
            resources.ApplyResources(buttonOk, "buttonOk");
            buttonOk.Image = Resources.Ok;
            buttonOk.Name = "buttonOk";
            buttonOk.UseVisualStyleBackColor = true;
            buttonOk.Click += new EventHandler(buttonOk_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Image = Resources.Exit;
            buttonCancel.Name = "buttonCancel";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            // 
            // listView
            // 
            resources.ApplyResources(listView, "listView");
            listView.Columns.AddRange(new ColumnHeader[] { columnName, columnType });
            listView.Groups.AddRange(new ListViewGroup[] { (ListViewGroup)resources.GetObject("listView.Groups") });
            listView.Name = "listView";
            listView.UseCompatibleStateImageBehavior = false;
            listView.View = View.Details;
            listView.ColumnClick += new ColumnClickEventHandler(listView_ColumnClick);
            listView.SelectedIndexChanged += new EventHandler(listView_SelectedIndexChanged);
            listView.DoubleClick += new EventHandler(listView_DoubleClick);
            // 
            // columnName
            // 
            resources.ApplyResources(columnName, "columnName");
            // 
            // columnType
            // 
            resources.ApplyResources(columnType, "columnType");
            // 
            // groupBoxRoles
            // 
            resources.ApplyResources(groupBoxRoles, "groupBoxRoles");
            groupBoxRoles.Controls.Add(checkBoxShowDetails);
            groupBoxRoles.Controls.Add(bufferedTextBoxFilter);
            groupBoxRoles.Controls.Add(listView);
            groupBoxRoles.Name = "groupBoxRoles";
            groupBoxRoles.TabStop = false;
            // 
            // checkBoxShowDetails
            // 
            resources.ApplyResources(checkBoxShowDetails, "checkBoxShowDetails");
            checkBoxShowDetails.Checked = true;
            checkBoxShowDetails.CheckState = Settings.Default.RoleItemSelectorShowDetails;
            checkBoxShowDetails.DataBindings.Add(new Binding("CheckState", Settings.Default, "RoleItemSelectorShowDetails", true, DataSourceUpdateMode.OnPropertyChanged));
            checkBoxShowDetails.Name = "checkBoxShowDetails";
            checkBoxShowDetails.UseVisualStyleBackColor = true;
            checkBoxShowDetails.CheckedChanged += new EventHandler(checkBoxShowDetails_CheckedChanged);
            // 
            // bufferedTextBoxFilter
            // 
            resources.ApplyResources(bufferedTextBoxFilter, "bufferedTextBoxFilter");
            bufferedTextBoxFilter.BorderStyle = BorderStyle.FixedSingle;
            bufferedTextBoxFilter.BufferDelay = 150;
            bufferedTextBoxFilter.ForeColor = SystemColors.GrayText;
            bufferedTextBoxFilter.Name = "bufferedTextBoxFilter";
            bufferedTextBoxFilter.BufferedTextChanged += new EventHandler(bufferedTextBoxFilter_BufferedTextChanged);
            // 
            // FormRoleItemSelector
            // 
            AcceptButton = buttonOk;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonCancel;
            Controls.Add(buttonCancel);
            Controls.Add(buttonOk);
            Controls.Add(groupBoxRoles);
            MinimizeBox = false;
            Name = "FormRoleItemSelector";
            groupBoxRoles.ResumeLayout(false);
            groupBoxRoles.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="rolesInfos">List of infos about each param.</param>
        /// <param name="chosenConnection">The chosen connection in which to get the param list.</param>
        /// <param name="connections">List of all opened connections.</param>
        public FormRoleItemSelector(
                List<RoleInfo> rolesInfos,
                ActiveConnection chosenConnection,
                IEnumerable<ActiveConnection> connections) {
            InitializeComponent();
            this.rolesInfos = rolesInfos;
            connection = chosenConnection;
            this.connections = connections;

            // The group box shows the service name of the chosen connection.
            groupBoxRoles.Text = chosenConnection.ServiceName;

            bufferedTextBoxFilter.BindTo(listView, Keys.F3);

            // Filled only after the controls exist and the fields above are set, since it reads
            // all of them.
            Init();

            DrawingTools.CenterForm(this, ParentForm);
        }

        /// <summary>
        /// Init selector's content.
        /// </summary>
        private void Init() {
            // Rebuilds the whole list each call, so filter and detail toggle changes both go
            // through here.
            if (checkBoxShowDetails.Checked) {
                listView.View = View.Details;
            } else {
                listView.View = View.LargeIcon;
            }

            List<RoleInfo> filteredParamsInfos;
            // A null filter text shows every role; otherwise a role stays if its name or its
            // category matches.
            if (bufferedTextBoxFilter.BufferedText == null) {
                filteredParamsInfos = rolesInfos;
            } else {
                filteredParamsInfos = new List<RoleInfo>();
                foreach (RoleInfo roleInfo in rolesInfos) {
                    if (bufferedTextBoxFilter.MatchesFilter(roleInfo.Name)
                            || bufferedTextBoxFilter.MatchesFilter(roleInfo.Category)) {
                        filteredParamsInfos.Add(roleInfo);
                    }
                }
            }

            Dictionary<string, ListViewGroup> allGroups = new Dictionary<string, ListViewGroup>();
            List<string> allGroupsName = new List<string>();

            // create and link different role infos with corresponding group
            foreach (RoleInfo roleInfo in filteredParamsInfos) {
                // One group per distinct category, in the order first seen before sorting.
                if (!allGroups.ContainsKey(roleInfo.Category)) {
                    ListViewGroup category = new ListViewGroup(roleInfo.Category);
                    allGroups.Add(roleInfo.Category, category);
                    allGroupsName.Add(roleInfo.Category);
                }
            }
            // Sorted so that RuleSet comes first and the other categories follow in string order.
            allGroupsName.Sort(groupNameComparer);

            // Groups and items are cleared before the rebuild so repeated calls do not stack
            // entries.
            listView.Groups.Clear();
            listView.Items.Clear();
            foreach (string name in allGroupsName) {
                ListViewGroup group = allGroups[name];
                listView.Groups.Add(group);
            }

            // Theme icon size is used only when the connection asks for it and has a theme
            // manager.
            GuiSize guiSize = connection.UseThemeSize && connection.ThemeManager != null
                ? DrawingTools.GetGuiSizeFromIconSize(connection.ThemeManager.PropertyGridIconSize)
                : connection.CustomSize;

            // New image lists on each rebuild; the earlier lists are replaced, not cleared.
            listView.LargeImageList = new ImageList();
            listView.LargeImageList.ImageSize = new Size(
                DrawingTools.GetIconSize(guiSize),
                DrawingTools.GetIconSize(guiSize));

            // Pour des raisons de preservation graphique, je deforce le depth small32, aux depens de la qualite
            listView.LargeImageList.ColorDepth = ColorDepth.Depth32Bit;

            listView.SmallImageList = new ImageList();
            listView.SmallImageList.ImageSize = new Size(16, 16);
            listView.SmallImageList.ColorDepth = ColorDepth.Depth32Bit;

            // on desactive les icônes dans le cas où il y aurait trop d'enfants (voir doc, valeur à 50) 
            bool avoidIcons = filteredParamsInfos.Count > maxIconsToDisplayBeforeAvoid;
            // Above 50 filtered roles every item uses the default icon, so no role icon is
            // decoded.
            Assembly curAssembly = Assembly.GetExecutingAssembly();

            // default icons otherwise it will blow up, customization process will enable further improvements
            Dictionary<GuiSize, Icon> defaultIcons = DrawingTools.StreamToIcons(curAssembly.GetManifestResourceStream("Norrizo.Ralvivia.ClientMainForm.Resources.DefaultUser.ico"));
            // Index 0 of both image lists is the default icon; items without their own icon point
            // to it.
            Icon defaultIcon = defaultIcons[guiSize];
            listView.LargeImageList.Images.Add(defaultIcon);
            listView.SmallImageList.Images.Add(defaultIcons[GuiSize.Tiny]);

            foreach (RoleInfo roleInfo in filteredParamsInfos) {
                // The role named WebServer is never listed, though its category group may still
                // have been created.
                if (roleInfo.Name == "WebServer") {
                    continue;
                }
                ListViewItem item = new ListViewItem();
                item.Tag = roleInfo;
                item.Text = roleInfo.Name;
                if (roleInfo.Icon != null && !avoidIcons) {
                    Icon icon = DrawingTools.ByteArrayToIcon(roleInfo.Icon, guiSize);
                    listView.LargeImageList.Images.Add(icon);

                    Icon icon2 = DrawingTools.ByteArrayToIcon(roleInfo.Icon, GuiSize.Tiny);
                    listView.SmallImageList.Images.Add(icon2);

                    // Large and small lists grow together, so the last large index also matches
                    // the small icon just added.
                    item.ImageIndex = (listView.LargeImageList.Images.Count - 1);
                } else {
                    item.ImageIndex = 0;
                }
                item.Group = allGroups[roleInfo.Category];
                // Roles already open on the same service are greyed but stay selectable.
                if (isConnected(roleInfo.Guid, connection, connections)) {
                    item.ForeColor = Color.LightGray;
                }
                item.SubItems.Add(roleInfo.Type);
                listView.Items.Add(item);
            }

            // On trie au moment de l'affichage
            listView.ListViewItemSorter = new ListViewItemComparer(0);
            listView.Sort();
        }

        /// <summary>
        /// Alphabetical to lexicographical order except for <see langword="RuleSet"/> at the top
        /// </summary>
        /// <param name="group1">first group name string</param>
        /// <param name="group2">second group name string</param>
        /// <returns></returns>
        private int groupNameComparer(string group1, string group2) {
            // Equal names compare as 0; RuleSet always sorts before any other name.
            if (group1 == group2)
                return 1.CompareTo(1);
            if (group1 == "RuleSet")
                return 0.CompareTo(1);
            if (group2 == "RuleSet")
                return 1.CompareTo(0);
            return group1.CompareTo(group2);
        }

        /// <summary>
        /// Does this connection exist ?
        /// </summary>
        /// <param name="roleGuid">Role's Guid.</param>
        /// <param name="chosenConnection">Chosen connection in which to search.</param>
        /// <param name="connections">List of all connections to search in.</param>
        /// <returns></returns>
        private bool isConnected(Guid roleGuid,
                                 ActiveConnection chosenConnection,
                                 IEnumerable<ActiveConnection> connections) {
            // For each connected role, see if the guids and services match
            foreach (ActiveConnection connection in connections) {
                // A match needs the same service name and the same role Guid; any open connection
                // may match.
                if (chosenConnection.ServiceName == connection.ServiceName && connection.Role.Guid == roleGuid) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Get the list of selected infos.
        /// </summary>
        public List<RoleInfo> SelectedRoleItems {
            // Builds a new list from the current selection on each read, in selection order.
            get {
                List<RoleInfo> roleInfos = new List<RoleInfo>();
                foreach (ListViewItem item in listView.SelectedItems) {
                    roleInfos.Add((RoleInfo)item.Tag);
                }
                return roleInfos;
            }
        }

        /// <summary>
        /// Called when form is shown, set focus on list of params.
        /// </summary>
        protected override void OnShown(EventArgs e) {
            base.OnShown(e);
            listView.Focus();
        }

        /// <summary>
        /// Double click event, validate selected items.
        /// </summary>
        /// <exception cref="ApplicationException">
        /// Caught, see log files for details.
        /// </exception>
        private void listView_DoubleClick(object sender, EventArgs e) {
            try {
                // Double click goes through the OK button so both paths close the dialog the same
                // way.
                buttonOk.PerformClick();
            } catch (Exception ex) {
                Log.CodeError(
                    ex.Message,
                    ex,
                    connection.ToString() + " Client{Version = " + MainWindowForm.AssemblyVersion + "}");
            }
        }

        /// <summary>
        /// Clic event, sort items by column.
        /// </summary>
        private void listView_ColumnClick(object sender, ColumnClickEventArgs e) {
            // Clicking a header sorts by that column, ascending only.
            listView.ListViewItemSorter = new ListViewItemComparer(e.Column);
            listView.Sort();
        }

        /// <summary>
        /// Selection change event, enable/disable ok button.
        /// </summary>
        /// <exception cref="ApplicationException">
        /// Caught, see log files for details.
        /// </exception>
        private void listView_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                // OK is enabled only while at least one role is selected.
                buttonOk.Enabled = listView.SelectedItems.Count > 0;
            } catch (Exception ex) {
                Log.CodeError(
                    ex.Message,
                    ex,
                    connection.ToString() + " Client{Version = " + MainWindowForm.AssemblyVersion + "}");
            }
        }

        /// <summary>
        /// Click event on OK button, validate selected items.
        /// </summary>
        /// <exception cref="ApplicationException">
        /// Caught, see log files for details.
        /// </exception>
        private void buttonOk_Click(object sender, EventArgs e) {
            try {
                DialogResult = DialogResult.OK;
                Close();
            } catch (Exception ex) {
                Log.CodeError(
                    ex.Message,
                    ex,
                    connection.ToString() + " Client{Version = " + MainWindowForm.AssemblyVersion + "}");
            }
        }

        /// <summary>
        /// Click event on cancel button, discard selector.
        /// </summary>
        /// <exception cref="ApplicationException">
        /// Caught, see log files for details.
        /// </exception>
        private void buttonCancel_Click(object sender, EventArgs e) {
            try {
                DialogResult = DialogResult.Cancel;
                Close();
            } catch (Exception ex) {
                Log.CodeError(
                    ex.Message,
                    ex,
                    connection.ToString() + " Client{Version = " + MainWindowForm.AssemblyVersion + "}");
            }
        }

        /// <summary>
        /// Timer on text box's filter change, filter list of params.
        /// </summary>
        /// <exception cref="ApplicationException">
        /// Caught, see log files for details.
        /// </exception>
        private void bufferedTextBoxFilter_BufferedTextChanged(object sender, EventArgs e) {
            try {
                // Runs after the filter box buffer delay, not on each keystroke.
                Init();
            } catch (Exception ex) {
                Log.CodeError(
                    ex.Message,
                    ex,
                    connection.ToString() + " Client{Version = " + MainWindowForm.AssemblyVersion + "}");
            }
        }

        /// <summary>
        /// Dispose this window.
        /// </summary>
        /// <param name="disposing">Are we really disposing ?</param>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
                // Clears the list passed in by the caller, so that list is empty after the dialog
                // is disposed.
                rolesInfos.Clear();
                connections = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Switches between detail and large icon view by rebuilding the list.
        /// </summary>
        private void checkBoxShowDetails_CheckedChanged(object sender, EventArgs e) {
            Init();
        }
    }

    /// <summary>
    /// List items comparer for properties infos based on sub item name (the column index).
    /// </summary>
    class ListViewItemComparer : IComparer {
        /// <summary>
        /// Index of the sub item compared, 0 for the name, 1 for the type.
        /// </summary>
        int column;

        /// <summary>
        /// Constructor with column index.
        /// </summary>
        /// <param name="column">Sub item's index.</param>
        public ListViewItemComparer(int column) {
            this.column = column;
        }

        /// <summary>
        /// Constructor for default comparer, compares on first column.
        /// </summary>
        public ListViewItemComparer() {
            this.column = 0;
        }

        /// <summary>
        /// Comparer, compares items's sub item's text.
        /// </summary>
        public int Compare(object x, object y) {
            int returnVal = -1;
            // Culture-sensitive string comparison of the chosen column text; both items need that
            // sub item.
            returnVal = String.Compare(((ListViewItem)x).SubItems[column].Text, ((ListViewItem)y).SubItems[column].Text);
            return returnVal;
        }
    }
}
