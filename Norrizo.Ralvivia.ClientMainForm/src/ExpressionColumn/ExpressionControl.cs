#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using Norrizo.Ralvivia.ClientControls;
using Norrizo.Tools.Gui;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.RuleSetProcessor;

#endregion

namespace Norrizo.Ralvivia.ClientMainForm.ExpressionColumn
{
	/// <summary>
	/// This control implements a text box that may have a null 
	/// </summary>
    public partial class ExpressionControl : UserControl, IExpressionControl, IPropertyGridControl
    {
        #region Private Fields

        private bool imageForNullValueClicked = false;

        private List<ToolStripItem> toolStripsOfContext = new List<ToolStripItem>();
        private string oldValueInTextBox = "";

        private Color columnBackColor = SystemColors.Window;
        private bool currentlyEditing = false;
        private int registerLevel = 0;
        private EventsManager eventsManager;
        private EventsManager textBoxEventsManager;
        private bool isPerformingCheckedChanged = false;

        private MessageManager messageManager;

        private int linesCount = 5;
        private int minLinesCount = 5;
        private DsetaPropertyGroupBox groupBox;

        #endregion
        #region Constructor

		/// <param name="messageManager">Manager of label message and error.</param>
        public ExpressionControl(MessageManager messageManager, int minLinesCount)
		{
            // At least three lines are always kept, whatever the caller asks for.
            this.minLinesCount = Math.Max(3, minLinesCount);

            eventsManager = new EventsManager();
            textBoxEventsManager = new EventsManager();
            this.messageManager = messageManager;

            // Workaround to flicker when the width is changed
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint 
                | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();

            InitializeComponent();

            checkBoxIsNull.UseToolTip(messageManager.ToolTip);

            toolStripMenuItemAcceptTab.Checked = DefaultAcceptTabChar;

            // Enregistrement des événements

            eventsManager.Register(checkBoxIsNull, "NullValueStateChanged", new EventHandler(checkBoxIsNull_CheckedChanged));
            DefaultAcceptTabCharChanged += new EventHandler(ExpressionControl_DefaultAcceptTabCharChanged);

            // Calcul du nombre de lignes, et de la hauteur du controle qui doit les contenir
            
            linesCount = 0;
            this.AutoScroll = true;

            eventsManager.Register(this, "MouseWheel", (MouseEventHandler)ExpressionControl_MouseWheel);
            // Clicks and wheel events from every child that exists now are forwarded to outside
            // listeners. Children added later are not hooked.
            foreach (Control c in Controls)
            {
                eventsManager.Register(c, "Click", new EventHandler(AnyControl_Clicked));
                eventsManager.Register(c, "MouseWheel", (MouseEventHandler)ExpressionControl_MouseWheel);
            }

            // Before the control is parented, FindForm returns null, so form_Deactivate is then
            // hooked once the control's handle is created on its form.
            Form form = FindForm();
            if (form != null)
            {
                eventsManager.Register(form, "Deactivate", new EventHandler(form_Deactivate));
            }
            eventsManager.Register(this, "HandleCreated", new EventHandler(ExpressionControl_HandleCreated));
            registerTextBoxEvents();            

        }


        #endregion

        #region Public Methods

        // Utilisé pour une recherche IntelliSense
        public void Show(NoActivationForm noActivationForm)
        {
            if (!noActivationForm.IsDisposed)
            {
                Form activeForm = FindForm();
                if (activeForm != null)
                {
                    noActivationForm.Show(activeForm);
                }
                else
                {
                    noActivationForm.Show();
                }
            }
        }


        // Utilisé pour une recherche IntelliSense
        public void Hide(NoActivationForm noActivationForm)
        {
            noActivationForm.Hide();
        }
        #endregion

        #region Public Properties

        public static event EventHandler DefaultAcceptTabCharChanged;

        /// <summary>
        /// Accepting tabulation character within the text field, instead of passing next control.
        /// </summary>
        public static bool DefaultAcceptTabChar
        {
            get { return Properties.Settings.Default.AcceptTabInExpressions; }
            set
            {
                // Saves the setting and tells every instance only when the value really changes,
                // which keeps the static event from firing again for no reason.
                if (value != DefaultAcceptTabChar)
                {
                    Properties.Settings.Default.AcceptTabInExpressions = value;
                    Properties.Settings.Default.Save();
                    if (DefaultAcceptTabCharChanged != null)
                    {
                        // This is a static event with a null sender, raised once for all controls.
                        // Each instance unsubscribes in Dispose so it is not kept alive.
                        DefaultAcceptTabCharChanged(null, EventArgs.Empty);
                    }
                }
            }
        }

        public IRalviviaGroupBox GroupBox { get { return groupBox; } }

        /// <summary>
        /// Texte contenu dans le champ.
        /// </summary>
        public string Value
        {
            get
            {
                // A Null state and an empty text both give null, so callers never get "" back.
                if (checkBoxIsNull.NullValueState == NullValueState.Null || String.IsNullOrEmpty(textBoxValue.Text))
                {
                    return null;
                }
                else
                {
                    return textBoxValue.Text;
                }
            }
            set
            {
                // Only assigns when the text differs, so setting the same value does not raise
                // TextChanged.
                if (textBoxValue.Text != value)
                {
                    textBoxValue.Text = value;
                }

                refreshNullValueState();
                setTextBoxBackColor();
            }
        }


        public bool ReadOnly
        {
            get { return textBoxValue.ReadOnly; }
            set
            {
                if (ReadOnly != value)
                {
                    textBoxValue.ReadOnly = value;
                    
                    checkBoxIsNull.Enabled = !value;
                }
            }
        }

		/// <summary>
		/// Permet de savoir si le champs est focused ou si un element du champs est focused.
		/// </summary>
		public bool CurrentlyEdited
		{
            get 
            {
                // The field also counts as edited when focus is on a child, such as the checkbox
                // or context menu, or when a caller has set the flag.
                if (Focused)
                {
                    return true;
                }
                else if (ContainsFocus)
                {
                    return true;
                }
                else if (currentlyEditing)
                {
                    return true;
                }
                else return false;
            }
            set
            {
                currentlyEditing = value;
            }
        }

		#endregion

		public Style Style
        {
            set 
            {
                this.textBoxValue.Font = value.Font;
                this.textBoxValue.ForeColor = value.ForeColor;
                columnBackColor = value.BackColor.Value;
                setTextBoxBackColor();
            }
        }


