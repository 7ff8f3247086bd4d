/*
 * Option enums for tree and grid preferences, plus a handler signature telling subscribers whether
 * a preferences change needs a rebuild.
 */
namespace Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid
{
   public enum PreferencesChangeNeedRebuild { No, Yes }
   public enum DataGridBehavior             { OnGroupingNode, OnExpandedNode, Never }
   public enum BuildMode                    { ExtraLight, Light, Full }

   public delegate void PreferencesOkEventHandler(object sender, PreferencesChangeNeedRebuild change);
}
