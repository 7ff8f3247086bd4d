using System;
using System.Windows.Forms;
using System.ComponentModel;
using Norrizo.Ralvivia.RuleSetProcessor;
using System.Drawing;
using Norrizo.Ralvivia.ClientControls;
using ExternalFunctions;
using Norrizo.Tools.Gui;


namespace Norrizo.Ralvivia.ClientMainForm.ExpressionColumn
{
	/// <summary>
	/// Contract for the inline expression editor of a column: editing state, cursor, context menu
	/// building, paste and tooltip placement.
	/// </summary>
	public interface IExpressionControl : IColumnControl, IDisposable
	{
      bool ReadOnly { get; set; }
      /// <summary>
      /// Pour rafraichir/ajuster la hauteur
      /// </summary>
      bool RefreshHeight ();
      string Value { get; set; }
      void Reinit (string textToDisplay);
      bool CurrentlyEdited { get; set; }

      /// <summary>
      /// permet de masquer les contrôles permettant l'édition
      /// </summary>
      bool Visible { set; }

      Style Style { set; }

      /// <summary>
      /// Pour donner le focus à l'expression
      /// </summary>
      bool Focus();

      /// <summary>
      /// Position actuelle du curseur
      /// </summary>
      int GetCursorPosition ();

      /// <summary>
      /// The text before and after the cursor is split at a caller-given position, so completion
      /// can work on a position other than the live cursor.
      /// </summary>
      string getStringBeforeCursor ();
      string getStringBeforeCursorAt (int cursorPosition);
      string getStringAfterCursorAt (int cursorPosition);

      /// <summary>
      /// Pour obtenir la position de la fenetre de l'expression pour definir la position du menu contextuel
      /// </summary>
      Point GetFormLocation ();

      /// <summary>
      /// Donne la position à l'index spécifié par rapport au formulaire
      /// A utiliser pour afficher la tooltip de la methode.
      /// </summary>
      Point PositionAt(int index);

      /// <summary>
      /// Where the method tooltip is shown; PositionAt gives the same kind of form-relative point
      /// for any index.
      /// </summary>
      Point MethodToolTipLocation { get; }

      string GetWordAfterCursor();
      void PutCursorAt(int index);

      Font Font { get; }

      bool IsInFunction();


      /// <summary>
      /// Collage (fonctionne pour l'expression actuellement en cours d'edition)
      /// </summary>
      void TextPaste();

      /// <summary>
      /// Pour activer le formulaire de l'éditeur d'expression.
      /// utile pour activer le formulaire au clic sur la cellule pour permettre la modif du texte de l'expression directement.
      /// </summary>
      void ActivateForm();

      void clearToolStripOfContext();
      void AddContextMenuSeparator ();
      /// <summary>
      /// Menu entries carry a tag and an optional transparent color for the image; a null color
      /// leaves the image as given.
      /// </summary>
      void AddContextMenu(string text, Image image,
                                          Nullable<Color> transparentColor,
                                          object tag,
                                          bool enabled);

      void AddShowIntellisenseMenu (string text, Image image,
                                          Nullable<Color> transparentColor,
                                          object tag,
                                          bool enabled);

      void AddShowExpressionToolTip (string text, Image image,
                                          Nullable<Color> transparentColor,
                                          object tag,
                                          bool enabled);


      /// <summary>
      /// Unlike the other menu adders, this one takes a typed ContextElementArgs tag.
      /// </summary>
      void AddContextElementMenu(string text, Image image,
                                          Nullable<Color> transparentColor,
                                          ContextElementArgs tag,
                                          bool enabled);


      /// <summary>
      /// Accept and Cancel are turned off and back on in pairs, so each Desactivate call needs a
      /// matching Reactivate.
      /// </summary>
      void DesactivateAcceptButton ();
      void DesactivateCancelButton ();
      void ReactivateAcceptButton ();
      void ReactivateCancelButton ();
      void Show (NoActivationForm noActivationForm);
      void Hide (NoActivationForm noActivationForm);
    }
}