		/// <summary>
		/// Gets the positon of the end of the word before the cursor.
		/// </summary>
        public Point MethodToolTipLocation
		{
			get
			{
				// Searches back from the caret for the start of the word, skipping delimiters that
				// sit inside a string literal, so the tooltip lines up with the identifier before
				// the caret.
				string temp = textBoxValue.Text.Substring(0, textBoxValue.SelectionStart);
                char[] delimiters = { ' ', '\t', '\n', '+', '=' };
                int index = temp.LastIndexOfAny(delimiters);
                while (index > 0 && StringTools.IsInAString(textBoxValue.Text, index))
				{
					temp = temp.Substring(0, index);
                    index = temp.LastIndexOfAny(delimiters);
				}

                // No delimiter found means the word starts at index 0. Otherwise it starts just
                // after the delimiter.
                index = index < 0 ? 0 : index + 1;
                Point p = textBoxValue.GetPositionFromCharIndex(index);
				p.Offset(textBoxValue.Location);
				// The point is moved down one line height so the tooltip appears below the text.
				p.Offset(0, textBoxValue.Font.Height);
				return p;
			}
		}
		
		public Point PositionAt(int index)
		{
			// An index outside the text falls back to the top-left corner of the box, moved down a
			// little.
			if (index >= 0 && index < textBoxValue.TextLength)
			{
				Point p = textBoxValue.GetPositionFromCharIndex(index);
				p.Offset(textBoxValue.Location);
				p.Offset(0, textBoxValue.Font.Height + 3);
				return p;
			}
			else
			{
				Point p = textBoxValue.Location;
				p.Offset(0, textBoxValue.Font.Height + 5);
				return p;
			}
		}

        public void PutCursorAtTheEnd()
        {
            textBoxValue.SelectionStart = textBoxValue.Text.Length;
        }
        public void PutCursorAt(int index)
        {
            textBoxValue.SelectionStart = index;
        }

        public string GetWordAfterCursor()
		{
			string result = "";
            // Collects letters and digits from the caret onward and stops at the first other
            // character. Unlike selectWholeWord, '_' ends the word here.
            for (int i = textBoxValue.SelectionStart; i < textBoxValue.Text.Length; i++)
			{
                char c = textBoxValue.Text[i];
				if (Char.IsLetterOrDigit(c))
				{
					result += Char.ToString(c);
				}
				else
				{
					return result;
				}
			}
			return result;
		}


        public string getStringBeforeCursor()
        {
            if (textBoxValue.Text == null)
            {
                return null;
            }
            else if (textBoxValue.Text == "")
            {
                return "";
            }
            else
                return textBoxValue.Text.Substring(0, textBoxValue.SelectionStart);
        }


        public string getStringBeforeCursorAt(int cursorPosition)
        {
            if (textBoxValue.Text == null)
            {
                return null;
            }
            else if (textBoxValue.Text == "")
            {
                return "";
            }
            else
                return textBoxValue.Text.Substring(0, cursorPosition);
        }


        public string getStringAfterCursorAt(int cursorPosition)
        {
            if (textBoxValue.Text == null)
            {
                return null;
            }
            else if (textBoxValue.Text == "")
            {
                return "";
            }
            else
                return textBoxValue.Text.Substring(cursorPosition, textBoxValue.Text.Length-cursorPosition);
        }


		public Point GetFormLocation()
		{
            return RectangleToScreen(textBoxValue.Bounds).Location;
		}


		public int GetCursorPosition()
		{
			return textBoxValue.SelectionStart;
		}



		public void Reinit(string textToDisplay)
		{
			// The saved text is cleared so that unchecking Null after a reinit does not bring back
			// an earlier value.
			oldValueInTextBox = "";
			Value = textToDisplay;
		}

        #region Events

        #region Events forwarded to external listeners.

        // Events utilise par les objets utilisateurs
        /// <summary>
        /// Event appeller lors de l'appui du bouton droit de la souris et avant le chargement du context menu.
        /// </summary>
        public event EventHandler ContextMenu_Opening;
        

        // Event appeller lorsqu'on clique hors du context menu
        public event EventHandler AnyControl_Click;

        public event MouseEventHandler AnyControl_MouseWheel;

        public event EventHandler FormDesactivated;

        public event EventHandler CheckedByUser;

        // Indique qu'il faut rechercher un warning à afficher sous la colonne d'expression car une modification récente a été faite

        public event EventHandler CheckStringRequest;

        // Contrairement aux autres europeEvent, celui-ci n'est pas lancé lorsque la hauteur semble avoir changée par l'utilisateur,
        // mais lorsque la hauteur a été changée par code uniquement
        public event EventHandler HeightChanged;

        public event EventHandler ColumnGotFocus;
        public event EventHandler ColumnLeave;
        public event EventHandler ColumnValidated;

        public event EventHandler ValueChanged;

        /// <summary>
        /// Event utilisé pour la reconnaissance des arguments dans les prototypes
        /// </summary>
        public event EventHandler<ContextElementArgs> EventContextElementClick;

        public event EventHandler EventShowIntelliSense;
        public event EventHandler EventShowExpressionToolTip;

        #endregion

        #region Memory management. Gestion de la mémoire.

        void registerTextBoxEvents()
        {
            // Register and unregister are counted so that nested pairs, such as the text handler
            // and the bracket highlighting, attach handlers only when the level comes back to
            // zero. The old manager is disposed first so handlers are never attached twice.
            if (registerLevel == 0)
            {
                if (textBoxEventsManager != null)
                {
                    textBoxEventsManager.Dispose();
                }
                textBoxEventsManager = new EventsManager();


                // Permet de changer la hauteur lorsque l'affichage nécessite une autre ligne
                textBoxEventsManager.Register(textBoxValue, "FontChanged",
                                        new EventHandler(textBoxValue_FontChanged));

                textBoxEventsManager.Register(textBoxValue, "TextChanged",
                                        new EventHandler(richTextBox_TextChanged));

                textBoxEventsManager.Register(textBoxValue, "KeyDown",
                                        new KeyEventHandler(richTextBox_KeyDown));

                textBoxEventsManager.Register(textBoxValue, "MouseDoubleClick",
                                        new MouseEventHandler(textBoxValue_MouseDoubleClick));

                textBoxEventsManager.Register(textBoxValue, "MouseClick",
                                        new MouseEventHandler(textBoxValue_MouseClick));

                textBoxEventsManager.Register(textBoxValue, "Validated",
                                        new EventHandler(onValidated));

                textBoxEventsManager.Register(textBoxValue, "Enter",
                                        new EventHandler(onGotFocus));

                // Permet de mettre toutes les propriétées d'un noeud "affiché en gras" à faux avant de quitter
                // ce noeud.
                textBoxEventsManager.Register(textBoxValue, "Leave",
                                        new EventHandler(onLeave));

                textBoxEventsManager.Register(textBoxValue, "KeyPress", (KeyPressEventHandler)textBoxValue_KeyPress);
                textBoxEventsManager.Register(textBoxValue, "KeyUp", (KeyEventHandler)textBoxValue_KeyUp);
            }
            registerLevel++;
        }


