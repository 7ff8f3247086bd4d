/*
 * Shows a server manifest read-only. The constructor fills the two critical-version boxes and
 * loads each published version into the combo box, preselecting the last one. Both the initial
 * load and every later selection change go through displayCurrentVersionInfo. It fills the about,
 * date and fixed-bug list from the selected item, or clears them when nothing is selected.
 */
namespace Norrizo.Ralvivia.Downloader
{
   using System.Windows.Forms;

   public partial class ServerManifestViewer : Form
   {
      /// <summary>
      /// Creates a new viewer for ServerManifest entity.
      /// </summary>
      /// <param name="content">Entity to view.</param>
      public ServerManifestViewer(ServerManifest content)
      {
         InitializeComponent();
         // Must follow InitializeComponent, because the controls it writes to are created there.
         init(content);
      }

      /// <summary>
      /// Inits the viewer fields.
      /// </summary>
      private void init(ServerManifest content)
      {
         textBoxCriticalVersion.Text = content.LastCriticalVersion;
         textBoxMSICriticalVersion.Text = content.LastMSICriticalVersion;
         foreach (var version in content.GetPublishedVersions())
         {
            comboBoxVersionName.Items.Add(new VersionInfoItem(version));
         }
         if (comboBoxVersionName.Items.Count > 0)
         {
            // Selects the last published version; with three versions this is index 2. Setting it
            // raises SelectedIndexChanged, which already displays that version.
            comboBoxVersionName.SelectedIndex = comboBoxVersionName.Items.Count - 1;
         }
         // Still needed when there are no versions, since no selection event fires then; otherwise
         // it redraws the same item.
         displayCurrentVersionInfo();
      }

      /// <summary>
      /// Displays selected version info (about, bugs, date).
      /// </summary>
      private void displayCurrentVersionInfo()
      {
         var item = comboBoxVersionName.SelectedItem;
         if (item != null)
         {
            var version = ((VersionInfoItem)item).VersionInfo;
            textBoxAbout.Text = version.About;
            textBoxDate.Text = version.Date.ToShortDateString();
            listViewBugs.Items.Clear();
            var bugs = new System.Collections.Generic.List<ListViewItem>();
            foreach (var bug in version.FixedBugs)
            {
               var subitems = new string[] { bug.ID, bug.Description };
               var listItem = new ListViewItem(subitems, -1);
               bugs.Add(listItem);
            }
            listViewBugs.Items.AddRange(bugs.ToArray());
         }
         else
         {
            textBoxAbout.Text = "";
            textBoxDate.Text = "";
            listViewBugs.Items.Clear();
            // Items exist but none is selected, so the text is just blanked; with no versions at
            // all the box shows Empty and is disabled.
            if (comboBoxVersionName.Items.Count > 0)
            {
               comboBoxVersionName.Text = "";
            }
            else
            {
               comboBoxVersionName.Text = "Empty";
               comboBoxVersionName.Enabled = false;
            }
         }
      }

      private void comboBoxVersionName_SelectedIndexChanged(object sender, System.EventArgs e)
      {
         displayCurrentVersionInfo();
      }


      /// <summary>
      /// Combo box entry that keeps the whole version record, while ToString makes the box display
      /// its Name.
      /// </summary>
      private class VersionInfoItem
      {
         public readonly PublishedVersionInfo VersionInfo;

         public VersionInfoItem(PublishedVersionInfo versionInfo)
         {
            VersionInfo = versionInfo;
         }

         public override string ToString()
         {
            return VersionInfo.Name;
         }
      }
   }
}
