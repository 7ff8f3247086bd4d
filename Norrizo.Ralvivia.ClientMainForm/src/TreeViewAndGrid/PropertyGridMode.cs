namespace Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid
{
   /// <summary>
   /// Records whether the pending property grid edit is an insert or an update, so Accept/Cancel
   /// act on it later.
   /// </summary>
   enum PropertyGridMode // sert à gérer les boutons Accept/Cancel qq en différé
   {
      Insert,
      Update
   }
}