        void unregisterTextBoxEvents()
        {
            // Handlers are detached at once whatever the level is. Only the first unregister of a
            // nested pair has any effect here.
            registerLevel--;
            if (textBoxEventsManager != null)
            {
                textBoxEventsManager.Dispose();
                textBoxEventsManager = null;
            }
        }
        #endregion

        void ExpressionControl_MouseWheel(object sender, MouseEventArgs e)
        {
            if (AnyControl_MouseWheel != null)
            {
                AnyControl_MouseWheel(sender, e);
            }
        }


        // Event appellant l'autre event
        void AnyControl_Clicked(object sender, EventArgs e)
        {
            if (AnyControl_Click != null)
            {
                AnyControl_Click(sender, e);
            }
        }


        // On sélectionne un mot complet
        private void textBoxValue_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (ModifierKeys == Keys.Control)
                {
                    selectWholeWord(textBoxValue.SelectionStart, true, false);
                }
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }


        // On sélectionne un mot complet
        private void textBoxValue_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                selectWholeWord(textBoxValue.SelectionStart, true, false);
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }


        // Fonction modifiant les comportements lorsqu'on tape "Entrée", "Tabulation", "HOME", "END"
        private void richTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Raises this control's own KeyDown first so outside listeners can claim the key.
                // A handled key skips all the special behaviour below.
                OnKeyDown(e); // pour le comportement par défaut de OnKeyDown

                // Appel d'une fonction par défaut si pas traitée
                if (e.Handled) return;

                switch (e.KeyCode)
                {
                    // Compte l'insertion d'une tabulation comme un changement de champ (ou accepte la tabulation)
                    case Keys.Tab:
                        if (!toolStripMenuItemAcceptTab.Checked)
                        {
                            // Shift+Tab moves focus backwards. Any other modifier combination
                            // counts as forward.
                            bool forward = !(e.Modifiers == Keys.Shift);
                            //Select the next control on the form.
                            TopLevelControl.SelectNextControl(this, forward , true, true, true);
                            // Stops the rich text box from inserting the tab, since it accepts
                            // tabs by design.
                            e.SuppressKeyPress = true;
                        }
                        break;

                    case Keys.Return:
                        if (e.Modifiers == Keys.Control)
                        {
                            insertNewLine();
                            e.SuppressKeyPress = true;
                        }
                        else if (e.Modifiers == Keys.None)
                        {
                            if (toolStripMenuItemAcceptEnter.Checked)
                            {
                                #region Gestion des tabulations

                                // Reimplemente le comportement de l'editeur de Visual Studio : decale le texte en fonction du context où on insert un nouveau \n
                                // On distingue libramement 3 lignes : la ligne où on insert <newLine>, la ligne précédante et la ligne suivante
                                // Et il y a une plus value pour certaine:
                                // 	° {|} : idem mais on rajoute une tabulation en plus sur la ligne où on a créé dans le bloc.
                                //	° ]|[ : idem que pour {|}, sauf que les autres tabulations s'écrivent après le premier symbole (crochet)
                                //	° (.) : si l'expression continue sur cette ligne, toutes les tabulations sont posées à la fin. Sinon, une tabulation supplémentaire dans la ligne d'insertion est rajoutée.

                                int position = textBoxValue.SelectionStart;
                                // Splits on '\n' only, after stripping carriage returns from the
                                // two ends; positions below are therefore counted with one
                                // character per line break, as the rich text box stores them.
                                string[] linesTmp = textBoxValue.Text.Trim(new char[] { '\r' }).Split(new char[] { '\n' });
                                List<string> lines = new List<string>();
                                string l1 = null, l0 = null, l2 = null; // ligne précédante, ligne courante, ligne suivante
                                int posLast = 0, n = 0;
                                // Walks lines until the one holding the caret is found; each
                                // skipped line advances posLast by its length plus one for the
                                // '\n'. Example: lines "ab" and "cd", caret at 4, so "ab" is
                                // skipped (posLast becomes 3) and "cd" is split into "c" and "d".
                                for (; n < linesTmp.Length && l1 == null; n++)
                                {
                                    string curLine = (string)linesTmp.GetValue(n);
                                    // Ligne suivante detectee
                                    if (posLast > position)
                                        l2 = l0 = l1 = "";
                                    else if (posLast >= position - curLine.Length)
                                    {
                                        l1 = curLine;
                                        l0 = curLine.Substring(0, position - posLast);
                                        l2 = curLine.Substring(l0.Length);
                                    }
                                    else
                                    {
                                        posLast += curLine.Length + 1;
                                        lines.Add(curLine);
                                    }
                                }
                                // No line was found for the caret, so the text is left as it is
                                // and the key falls through to SuppressKeyPress.
                                if (l1 == null) break;

                                string l0Trimmed = l0.TrimStart(new char[] { '\t' });

                                // Compte le nombre de tab que la curseur insere sur la ligne courante
                                int nbTab0 = l0.Length - l0Trimmed.Length;
                                // Si on insert à la fin d'une ligne, le nombre de tab a prendre en compte est valeur qu'a la ligne d'avant
                                if (l0.Length == 0 && lines.Count > 0)
                                {
                                    // With nothing before the caret on this line, the indentation
                                    // is taken from the previous line.
                                    string ll = (string)lines.ToArray().GetValue(lines.Count - 1);
                                    nbTab0 = ll.Length - ll.TrimStart(new char[] { '\t' }).Length;
                                }

                                // Compte les symboles de fermeture en debut de string
                                int nbDebFermant = countStartClosedBraces(l0Trimmed);
                                // Compte le nb de symboles d'ouverture dans tout ce qui n'est pas le debut
                                int nbFin = countOpenedBraces(l0Trimmed.Substring(nbDebFermant));
                                // Plus l'impact du curseur
                                int nbEnTrop = Math.Max(0, nbTab0 - nbDebFermant);

                                // Optimise l'exécution, s'il nous manque rien on retourne direct
                                if (nbEnTrop == nbTab0 && nbTab0 + nbFin == 0) break;

                                string l0format = "".PadRight(Math.Max(0, nbEnTrop), '\t') + l0Trimmed;
                                string l2format = "".PadRight(Math.Max(0, nbEnTrop + nbFin), '\t') + l2;

                                // Recom pose tout le texte
                                if (l1 != string.Empty)
                                    lines.Add(l0format);
                                else position--;
                                lines.Add(l2format);
                                // posLast now points to the end of the rebuilt current line. The
                                // caret goes one past the '\n' and past the new tabs.
                                posLast += l0format.Length;
                                // Appends the original lines that follow. Starting at lines.Count
                                // - 1 relies on the list being exactly one entry ahead of the
                                // caret's index in linesTmp.
                                for (n = lines.Count - 1; n < linesTmp.Length; n++)
                                    lines.Add((string)linesTmp.GetValue(n));
                                string text = string.Join("\n", lines.ToArray());
                                // Only rewrites when something changed, because setting Text
                                // raises TextChanged, which restarts the check timer and can
                                // resize the control.
                                if (textBoxValue.Text != text)
                                {
                                    textBoxValue.Text = text;

                                    // Setting Text moves the caret to the end, so it is put back
                                    // on the new line after the inserted tabs.
                                    textBoxValue.SelectionStart = Math.Max(0, posLast + 1 + nbEnTrop + nbFin);
                                    // Cancel le comportement de base de la textbox qui met automatiquement le curseur à la fin
                                }

                                #endregion
                            }
                            else
                            {
                                // comportement par defaut : le bouton OK est la touche Entree de l'utilisateur
                                Form form = FindForm();
                                if (form != null && form.AcceptButton != null)
                                {
                                    form.AcceptButton.PerformClick();
                                }

                            }
                            // Enter with no modifier is always swallowed, whether it was indented
                            // or sent to the form's accept button, so the box never inserts a raw
                            // newline itself.
                            e.SuppressKeyPress = true;

                        }
                        break;

                    case Keys.C:
                        if (e.Modifiers == Keys.Control)
                        {
                            // With a selection, Ctrl+C and Ctrl+X keep their normal behaviour.
                            // With none, the whole current line is copied or cut.
                            if (textBoxValue.SelectionLength == 0)
                            {
                                copyCurrentLine(false);
                                e.SuppressKeyPress = true;
                            }
                        }
                        break;
                    case Keys.X:
                        if (e.Modifiers == Keys.Control)
                        {
                            if (textBoxValue.SelectionLength == 0)
                            {
                                copyCurrentLine(true);
                                e.SuppressKeyPress = true;
                            }
                        }
                        break;
                    case Keys.Delete:
                        if (e.Modifiers == Keys.Shift)
                        {
                            copyCurrentLine(true);
                            e.SuppressKeyPress = true;
                        }
                        break;
                }

                // Pressing Ctrl alone does not refresh the background, so holding it down to
                // Ctrl+click causes no redraw.
                if (e.KeyCode != Keys.ControlKey)
                {
                    setTextBoxBackColor();
                }

            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }


        // Fonction modifiant les comportements lorsqu'on tape "Entrée", "Tabulation", "HOME", "END"
        private void textBoxValue_KeyUp(object sender, KeyEventArgs e)
        {
            OnKeyUp(e); // pour le comportement par défaut de OnKeyDown
        }


        private void textBoxValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            OnKeyPress(e); // pour le comportement par défaut de OnKeyDown
        }


        // Permet de changer la hauteur lorsque l'affichage nécessite une autre ligne
        private void textBoxValue_FontChanged(object sender, EventArgs e)
        {
            linesCount = 0;
            RefreshHeight();
        }


        private void richTextBox_TextChanged(object sender, EventArgs e)
        {
            // Si l'utilisateur change le texte, on empêche sa modification par dehors (sinon ça revient
            // automatiquement au texte initial)
            // Mais le type de valeur NULL est toujours modifiable par l'utilisateur
            unregisterTextBoxEvents();
            try
            {
                try
                {
                    // Stopping and then starting the timer restarts its 500 ms count, so
                    // CheckStringRequest fires only once typing has paused for that long.
                    timerCheckerBuffer.Stop();
                    timerCheckerBuffer.Start();

                    refreshNullValueState();

                    RefreshHeight();

                    // Evenement lancé si le type de données change
                    if (ValueChanged != null && CurrentlyEdited)
                    {
                        ValueChanged(this, EventArgs.Empty);
                    }
                }
                catch (Exception ex)
                {
                    Log.CodeError(ex);
                }
            }
            finally
            {
                registerTextBoxEvents();
            }
        }




        private void timerCheckerBuffer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The timer is stopped first, so each pause in typing gives exactly one check
                // request.
                timerCheckerBuffer.Stop();
                if (CheckStringRequest != null)
                {
                    CheckStringRequest(sender, e);
                }
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }


        private void ExpressionControl_HandleCreated(object sender, EventArgs e)
        {
            Form form = FindForm();
            if (form != null)
            {
                eventsManager.Unregister(form, "Deactivate");
                eventsManager.Register(form, "Deactivate", new EventHandler(form_Deactivate));
            }
        }

        private void form_Deactivate(object sender, EventArgs e)
        {
            if (this.FormDesactivated != null)
            {
                FormDesactivated(sender, e);
            }
        }


        // Gère l'affichage des bords
        private void onGotFocus(object sender, EventArgs e)
        {
            try
            {
                // Clicking the placeholder image gives focus to the text box, so the image is
                // hidden and the flag is set only while ColumnGotFocus listeners run. This keeps
                // setTextBoxBackColor from showing it again during that time.
                bool toMask = false;
                if (!ReadOnly && pictureBoxTextBox.Visible)
                {
                    // Petit pb à gérer : le changement de valeur du texte indus l'événement : onGotFocus
                    // il faut se prémunir contre cela
                    pictureBoxTextBox.Hide();
                    imageForNullValueClicked = true;

                    toMask = true;
                }

                if (ColumnGotFocus != null)
                {
                    ColumnGotFocus(this, EventArgs.Empty);
                }

                if (toMask)
                {
                    imageForNullValueClicked = false;
                }

            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }



        private void onLeave(object sender, EventArgs e)
        {
            try
            {
                // Si le focus est sur le checkbox, ou si il est encore sur la texte box, c'est que le focus a été donné au context menu.
                // Dans ce cas il faut pas valider l'event leave. On conservera le focus sur le context menu.
                if (checkBoxIsNull.Focused || textBoxValue.Focused)
                {
                    return;
                }

                // An empty text is turned into a null value when focus leaves.
                if (Value == "")
                {
                    Value = null;
                }

                resetTextStyle();

                if (ColumnLeave != null)
                {
                    ColumnLeave(this, EventArgs.Empty);
                }

                // Héritage de l'evenement Leave
                this.OnLeave(e);

                if (checkBoxIsNull.NullValueState == NullValueState.Null)
                {
                    setTextBoxBackColor();
                }
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }


        private void onValidated(object sender, EventArgs e)
        {
            try
            {
                // Validation cancels a pending check, since the value is now final.
                timerCheckerBuffer.Stop();

                if (ColumnValidated != null)
                {
                    ColumnValidated(this, EventArgs.Empty);
                }

            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }



		/// <summary>
		/// Dans le cas où l'utilisateur clique sur le boutton "description" on change le focus pour le label "description" et plus sur le "textBox" ce qui remet sur les paramètres à défaut
		/// et empêche l'affichage des bords du textbox, pour palier à ce problème on effectue cette action, de telle sorte que le "bold" sera rajouter dans newNode (et non modifier).
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void textBoxDescription_Enter(object sender, EventArgs e)
        {
            try
            {
                this.textBoxValue.Focus();
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }


        /// <summary>
        /// Utiliser dans le cas où l'utilisateur clique sur un label.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGotFocus(EventArgs e)
        {
        	try
			{
				// Focus on the control itself is passed to the text box, for example after a click
				// on a label.
				this.textBoxValue.Focus();
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}
        }


        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (ContextMenu_Opening != null)
                {
                    ContextMenu_Opening(contextMenuStrip, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        private void toolStripMenuItemCopy_Click(object sender, EventArgs e)
        {
            textBoxValue.Copy();
        }


        private void toolStripMenuItemPaste_Click(object sender, EventArgs e)
        {
            textBoxValue.Paste();
        }


        private void toolStripMenuItemCut_Click(object sender, EventArgs e)
        {
            textBoxValue.Cut();
        }


        // Affiche le tooltip permettant de réafficher l'aide sur les méthodes
        private void toolStripShowExpressionTooTtip_Click(object sender, EventArgs e)
        {
            if (EventShowExpressionToolTip != null)
            {
                EventShowExpressionToolTip(this, EventArgs.Empty);
            }
        }
#endregion

        private void toolStripShowIntellisense_Click(object sender, EventArgs e)
        {
            if (EventShowIntelliSense != null)
            {
                EventShowIntelliSense(this, EventArgs.Empty);
            }

        }







        // Méthode liée à AddContextElementMenu.
        private void toolStripContextMenu_Click(object sender, EventArgs e)
        {
            if (EventContextElementClick != null)
            {
                // The item's Tag is cast to ContextElementArgs. Only AddContextElementMenu
                // attaches this handler, and it takes a ContextElementArgs tag.
                EventContextElementClick(this, (ContextElementArgs)((ToolStripMenuItem)sender).Tag);
            }
        }

        #region Fonctions d'affichage des boutons et bordures

        private void pictureBoxTextBox_Click(object sender, EventArgs e)
        {
            try
            {
                if (!textBoxValue.ReadOnly)
                {
                    pictureBoxTextBox.Hide();
                    // The flag keeps the placeholder hidden while Focus raises Enter.
                    imageForNullValueClicked = true;
                    
                    textBoxValue.Focus();
                   
                    imageForNullValueClicked = false;
                }
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }


        // Remet à NULL si appuyé sur le checkbox
        private void checkBoxIsNull_CheckedChanged(object sender, EventArgs e)
        {
            // Guards against re-entry, because changing the text or the checkbox inside this
            // handler can raise NullValueStateChanged again.
            if (isPerformingCheckedChanged)
            {
                return;
            }
            try
            {

                isPerformingCheckedChanged = true;
                setTextBoxBackColor();

                if (checkBoxIsNull.NullValueState == NullValueState.Null)
                {

                    // The text is saved before it is cleared, so switching back to NotNull can
                    // bring it back.
                    oldValueInTextBox = textBoxValue.Text;

                    if (CheckedByUser != null)
                    {
                        CheckedByUser(sender, e);
                    }

                    if (textBoxValue.Text != "")
                    {
                        textBoxValue.Text = "";
                        RefreshHeight();
                    }
                }
                else
                {
                    // Sinon placer le curseur dans le texte
                    if (string.IsNullOrEmpty(oldValueInTextBox))
                    {
                        textBoxValue.Focus();
                        eventsManager.Unregister(checkBoxIsNull, "NullValueStateChanged");
                        checkBoxIsNull.NullValueState = NullValueState.Null;
                        eventsManager.Register(checkBoxIsNull, "NullValueStateChanged", new EventHandler(checkBoxIsNull_CheckedChanged));
                    }
                    else
                    {
                        if (!textBoxValue.IsDisposed)
                        {
                            // Réaffichage de la dernière valeur en TEXT pour SIGNED
                            if (textBoxValue.Text != oldValueInTextBox)
                            {
                                textBoxValue.Text = oldValueInTextBox;
                                RefreshHeight();
                            }
                            // After the text is restored, the caret goes to its end.
                            textBoxValue.SelectionStart = textBoxValue.Text.Length;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
            finally
            {
                isPerformingCheckedChanged = false;
            }
        }

        // Appelle une deuxième fois lorsqu'on accepte les tabulations par défaut
        private void ExpressionControl_DefaultAcceptTabCharChanged(object sender, EventArgs e)
        {
            toolStripMenuItemAcceptTab.Checked = DefaultAcceptTabChar;
        }


        #endregion

        private int computeLinesCount()
        {
            if (Value == null)
            {
                return minLinesCount;
            }
            else
            {
                // The line index of the last character, plus one, is the number of lines shown,
                // kept between minLinesCount and 30. An empty or null value uses minLinesCount.
                int n = textBoxValue.GetLineFromCharIndex(textBoxValue.TextLength);
                n++;
                if (n < minLinesCount)
                {
                    n = minLinesCount;
                }
                else if (n > 30)
                {
                    n = 30;
                }
                return n;
            }
        }

		
		/// <summary>
		/// Change la hauteur du controle en fonction de son contenu. Renvoi <c>true</c> si la hauteur a changée, <c>false</c> sinon.
		/// </summary>
		/// <returns></returns>
        public bool RefreshHeight()
        {
            try
            {
                int linesCount = computeLinesCount();
                

                // The height is measured again only when the wanted line count changes. Setting
                // linesCount to 0 (in the constructor and on font change) forces the next call to
                // measure.
                if (this.linesCount == linesCount)
                {
                    return false;
                }
                this.linesCount = linesCount;

                // Compute Height
                int newHeight;
                Graphics g = this.textBoxValue.CreateGraphics();
                try
                {
                    // Measures the text half a point larger than the box's font, which leaves some
                    // spare room for each line.
                    Font f = FontManager.GetFont(textBoxValue.Font, textBoxValue.Font.Size + 0.5f);
                    // A string of linesCount '\n' characters is measured to find the pixel height
                    // of that many lines.
                    newHeight = (int)g.MeasureString("".PadRight(this.linesCount, '\n'), f).Height;
                    newHeight += textBoxValue.Margin.Vertical;
                }
                finally
                {
                    g.Dispose();
                }

                // Finally set height
                if (this.Height != newHeight)
                {
                    this.Height = newHeight;
                    if (HeightChanged != null)
                    {
                        HeightChanged(this, EventArgs.Empty);
                    }
                }
                // Returns true whenever the line count changed, even if the pixel height came out
                // the same and HeightChanged was not raised.
                return true;
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
                return false;
            }
        }


		#region Funtions ...

        /// <summary>
        /// Défini la couleur de fond de la boite de texte
        /// </summary>
        private void setTextBoxBackColor()
        {

            textBoxValue.BackColor = columnBackColor;

            // The placeholder image lies over the text box and is shown only when the value is
            // Null, the box is not focused and no click is being handled.
            pictureBoxTextBox.BringToFront();
            if (imageForNullValueClicked
                || checkBoxIsNull.NullValueState == NullValueState.NotNull
                || textBoxValue.Focused)
            {
                pictureBoxTextBox.Hide();
                return;
            }

            pictureBoxTextBox.BorderStyle = BorderStyle.None;
            pictureBoxTextBox.BackColor = textBoxValue.BackColor;

            if (textBoxValue.ReadOnly)
            {
                pictureBoxTextBox.BackgroundImage = ImagesRessourcesManager.ImageListForTextBoxControl.Images["BackroundNullReadOnly"];
            }
            else
            {
                pictureBoxTextBox.BackgroundImage = ImagesRessourcesManager.ImageListForTextBoxControl.Images["BackroundNull"];
            }

            // désormais pour éviter qu'il soit streché, et pas moyen de centrer l'image, on fixe la taille.
            // comme ça ce sera le fond du textbox !
            pictureBoxTextBox.BackgroundImageLayout = ImageLayout.Tile;
            // Tiled at the box size minus the 2-pixel border, so the image looks like the box's
            // own background instead of being stretched.
            pictureBoxTextBox.Width = textBoxValue.Width - 2;
            pictureBoxTextBox.Height = textBoxValue.Height - 2;
            pictureBoxTextBox.Show();
        }


        private void resetTextStyle()
        {
        }
        #endregion Funtions ...

        #region Functions Text management
        /// <summary>
        /// Met en rouge les parenthèses appariées avec celle ou on est positionné.
        /// </summary>
        private void highlightBrackets()
        {
            resetTextStyle();
            if (textBoxValue.Text != null && textBoxValue.SelectionLength == 0 && textBoxValue.SelectionStart >= 0)
            {
                unregisterTextBoxEvents();
                try
                {
                    highlightStartEndChars('(', ')');
					highlightStartEndChars('{', '}');
                }
                finally
                {
                    this.registerTextBoxEvents();
                }
            }
        }

		/// <summary>
		/// Repasse en rouge les caractères de début et de fin si le curosr est sur l'un ou l'autre.
		/// </summary>
		/// <param name="startChar"></param>
		/// <param name="endChar"></param>
		private void highlightStartEndChars(char startChar, char endChar)
		{
			int start = -1;
			int end = -1;
			string text = textBoxValue.Text;
			int selStart = textBoxValue.SelectionStart;

			// Looks forward from an opener at the caret, or backward from a closer just before the
			// caret, counting nesting to find its partner. Brackets inside string literals are
			// skipped.
			if (text.Length > selStart && text[selStart] == startChar && !StringTools.IsInAString(text, selStart))
			{
				int nbopen = 1;
                for (int i = selStart + 1; i < text.Length; i++)
				{
					if (text[i] == startChar)
					{
						nbopen++;
					}
					else if (text[i] == endChar)
					{
						nbopen--;
						if (nbopen == 0)
						{
							start = selStart;
							end = i;
							break;
						}
					}
				}
			}
			else if (selStart > 0 && text[selStart - 1] == endChar && !StringTools.IsInAString(text, selStart - 1))
			{
				int nbopen = 1;
				for (int i = selStart - 2; i >= 0; i--)
				{
					if (!StringTools.IsInAString(text, i))
					{
						if (text[i] == endChar)
						{
							nbopen++;
						}
						else if (text[i] == startChar)
						{
							nbopen--;
							if (nbopen == 0)
							{
								start = i;
								end = textBoxValue.SelectionStart - 1;
								break;
							}
						}
					}
				}
			}

			if (end != -1 && start != -1)
			{
				unregisterTextBoxEvents();
				try
				{
				}
				finally
				{
					this.registerTextBoxEvents();
				}
			}
		}


        private void insertNewLine()
        {
            int position = textBoxValue.SelectionStart;
            string text = textBoxValue.Text;
            // Uses the '\n' before the caret, or 0 on the first line, as the insertion point, so
            // Ctrl+Enter opens a new line above the current one.
            int start = text.Substring(0, position).LastIndexOf('\n');
            start = Math.Max(0, start);
            int prevStart = text.Substring(0, start).LastIndexOf('\n');
            prevStart = Math.Max(0, prevStart);
            string previousLine = text.Substring(prevStart, start - prevStart);
            int nbOpen = countOpenedBraces(text.Substring(0, position));
            nbOpen = Math.Max(0, nbOpen);
            // Indents the new line by the net count of open brackets before the caret. A negative
            // count gives no tabs.
            string newLine = Environment.NewLine + "".PadRight(nbOpen, '\t');
            // Replacement du text
            textBoxValue.Text = text.Insert(start, newLine);
            // Placement du curseur
            textBoxValue.SelectionStart = start + newLine.Length - 1;
        }



        private void copyCurrentLine(bool cutLine)
        {
            int position = textBoxValue.SelectionStart;
            string text = textBoxValue.Text;
            int start = text.Substring(0, position).LastIndexOf('\n');
            start = Math.Max(0, start);
            // The line runs from the '\n' before the caret, or index 0, up to the next '\n', or
            // the end of the text.
            int end = text.Substring(position).IndexOf('\n');
            if (end < 0) end = text.Length; else end += position;
            if (end <= start) end = text.Length;

            string newLine = text.Substring(start, end - start);
            // The copied line is always wrapped in '\n' at both ends. TextPaste treats such
            // clipboard text as a whole line to insert on its own line.
            if (!newLine.StartsWith("\n")) newLine = "\n" + newLine;
            if (!newLine.EndsWith("\n")) newLine += "\n";

            Clipboard.SetText(newLine, TextDataFormat.UnicodeText);

            if (cutLine)
            {
				// Replacement du text
				textBoxValue.Text = text.Substring(0, start) + text.Substring(end, text.Length - end);
				// Placement du curseur
				textBoxValue.SelectionStart = Math.Min(position, textBoxValue.Text.Length);
            }
        }


        /// <summary>
        /// Sélectionne un mot entier de la le texte
        /// </summary>
        private string selectWholeWord(int index, bool forward, bool addToSelection)
        {
            // On sauvegarde la position du curseur
            int position = textBoxValue.SelectionStart;
            int selectionLength = textBoxValue.SelectionLength;
            string text = textBoxValue.Text;

            // On remonte au début du mot
            int start;
            bool letter = true;
            // Moves back while the characters are letters, digits or '_'. The letter flag tracks
            // whether at least one word character was passed, so the start goes forward one to sit
            // on the first word character.
            for (start = index; start >= 0 && start < text.Length; start--)
            {
                if (!char.IsLetterOrDigit(text, start) && text[start] != '_')
                {
                    if (!letter)
                    {
                        start++;
                    }
                    break;
                }
                letter = false;
            }

            start = Math.Max(0, start);

            if (addToSelection)
            {
                textBoxValue.SelectionStart = Math.Min(start, textBoxValue.SelectionStart);
            }
            else
            {
                textBoxValue.SelectionStart = start;
            }

            // On avance jusqu'à la fin du mot
            string result = "";
            for (; start >= 0 && start < text.Length; start++)
            {
                char c = text[start];
                bool valid = char.IsLetterOrDigit(c) || c == '_';
                // letter is false after a word character was passed. The scan then keeps going
                // while characters are valid, so the selection covers exactly the word.
                if (letter != valid)
                {
                    result += c;
                }
                else
                {
                    break;
                }
            }

            if (forward)
            {
                textBoxValue.SelectionLength = start - textBoxValue.SelectionStart;
            }
            else
            {
                textBoxValue.SelectionLength = selectionLength + start - textBoxValue.SelectionStart;
            }

            return result;
        }

        /// <summary>
        /// Compte le nombre de tabulations de début
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        private int countStartTabs(string line)
        {
            int nb = 0;
            foreach (char c in line)
            {
                if (c == '\t')
                {
                    nb++;
                } else break;
            }
            return nb;
        }

        // Compte le nb de caractère d'ouverture dans une chaine de caractere.
        // Lors d'un retour chariot, le nb de symboles d'ouverture indique de combien cela va décaler le curseur
        // sur la ligne suivante
        private static int countOpenedBraces(string str)
        {
            // Net count: openers add one and closers take one away, so the result can be negative.
            // Square brackets are not counted here, although countStartClosedBraces does count
            // ']'.
            int nb = 0;
            foreach (char c in str)
            {
                switch (c)
                {
                    case '(':
                    case '{':
                        nb++;
                        break;
                    case ')':
                    case '}':
                        nb--;
                        break;

                    case '|':
                        break;
                }
            }
            return nb;
        }

        private static int countStartClosedBraces(string str)
        {
            // Counts only the closing brackets at the very start of the string and stops at the
            // first other character.
            int nb = 0;
            foreach (char c in str)
            {
                switch (c)
                {
                    // On considère les cas inverse : '>' et '<' ne sont pas utilisé pour decaler alors qu'ils insertent
                    // la tabulation avant la ligne.
                    case ')':
                    case ']':
                    case '}':
                        nb++;
                        break;
                    default:
                        return nb;
                }
            }
            return nb;
        }


        public void TextPaste()
        {
            // A Null field is first given empty text so that pasting turns it NotNull.
            if (checkBoxIsNull.NullValueState == NullValueState.Null)
            {
                Value = "";
            }

            try
            {
                if (Clipboard.ContainsText(TextDataFormat.UnicodeText))
                {
                    Clipboard.SetText(Clipboard.GetText(TextDataFormat.UnicodeText));
                    if (textBoxValue.SelectionLength == 0)
                    {
                        // Reimplementation du comportement de l'editeur de Visual Studio
                        // En gros, si ça contient un \n au début et a la fin, on découpe les lignes pour y insérer un paté
                        // de texte
                        string clipboardText = Clipboard.GetText(TextDataFormat.UnicodeText);
                        // Clipboard text with '\n' at both ends, as written by copyCurrentLine, is
                        // inserted as a whole line: a new line is opened, the wrapping '\n' and
                        // leading tabs are removed, and the caret stays where the text was
                        // inserted.
                        if (clipboardText.StartsWith("\n") && clipboardText.EndsWith("\n"))
                        {
                            // On decoupe le champs de text pour y inserer un paté
                            insertNewLine();
                            if (clipboardText.Length > 1)
                            {
                                clipboardText = clipboardText.Substring(1, clipboardText.Length - 2);
                                clipboardText = clipboardText.TrimStart(new char[] { '\t' });
                                int position = textBoxValue.SelectionStart;
                                textBoxValue.Text = textBoxValue.Text.Insert(textBoxValue.SelectionStart, clipboardText);
                                textBoxValue.SelectionStart = position;
                            }
                            return;
                        }
                    }
                    textBoxValue.Paste();
                }
            }
            catch (Exception e)
            {
                // En cas de pb à l'écriture, on ne colle pas du tout
                Log.AdminInfo("An error occured when pasting into the expressionField", e.ToString());
            }
        }


		/// <summary>
		/// Permet de coller du texte à la position reconnue par l'utilisateur dans la fenêtre
		/// </summary>
		/// <param name="textToPaste">texte  coller</param>
		private void pasteText(string textToPaste)
		{
			int position = textBoxValue.SelectionStart;
			if (checkBoxIsNull.NullValueState == NullValueState.Null)
			{
				Value = "";
			}
			textBoxValue.Text = textBoxValue.Text.Insert(textBoxValue.SelectionStart, textToPaste);
			textBoxValue.SelectionStart += position + textToPaste.Length;
		}


        /// <summary>
        /// Détermine si on est bien dans une fonction.
        /// Retourne <c>true</c> s'il n'y a pas de sélection, qu'il y a une parenthèse ouvrante avant en dehors d'une chaine de caractères
        /// et si la parenthèse fermante équivalente (ou parenthèse strcturelle) si elle existe renvoi au début.
        /// </summary>
        /// <returns></returns>
        public bool IsInFunction()
        {
            if (textBoxValue.SelectionLength > 0)
            {
                return false;
            }

            // Parenthèse ouvrante
            string text = textBoxValue.Text;
            int position = textBoxValue.SelectionStart;
            // Finds the last '(' before the caret that is outside a string literal. Without one,
            // the caret is not inside a call.
            int openingIndex = text.Substring(0, position).LastIndexOf('(');
            while (openingIndex >= 0 && StringTools.IsInAString(text, openingIndex))
            {
                openingIndex = text.Substring(0, openingIndex).LastIndexOf('(');
            }
            if (openingIndex < 0)
            {
                return false;
            }

            int closingIndex = text.IndexOf(')', openingIndex);
            while (closingIndex >= 0 && StringTools.IsInAString(text, closingIndex))
            {
                closingIndex = text.IndexOf(')', closingIndex + 1);
            }
            if (closingIndex < 0)
            {
                return true;
            }

            // closingIndex is the absolute position of ')'. The caret counts as inside when that
            // ')' is at or after it.
            return (closingIndex >= position);
        }


        private void refreshNullValueState()
        {
            // The checkbox handler is detached while the state is brought in line with the text,
            // so that a code-driven change does not run the clear or restore logic. An empty text
            // always means Null.
            eventsManager.Unregister(checkBoxIsNull, "NullValueStateChanged");
            try
            {
            if (String.IsNullOrEmpty(textBoxValue.Text))
            {
                if (checkBoxIsNull.NullValueState != NullValueState.Null)
                {
                    checkBoxIsNull.NullValueState = NullValueState.Null;
                }
            }
            else
            {
                if (checkBoxIsNull.NullValueState != NullValueState.NotNull)
                {
                    checkBoxIsNull.NullValueState = NullValueState.NotNull;
                }
            }
            }
            finally
            {
                eventsManager.Register(checkBoxIsNull, "NullValueStateChanged", new EventHandler(checkBoxIsNull_CheckedChanged));
            }
        }
        

        #endregion Text management

		#region Error providers

        public string GetErrorProviderMessage()
        {
            return messageManager.GetMessage(this);
        }

        public MessageType GetErrorProviderMessageType()
        {
            return messageManager.GetMessageType(this);
        }
        #endregion Error providers

        #region Gestion du context menu

        /// <summary>
        /// Methode déterminant l'insertion dans le context menu d'une methode à voir s'il ne faudrait pas passer directement un methodStrip
        /// </summary>
        /// <param name="toolStripMenuItem">Menu à insérer dans le context</param>
        internal void addMenuItemOfContext(ToolStripItem toolStripMenuItem)
        {
            contextMenuStrip.Items.Add(toolStripMenuItem);
            // Added items are tracked so that clearToolStripOfContext removes only them, leaving
            // the designer's Cut, Copy and Paste items.
            toolStripsOfContext.Add(toolStripMenuItem);
        }

        public void clearToolStripOfContext()
        {
            // Loops over a copy, since the list is changed inside the loop.
            foreach (ToolStripItem toolStripMenuItem in new List<ToolStripItem>(toolStripsOfContext))
            {
                contextMenuStrip.Items.Remove(toolStripMenuItem);
                toolStripsOfContext.Remove(toolStripMenuItem);
            }
        }

        /// <summary>
        /// Méthode permettant d'insérer une séparation dans le context menu
        /// </summary>
        public void AddContextMenuSeparator()
        {
            ToolStripSeparator separator = new ToolStripSeparator();
            addMenuItemOfContext(separator);
        }



        private ToolStripMenuItem addContextMenu(string text, Image image, Color? transparentColor, object tag, bool enabled)
        {
            ToolStripMenuItem toolStripMenu = new ToolStripMenuItem();
            toolStripMenu.Text = text;
            if (image != null)
            {
                toolStripMenu.Image = image;
            }
            if (transparentColor != null)
            {
                toolStripMenu.ImageTransparentColor = transparentColor.Value;
            }

            toolStripMenu.Tag = tag;
            toolStripMenu.Enabled = enabled;
            addMenuItemOfContext(toolStripMenu);
            return toolStripMenu;
        }


        /// <summary>
        /// Methode permettant d'entrer des sous menus context, on entre une image de 16 * 16 et un text (Le text peut être nul).
        /// </summary>
        /// <param name="text">Text que doit afficher le sous menu context</param>
        /// <param name="image">Image que doit affiché le sous menu context</param>
        public void AddContextMenu(string text, Image image, Color? transparentColor, object tag, bool enabled)
        {
            addContextMenu(text, image, transparentColor, tag, enabled);
        }


        /// <summary>
        /// Methode permettant d'entrer des sous menus context de type element, on entre une image de 16 * 16 et un text (Le text peut être nul).
        /// </summary>
        /// <param name="text">Text que doit afficher le sous menu context</param>
        /// <param name="image">Image que doit affiché le sous menu context</param>
        public void AddContextElementMenu(string text, Image image, Color? transparentColor, ContextElementArgs tag, bool enabled)
        {
            ToolStripMenuItem tSM = addContextMenu(text, image, transparentColor, tag, enabled);
            eventsManager.Register(tSM, "Click", new EventHandler(toolStripContextMenu_Click));
        }


        /// <summary>
        /// Méthode pour afficher les icones pour afficher les icones
        /// </summary>
        /// <param name="image"></param>
        public void AddShowIntellisenseMenu(string text, Image image, Color? transparentColor, object tag, bool enabled)
        {
            ToolStripMenuItem tSM = addContextMenu(text, image, transparentColor, tag, enabled);
            eventsManager.Register(tSM, "Click", new EventHandler(toolStripShowIntellisense_Click));
        }


        public void AddShowExpressionToolTip(string text, Image image, Color? transparentColor, object tag, bool enabled)
        {
            ToolStripMenuItem tSM = addContextMenu(text, image, transparentColor, tag, enabled);
            eventsManager.Register(tSM, "Click", new EventHandler(toolStripShowExpressionTooTtip_Click));
        }

		#endregion context menu

        #region Form Handling 
        public void ActivateForm()
        {
            Form form = FindForm();
            if (form != null)
            {
                form.Activate();
            }
        }

        IButtonControl formAcceptButton;
        public void DesactivateAcceptButton()
        {
            Form form = FindForm();
            if (form != null)
            {
                if (form.AcceptButton != null)
                {
                    // The form's buttons are stored so they can be put back later. Reactivating
                    // does nothing if nothing was stored.
                    formAcceptButton = form.AcceptButton;
                    form.AcceptButton = null;
                }
            }
        }
        IButtonControl formCancelButton;
        public void DesactivateCancelButton()
        {
            Form form = FindForm();
            if (form != null)
            {
                if (form.CancelButton != null)
                {
                    formCancelButton = form.CancelButton;
                    form.CancelButton = null;
                }
            }
        }

        public void ReactivateAcceptButton()
        {
            Form form = FindForm();
            if (form != null)
            {
                if (formAcceptButton != null)
                {
                    form.AcceptButton = formAcceptButton;
                }
            }
        }
        public void ReactivateCancelButton()
        {
            Form form = FindForm();
            if (form != null)
            {
                if (formCancelButton != null)
                {
                    form.CancelButton = formCancelButton;
                }
            }
        }
        #endregion Form handling

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                DefaultAcceptTabCharChanged -= new EventHandler(ExpressionControl_DefaultAcceptTabCharChanged);

                eventsManager.Dispose();
                // Detaches the text box handlers and static subscriptions before the children are
                // disposed.
                unregisterTextBoxEvents();

                if (components != null)
                {
                    components.Dispose();
                }

                foreach (ToolStripItem toolStripMenuItem in toolStripsOfContext)
                {
                    toolStripMenuItem.Dispose();
                }
                toolStripsOfContext.Clear();

                formAcceptButton = null;
                formCancelButton = null;
                
                messageManager = null;
                groupBox = null;
            }
            base.Dispose(disposing);
        }
        #endregion Dispose

        #region IExpressionControl Members

        bool IExpressionControl.Visible
        {
            set
            {
                this.Visible = value;
            }
        }

        bool IExpressionControl.Focus()
        {
            return this.Focus();
        }

        #region IPropertyGridControl Members

        public bool AlwaysReadOnly
		{
			get { return false; }
		}

		public object GetValue()
		{
			return Value;
		}

		public Control GetControl()
		{
			return this;
		}

		public Control GetControlForMessages()
		{
			return null;
		}

		#endregion

		#endregion
    }
}
