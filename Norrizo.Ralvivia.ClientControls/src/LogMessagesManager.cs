/*
 * Collects error-level log messages in a buffer and reports them through a right-aligned tool
 * strip button, whose tooltip shows the pending count, and through a popup window that lists them.
 * The constructor builds the button, its right-click menu and a 500 ms timer, then subscribes to
 * the log's NewMessage event. Messages may arrive on any thread, so they are added under a lock on
 * the buffer and only raise a request flag. The timer tick, on the UI thread, creates the popup
 * once the parent form is ready. Dispose unhooks the events, stops the timer and saves the
 * auto-popup choice.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Tools.Common.LogTools;
using System.Drawing;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.ClientControls
{
    /// <summary>
    /// Permet de gérer les logDisplayer : messages d'erreurs, helps et infos. 
    /// Ajoute un ToolStripButton dans la MainForm.
    /// </summary>
    public class LogMessagesManager : IDisposable
    {

        #region Attributes

        /// <summary>
        /// Gestionnaire d'événements.
        /// </summary>
        private EventsManager eventsManager;

        /// <summary>
        /// Le nombre maximal de clignotements. 
        /// </summary>
        private const int cstBlinkedMaxCount = 6;

        /// <summary>
        /// Queue that replays UI work on the parent form's thread; refreshGui and
        /// Singleton_NewMessage route cross-thread calls through it.
        /// </summary>
        public GuiActionsQueue GuiActions
        {
            get { return guiActions; }
        }

        /// <summary>
        /// Le ToolStripButton qui affiche les messages.
        /// </summary>
        private ToolStripButton toolStripButton;

        /// <summary>
        /// Created by initToolStripButton; nothing in this class adds it to a tool strip, so the
        /// owner of the form must place it.
        /// </summary>
        public ToolStripButton ToolStripButton
        {
            get { return toolStripButton; }
        }

        /// <summary>
        /// Read each time timer_Tick creates a popup, so the popup receives the NodeDisplayer
        /// current at that moment.
        /// </summary>
        private readonly INodeDisplayerProvider nodeDisplayerProvider;

        /// <summary>
        /// Indique s'il faut suspendre l'affichage des messages dans la fenêtre.
        /// </summary>
        private bool suspendMessages = false;

        /// <summary>
        /// Liste des messages dans le tampon. 
        /// </summary>
        private List<LogMessage> messagesInBuffer = new List<LogMessage>();

        /// <summary>
        /// Form mère.
        /// </summary>
        private Form parentForm = null;
        
        /// <summary>
        /// Gestionnaire de queue de mise à jour
        /// </summary>
        private GuiActionsQueue guiActions;

        /// <summary>
        /// Popup des messages
        /// </summary>
        private PopupMessageForm popupMessageForm = null;

        /// <summary>
        /// Right-click menu of the button: show, clear, a separator and the auto-popup toggle.
        /// </summary>
        ContextMenuStrip contextMenuStrip = null;
        /// <summary>
        /// Its Checked state decides whether an incoming message alone may open the popup; it
        /// starts from the LogMessageAutoPopup setting and is written back to it in Dispose.
        /// </summary>
        ToolStripMenuItem autoPopupItem = null;
        /// <summary>
        /// Polls needToShowPopup every 500 ms; the popup is created only from this tick, never
        /// directly from the log callback.
        /// </summary>
        Timer timer=null;
        /// <summary>
        /// Set by ShowMessages and cleared by timer_Tick only once every condition holds, so a
        /// request made while the buffer is empty or the parent form is not ready stays pending and
        /// is retried on later ticks.
        /// </summary>
        bool needToShowPopup = false;
        /// <summary>
        /// Copied from the last ShowMessages call, so an automatic request arriving after a click
        /// but before the next tick turns it back to false.
        /// </summary>
        bool explicitCall = false;

        /// <summary>
        /// Checked by refreshGui so that queued refreshes running after Dispose do nothing.
        /// </summary>
        bool isDisposed = false;


        #endregion Attributes

        #region Methodes
        #region Constructors

        /// <summary>
        /// Order matters: eventsManager must exist before initToolStripButton registers with it,
        /// guiActions before refreshGui may queue through it, and the log subscription comes last
        /// so no message arrives before the button, menu and timer exist.
        /// </summary>
        public LogMessagesManager(Form parentForm, INodeDisplayerProvider nodeDisplayerProvider)
        {
            eventsManager = new EventsManager(); // deletion is done in main Dispose method
            this.parentForm = parentForm;
            this.nodeDisplayerProvider = nodeDisplayerProvider;
            this.guiActions = new GuiActionsQueue(parentForm);
            initToolStripButton();
            initContextualMenu();
            initTimer();
            refreshGui();
            eventsManager.Register(Log.Singleton, "NewMessage", new WriterHandler(Singleton_NewMessage));
        }

        /// <summary>
        /// MouseDown is used instead of Click so the handler sees which mouse button was pressed;
        /// the image set here is never changed by this class, only the tooltip and enabled state.
        /// </summary>
        private void initToolStripButton()
        {
            toolStripButton = new ToolStripButton("", Properties.Resources.DsetaError_16);
            toolStripButton.MergeIndex = -1;
            toolStripButton.ImageAlign = ContentAlignment.MiddleCenter;
            toolStripButton.Alignment = ToolStripItemAlignment.Right;

            eventsManager.Register(toolStripButton, "MouseDown", new MouseEventHandler(toolStripButton_MouseDown));
        }


        private void initContextualMenu()
        {
            contextMenuStrip = new ContextMenuStrip();

            contextMenuStrip.Items.Add(Resources.PopupMessagesShow, null, onShowMessagesClick);
            contextMenuStrip.Items.Add(Resources.PopupMessagesClear, null, onClearListClick);
            contextMenuStrip.Items.Add(new ToolStripSeparator());

            autoPopupItem = new ToolStripMenuItem(Resources.PopupMessagesAuto);
            autoPopupItem.CheckOnClick = true;
            // The toggle starts from the saved user setting and, with CheckOnClick, flips itself
            // on each click without any handler here.
            autoPopupItem.Checked = Properties.Settings.Default.LogMessageAutoPopup;
            contextMenuStrip.Items.Add(autoPopupItem);
        }

        /// <summary>
        /// A Windows Forms timer raises Tick on the message loop of the thread that created it, so
        /// timer_Tick can touch the popup and the parent form without marshalling.
        /// </summary>
        private void initTimer()
        {
            timer = new Timer();
            timer.Interval = 500;
            timer.Tick += new EventHandler(timer_Tick);
            timer.Start();
        }


        #endregion Constructors

        #region Event

        /// <summary>
        /// Méthode à exécuter lors de la réception d'un message normal.
        /// </summary>
        /// <param name="msg">Le message transmis par le writer.</param>
        private void Singleton_NewMessage(object source, LogMessage msg)
        {
            try
            {
                // Only these three error levels are buffered; every other level is ignored.
                if (msg.Level == LogLevel.Error || msg.Level == LogLevel.CodeError || msg.Level == LogLevel.FunctionalError)
                {
                    // While MessageForm is logging or intake is suspended, messages are dropped,
                    // not kept for later.
                    if (!MessageForm.IsLoggingMessage && !suspendMessages)
                    {
                        lock (messagesInBuffer)
                            messagesInBuffer.Add(msg);
                        // May run on the logging thread; refreshGui marshals itself to the form's
                        // thread.
                        refreshGui();

                        // The field is copied into a local because popupMessageForm_Disposed can
                        // set it to null between the check and the call.
                        PopupMessageForm popup = popupMessageForm;
                        if (popup != null)
                        {
                            if (popup.InvokeRequired)
                            {
                                // AddMessage is queued onto the popup's own thread; the message is
                                // already in the buffer as well.
                                guiActions.Execute(popup,
                                    new addMessageHandler(popup.AddMessage),
                                    msg);
                            }
                            else
                            {
                                popup.AddMessage(msg);
                            }
                        }
                        else
                        {
                            // With no popup open this only files an automatic request; the timer
                            // later opens the popup with the whole buffer, this message included.
                            ShowMessages(false);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.CodeError(e);
            }
        }

        private delegate void addMessageHandler(LogMessage msg);


        /// <summary>
        /// Clears the reference so the next request builds a fresh popup instead of reusing a
        /// disposed one.
        /// </summary>
        private void popupMessageForm_Disposed(object sender, EventArgs e)
        {
            if (popupMessageForm != null)
            {
                eventsManager.Unregister(popupMessageForm, "Disposed");
                popupMessageForm = null;
            }
        }

        private void toolStripButton_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Any open popup is closed before the menu appears at the button's top-left
                    // corner inside its owning strip.
                    if (popupMessageForm != null) popupMessageForm.Dispose();
                    contextMenuStrip.Show(toolStripButton.Owner, toolStripButton.Bounds.Location);
                }
                else
                {
                    // Any other button counts as an explicit request, which opens the popup even
                    // when auto-popup is unchecked.
                    ShowMessages(true);
                }
            }
            catch (Exception error)
            {
                Log.CodeError(error);
            }
        }

        private void onShowMessagesClick(object sender, EventArgs args)
        {
            ShowMessages(true);
        }

        /// <summary>
        /// Only the buffer is emptied; an already open popup keeps its entries.
        /// </summary>
        private void onClearListClick(object sender, EventArgs args)
        {
            lock (messagesInBuffer)
                messagesInBuffer.Clear();
            refreshGui();
        }

        void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (needToShowPopup)
                {
                    // If any condition fails, needToShowPopup stays true and the check repeats on
                    // the next tick; for example a hidden button blocks the popup until the button
                    // is shown again.
                    if (messagesInBuffer.Count > 0 && toolStripButton.Visible && guiActions.IsParentFormReady && (autoPopupItem.Checked || explicitCall))
                    {
                        // Catches a popup that was disposed before its Disposed handler cleared
                        // the field.
                        if (popupMessageForm != null && popupMessageForm.IsDisposed)
                        {
                            eventsManager.Unregister(popupMessageForm, "Disposed");
                            popupMessageForm = null;
                        }

                        if (popupMessageForm == null)
                        {
                            // The buffer is handed over while locked; if ShowMessages returns null
                            // no Disposed handler is registered, and the request is still cleared
                            // below.
                            lock (messagesInBuffer)
                                popupMessageForm = PopupMessageForm.ShowMessages(parentForm, messagesInBuffer, explicitCall, this, nodeDisplayerProvider.NodeDisplayer);
                            if (popupMessageForm != null)
                                eventsManager.Register(popupMessageForm, "Disposed", new EventHandler(popupMessageForm_Disposed));
                        }
                        // Cleared even when a popup was already open, so a request made while one
                        // exists does not bring it forward.
                        needToShowPopup = false;
                    }
                }
            }
            catch (Exception error)
            {
                Log.CodeError(error);
            }
        }

        #endregion Event
        #region Functions

        /// <summary>
        /// Arrête d'afficher les messages dans la fenêtre. 
        /// </summary>
        public void SuspendMessages()
        {
            suspendMessages = true;
        }

        /// <summary>
        /// Affichage les messages dans la fenêtre.
        /// </summary>
        public void ResumeMessages()
        {
            suspendMessages = false;
        }

        /// <summary>
        /// Fixe la visibilité du bouton
        /// </summary>
        /// <param name="visible">Vrai si visible</param>
        public void SetButtonVisibility(bool visible)
        {
            // Hiding the button also suspends message intake and showing it resumes intake;
            // ResumeMessages can reopen intake while the button stays hidden, but timer_Tick still
            // will not open the popup until the button is visible.
            toolStripButton.Visible = visible;
            // set/resume messages flag
            suspendMessages = !visible;
        }

        /// <summary>
        /// Demande l'affichage des messages dans la fenêtre. 
        /// </summary>
        public void ShowMessages(bool explicitCall)
        {
            // Only records the request; the popup opens, if at all, on the next qualifying timer
            // tick.
            this.explicitCall = explicitCall;
            needToShowPopup = true;
        }

        /// <summary>
        /// Removes the first buffered entry equal to message and refreshes the button only when
        /// something was removed, so an unknown message causes no UI update.
        /// </summary>
        public void ReadMessage(LogMessage message)
        {
            bool removed;
            lock (messagesInBuffer)
                removed = messagesInBuffer.Remove(message);
            if (removed)
                refreshGui();
        }

        /// <summary>
        /// Actualise l'apparence du ToolStripButton en fonction du nombre de messages en attente.
        /// </summary>
        private void refreshGui()
        {
            if (isDisposed) return;
            // Si le processus n'utilise pas le thread courant
            if (parentForm.InvokeRequired)
            {
                // Re-posts itself through guiActions so the button is only touched on the form's
                // thread.
                guiActions.Execute(parentForm, new MethodInvoker(refreshGui));
            }
            else
            {
                // The tooltip follows the count; for example three entries give "3 messages", and
                // with none the button is disabled so it cannot be clicked.
                if (messagesInBuffer.Count == 0)
                {
                    toolStripButton.ToolTipText = "no message";
                    toolStripButton.Enabled = false;
                }
                else if (messagesInBuffer.Count == 1)
                {
                    toolStripButton.ToolTipText = "1 message";
                    toolStripButton.Enabled = true;
                }
                else
                {
                    toolStripButton.ToolTipText = messagesInBuffer.Count + " messages";
                    toolStripButton.Enabled = true;
                }
            }
        }

        #endregion Functions
        #region Destructor

        /// <summary>
        /// Destructeur.
        /// </summary>
        ~LogMessagesManager()
        {
            // Dispose(false) skips every step, because all cleanup sits under the disposing
            // branch.
            Dispose(false);
        }

        /// <summary>
        /// Méthode dispose classique.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Méthode qui libère les ressources utilisées par l'instance.
        /// </summary>
        /// <param name="disposing">Vrai si Dispose appelé par le programme.</param>
        private void Dispose(bool disposing)
        {
            // isDisposed is set only on this path, so a second Dispose skips the cleanup.
            if (disposing)
            {
                if (!isDisposed)
                {
                    // suspend messages dispatching
                    suspendMessages = true;

                    eventsManager.Dispose();

                    // The handler is removed and the timer stopped before disposal so no tick runs
                    // against disposed members.
                    timer.Tick -= new EventHandler(timer_Tick);
                    timer.Stop();
                    timer.Dispose();

                    guiActions.Dispose();
                    toolStripButton.Dispose();

                    if (popupMessageForm != null)
                    {
                        // The popup may belong to another thread, in which case its disposal is
                        // posted to that thread.
                        if (popupMessageForm.InvokeRequired)
                            popupMessageForm.BeginInvoke(new MethodInvoker(popupMessageForm.Dispose));
                        else
                            popupMessageForm.Dispose();
                        popupMessageForm = null;
                    }

                    // Failures while saving the setting are swallowed so the rest of the cleanup
                    // still runs.
                    try
                    {
                        Properties.Settings.Default.LogMessageAutoPopup = autoPopupItem.Checked;
                        Properties.Settings.Default.Save();
                    }
                    catch { }

                    if (contextMenuStrip.InvokeRequired)
                        contextMenuStrip.BeginInvoke(new MethodInvoker(contextMenuStrip.Dispose));
                    else
                        contextMenuStrip.Dispose();
                    autoPopupItem.Dispose();

                    lock (messagesInBuffer)
                        messagesInBuffer.Clear();

                    // refreshGui no longer reaches this reference because isDisposed is set just
                    // below.
                    parentForm = null;
                }
                isDisposed = true;
            }
        }

        #endregion Destructor

        #endregion Methodes

    }
}
