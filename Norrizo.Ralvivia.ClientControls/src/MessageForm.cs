using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;

namespace Norrizo.Ralvivia.ClientControls
{
    /// <summary>
    /// Message form.
    /// </summary>
    public class MessageForm : Form
    {
        /// <summary>
        /// One queue per level, shared by all forms. Entries are added and removed only through
        /// enqueueMessageForm.
        /// </summary>
        private static readonly Dictionary<MessageFormLevel, Queue<MessageForm>> formsQueues = new Dictionary<MessageFormLevel, Queue<MessageForm>>();
        /// <summary>
        /// Set while protectedDisplay logs and shows a form, and cleared when it returns or throws.
        /// </summary>
        private static bool isLoggingMessage = false;
        private MessageFormLevel level;
        private Exception exception;
        private INodeDisplayer nodeDisplayer;
        private NodeSet nodeSet;
        private IMessageFormButtonsControl messageFormButtonsControl;
        private Form parentForm;
        private string details;
        private string message;
        private EventsManager eventsManager = new EventsManager();

        /// <summary>
        /// Is a message currently being logged and displayed.
        /// </summary>
        public static bool IsLoggingMessage
        {
            get { return isLoggingMessage; }
        }

        /// <summary>
        /// Details part of the message (single info per line).
        /// </summary>
        public string Message
        {
            get 
            {
                string message = "Title = " + labelTitle.Text;

                message += "\nMessage = " + this.message;

                if (!string.IsNullOrEmpty(labelQuestion.Text))
                    message += "\nQuestion = " + labelQuestion.Text;

                if (exception != null)
                    message += "\nException = " + exception.ToString();

                return message;
            }
        }

        /// <summary>
        /// Constructor common to all constructors.
        /// </summary>
        /// <param name="title">Message title or null for a default value.</param>
        /// <param name="exception">Exception or null if there is none.</param>
        /// <param name="message">Message or null to use exception message.</param>
        /// <param name="question">Question.</param>
        /// <param name="details">Message details or null to use nodeSet name.</param>
        /// <param name="nodeSet">NodeSet or null if there is none.</param>
        /// <param name="nodeDisplayer">NodeDisplayer to display a node if the message contains link to nodes.</param>
        /// <param name="level">Level.</param>
        /// <param name="buttons">Buttons</param>
        /// <param name="customButtons">Custom buttons.</param>
        private MessageForm(string title, Exception exception, string message, string question, string details, NodeSet nodeSet, INodeDisplayer nodeDisplayer, MessageFormLevel level, MessageFormButtons buttons, CustomButtons customButtons)
        {
            // Obtention du control boutons.
            IMessageFormButtonsControl buttonsControl;
            // Custom buttons take precedence, and the standard buttons value is ignored when they
            // are given.
            if (customButtons != null)
            {
                buttonsControl = SimpleMessageForm.GetCorrespondingControl(this, customButtons);
            }
            else
            {
                buttonsControl = SimpleMessageForm.GetCorrespondingControl(this, buttons);
            }
            init(title, exception, message, question, details, nodeSet, nodeDisplayer, level, buttonsControl);
        }

        /// <summary>
        /// Initialization common to all constructors.
        /// </summary>
        /// <param name="title">Message title or null for a default value.</param>
        /// <param name="exception">Exception or null if there is none.</param>
        /// <param name="message">Message or null to use exception message.</param>
        /// <param name="question">Question.</param>
        /// <param name="details">Message details or null to use nodeSet name.</param>
        /// <param name="nodeSet">NodeSet or null if there is none.</param>
        /// <param name="nodeDisplayer">NodeDisplayer to display a node if the message contains link to nodes.</param>
        /// <param name="level">Level.</param>
        /// <param name="buttons">Buttons</param>
        private void init(string title, Exception exception, string message, string question, string details, NodeSet nodeSet, INodeDisplayer nodeDisplayer, MessageFormLevel level, IMessageFormButtonsControl buttons)
        {
            this.InitializeComponent();
            this.exception = exception;
            this.nodeDisplayer = nodeDisplayer;
            this.nodeSet = nodeSet;
            this.messageFormButtonsControl = buttons;
            // Details fall back to the nodeSet name, then to "(unknown)". The support text and the
            // logged errors therefore always carry a non-null value.
            this.details = details != null ? details : (this.nodeSet == null ? "(unknown)" : this.nodeSet.Name);
            this.message = message;

            if (exception == null)
            {
                this.buttonSendMail.Enabled = false;
            }

            // Any of these three exception types forces DsetaError, and any other non-null
            // exception forces CodeError. In both cases the level argument is ignored, so it only
            // matters when the exception is null.
            if (this.exception is ApplicationErrorException ||
                this.exception is ObsoleteTransactionException ||
                this.exception is ProxyException)
            {
                this.level = MessageFormLevel.DsetaError;
            }
            else if (exception != null)
            {
                this.level = MessageFormLevel.CodeError;
            }
            else
            {
                this.level = level;
            }
            if (question != null)
            {
                this.labelQuestion.Text = question;
            }
            else
            {
                this.labelQuestion.Text = "";
                // With no question, the question pane is collapsed so the message uses the full
                // height.
                this.splitContainerMain.Panel2Collapsed = true;
            }
            // A message passed by the caller always wins. Without one, an ErrorMessageException
            // gives its Message, and any other ApplicationErrorException gives its full
            // ToString(). All other exceptions show only the generic internal-error title, and
            // their full text is kept in the Message property.
            if (message == null && exception != null)
            {
                if (exception is ErrorMessageException)
                    this.message = exception.Message;
                else if (exception is ApplicationErrorException)
                    this.message = exception.ToString();
                else
                    this.message = Resources.InternalErrorTitle;
            }
            this.setProperButtons(buttons);
            // Without a title, the level label is used. The window caption always shows the level
            // label, even when a custom title is set.
            labelTitle.Text = title != null ? title : SimpleMessageForm.GetLevelLabel(this.level);
            this.Text = SimpleMessageForm.GetLevelLabel(this.level);
            this.Icon = SimpleMessageForm.GetLevelIcon(this.level);
            this.labelLevelImage.Image = SimpleMessageForm.GetLevelImage(this.level);
            this.richTextBoxMessage.Text = "";
            // An ApplicationErrorException adds its own text below; other exceptions show the text chosen above.
            ExtendedRichTextBox.AppendTextWithExternalLinks(this.richTextBoxMessage, this.exception is ApplicationErrorException ? message : this.message, this.Font);

            // Only ApplicationErrorException carries suggestions and hyperlinked text. For other
            // cases the suggestions pane is hidden. An ErrorMessageException's own Title replaces
            // the title chosen above, even one passed by the caller.
            if (this.exception is ApplicationErrorException)
            {
                if (exception is ErrorMessageException)
                {
                    this.labelTitle.Text = ((ErrorMessageException)exception).Title;
                }
                this.richTextBoxSuggestions.Text = "";
                this.setSuggestionsAndMessage();
            }
            else
            {
                splitContainerContent.Panel2Collapsed = true;
            }

            // The title label uses AutoEllipsis, so the tooltip is what shows a long title in
            // full.
            toolTip.SetToolTip(labelTitle, labelTitle.Text);
            // Mailing support is offered only for the two error levels. It is also disabled above
            // whenever there is no exception to send.
            buttonSendMail.Visible = (this.level == MessageFormLevel.DsetaError || this.level == MessageFormLevel.CodeError);
            this.richTextBoxMessage.LinkClicked += new LinkClickedEventHandler(richTextBox_LinkClicked);
            this.richTextBoxSuggestions.LinkClicked += new LinkClickedEventHandler(richTextBox_LinkClicked);
        }

        /// <summary>
        /// Displays a message.
        /// </summary>
        /// <param name="parentForm">Parent form or null.</param>
        /// <param name="title">Title or null.</param>
        /// <param name="exception">A non-null exception.</param>
        /// <returns>The button selected by the user.</returns>
        public static MessageFormDialogResult Show(Form parentForm, string title, Exception exception)
        {
            return protectedShow(parentForm, title, exception, null, null, null, null, null, MessageFormLevel.DsetaError, MessageFormButtons.OK, null);
        }

        /// <summary>
        /// Displays a message.
        /// </summary>
        /// <param name="parentForm">Parent form or null.</param>
        /// <param name="title">Title or null.</param>
        /// <param name="exception">A non-null exception.</param>
        /// <param name="details">Contextual details or null to use nodeSet name.</param>
        /// <returns>The button selected by the user.</returns>
        public static MessageFormDialogResult Show(Form parentForm, string title, Exception exception, string details)
        {
            return protectedShow(parentForm, title, exception, null, null, details, null, null, MessageFormLevel.DsetaError, MessageFormButtons.OK, null);
        }

        /// <summary>
        /// Displays a message.
        /// </summary>
        /// <param name="parentForm">Parent form or null.</param>
        /// <param name="title">Title or null.</param>
        /// <param name="message">A non-null message.</param>
        /// <param name="level">The severity.</param>
        /// <returns>The button selected by the user.</returns>
        public static MessageFormDialogResult Show(Form parentForm, string title, string message, MessageFormLevel level)
        {
            return protectedShow(parentForm, title, null, message, null, null, null, null, level, MessageFormButtons.OK, null);
        }

        /// <summary>
        /// Displays a message.
        /// </summary>
        /// <param name="parentForm">Parent form or null.</param>
        /// <param name="title">Title or null.</param>
        /// <param name="message">A non-null message.</param>
        /// <param name="details">Contextual details or null to use nodeSet name.</param>
        /// <param name="level">The severity.</param>
        /// <returns>The button selected by the user.</returns>
        public static MessageFormDialogResult Show(Form parentForm, string title, string message, string details, MessageFormLevel level)
        {
            return protectedShow(parentForm, title, null, message, null, details, null, null, level, MessageFormButtons.OK, null);
        }

        /// <summary>
        /// Displays a message.
        /// </summary>
        /// <param name="parentForm">Parent form or null.</param>
        /// <param name="title">Title or null.</param>
        /// <param name="exception">Exception or null.</param>
        /// <param name="question">Question.</param>
        /// <param name="buttons">Buttons.</param>
        /// <returns>The button selected by the user.</returns>
        public static MessageFormDialogResult Show(Form parentForm, string title, Exception exception, string question, MessageFormButtons buttons)
        {
            return protectedShow(parentForm, title, exception, null, question, null, null, null, MessageFormLevel.CodeError, buttons, null);
        }

        /// <summary>
        /// Displays a message.
        /// </summary>
        /// <param name="parentForm">Parent form or null.</param>
        /// <param name="title">Title or null.</param>
        /// <param name="message">Message or null.</param>
        /// <param name="nodeSet">NodeSet or null.</param>
        /// <param name="nodeDisplayer">NodeDisplayer to display a node if the message contains link to nodes.</param>
        /// <param name="level">Severity.</param>
        /// <param name="buttons">Buttons.</param>
        /// <returns>The button selected by the user.</returns>
        public static MessageFormDialogResult Show(Form parentForm, string title, string message, NodeSet nodeSet, INodeDisplayer nodeDisplayer, MessageFormLevel level, MessageFormButtons buttons)
        {
            return protectedShow(parentForm, title, null, message, null, null, nodeSet, nodeDisplayer, level, buttons, null);
        }
        /// <summary>
        /// Displays a message.
        /// </summary>
        /// <param name="parentForm">Parent form or null.</param>
        /// <param name="title">Title or null.</param>
        /// <param name="exception">Exception or null.</param>
        /// <param name="message">Message or null.</param>
        /// <param name="question">Question.</param>
        /// <param name="details">Message details.</param>
        /// <param name="buttons">Buttons.</param>
        /// <returns>The button selected by the user.</returns>
        public static MessageFormDialogResult Show(Form parentForm, string title, Exception exception, string message, string question, string details, MessageFormButtons buttons)
        {
            return protectedShow(parentForm, title, exception, message, question, details, null, null, MessageFormLevel.CodeError, buttons, null);
        }

        /// <summary>
        /// Displays a message.
        /// </summary>
        /// <param name="parentForm">Parent form or null.</param>
        /// <param name="title">Title or null.</param>
        /// <param name="message">Message or null.</param>
        /// <param name="question">Question.</param>
        /// <param name="level">Severity.</param>
        /// <param name="buttons">Buttons.</param>
        /// <returns>The button selected by the user.</returns>
        public static MessageFormDialogResult Show(Form parentForm, string title, string message, string question, MessageFormLevel level, MessageFormButtons buttons)
        {
            return protectedShow(parentForm, title, null, message, question, null, null, null, level, buttons, null);
        }

        /// <summary>
        /// Displays a message.
        /// </summary>
        /// <param name="parentForm">Parent form or null.</param>
        /// <param name="title">Title or null.</param>
        /// <param name="exception">Exception or null.</param>
        /// <param name="question">Question.</param>
        /// <param name="nodeSet">NodeSet or null.</param>
        /// <param name="nodeDisplayer">Node displayer for making links to node displays in message page.</param>
        /// <param name="buttons">Buttons.</param>
        /// <returns>The button selected by the user.</returns>
        public static MessageFormDialogResult Show(Form parentForm, string title, Exception exception, string question, NodeSet nodeSet, INodeDisplayer nodeDisplayer, MessageFormButtons buttons = MessageFormButtons.OK)
        {
            return protectedShow(parentForm, title, exception, null, question, null, nodeSet, nodeDisplayer, MessageFormLevel.CodeError, buttons, null);
        }

        /// <summary>
        /// Displays a message.
        /// </summary>
        /// <param name="parentForm">Parent form or null.</param>
        /// <param name="title">Title or null.</param>
        /// <param name="exception">Exception or null.</param>
        /// <param name="message">Message or null.</param>
        /// <param name="question">Question.</param>
        /// <param name="details">Contextual details.</param>
        /// <param name="nodeSet">NodeSet or null.</param>
        /// <param name="nodeDisplayer">NodeDisplayer to display a node if the message contains link to nodes.</param>
        /// <returns>The button selected by the user.</returns>
        public static MessageFormDialogResult Show(Form parentForm, string title, Exception exception, string message, string question, string details, NodeSet nodeSet, INodeDisplayer nodeDisplayer)
        {
            return protectedShow(parentForm, title, exception, message, question, details, nodeSet, nodeDisplayer, MessageFormLevel.CodeError, MessageFormButtons.OK, null);
        }

        /// <summary>
        /// Displays a message.
        /// </summary>
        /// <param name="parentForm">Parent form or null.</param>
        /// <param name="title">Title or null.</param>
        /// <param name="exception">Exception or null.</param>
        /// <param name="nodeSet">NodeSet or null.</param>
        /// <param name="nodeDisplayer">NodeDisplayer to display a node if the message contains link to nodes.</param>
        /// <returns>The button selected by the user.</returns>
        public static MessageFormDialogResult Show(Form parentForm, string title, Exception exception, NodeSet nodeSet, INodeDisplayer nodeDisplayer)
        {
            return protectedShow(parentForm, title, exception, null, null, null, nodeSet, nodeDisplayer, MessageFormLevel.CodeError, MessageFormButtons.OK, null);
        }

        /// <summary>
        /// Displays a message.
        /// </summary>
        /// <param name="parentForm">Parent form or null.</param>
        /// <param name="title">Title or null.</param>
        /// <param name="message">Message or null.</param>
        /// <param name="details">Contextual details.</param>
        /// <param name="nodeSet">NodeSet or null.</param>
        /// <param name="nodeDisplayer">NodeDisplayer to display a node if the message contains link to nodes.</param>
        /// <param name="level">Severity.</param>
        /// <param name="buttons">Buttons.</param>
        /// <returns>The button selected by the user.</returns>
        public static MessageFormDialogResult Show(Form parentForm, string title, string message, string details, NodeSet nodeSet, INodeDisplayer nodeDisplayer, MessageFormLevel level, MessageFormButtons buttons)
        {
            return protectedShow(parentForm, title, null, message, null, details, nodeSet, nodeDisplayer, level, buttons, null);
        }

        /// <summary>
        /// Displays a message.
        /// </summary>
        /// <param name="parentForm">Parent form or null.</param>
        /// <param name="title">Title or null.</param>
        /// <param name="message">Message or null.</param>
        /// <param name="question">Question.</param>
        /// <param name="nodeSet">NodeSet or null.</param>
        /// <param name="nodeDisplayer">NodeDisplayer to display a node if the message contains link to nodes.</param>
        /// <param name="level">Severity.</param>
        /// <param name="customButtons">Custom buttons.</param>
        /// <returns>Result of the dialog.</returns>
        public static MessageFormDialogResult Show(Form parentForm, string title, string message, string question, NodeSet nodeSet, INodeDisplayer nodeDisplayer, MessageFormLevel level, CustomButtons customButtons)
        {
            return protectedShow(parentForm, title, null, message, question, null, nodeSet, nodeDisplayer, level, MessageFormButtons.OK, customButtons);
        }

        /// <summary>
        /// Displays a message.
        /// </summary>
        /// <param name="parentForm">Parent form or null.</param>
        /// <param name="title">Title or null.</param>
        /// <param name="exception">Exception or null.</param>
        /// <param name="message">Message or null.</param>
        /// <param name="question">Question.</param>
        /// <param name="details">Contextual details.</param>
        /// <param name="customButtons">Custom buttons.</param>
        /// <returns>Result of the dialog.</returns>
        public static MessageFormDialogResult Show(Form parentForm, string title, Exception exception, string message, string question, string details, CustomButtons customButtons)
        {
            // The AdministratorInfo level here applies only when the exception is null. Any
            // exception overrides it in init.
            return protectedShow(parentForm, title, exception, message, question, details, null, null, MessageFormLevel.AdministratorInfo, MessageFormButtons.OK, customButtons);
        }

        /// <summary>
        /// A link whose data parses as a Guid opens that node through the node displayer, and does
        /// nothing when there is no displayer. Any other data is started as a process, such as a
        /// URL or file. Failures to start it are reported in a SimpleMessageForm.
        /// </summary>
        private void richTextBox_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            string url = ExtendedRichTextBox.GetLink(e.LinkText).Data;
            try
            {
                bool isGuid = true;
                try
                {
                    Guid guid = new Guid(url);
                }
                catch (Exception)
                {
                    isGuid = false;
                }
                if (isGuid)
                {
                    if (nodeDisplayer != null)
                    {
                        this.nodeDisplayer.DisplayNode(new Guid(url));
                    }
                }
                else
                {
                    try
                    {
                        System.Diagnostics.Process.Start(url);
                    }
                    catch (Exception ex)
                    {
                        SimpleMessageForm.Show(this, Resources.UnableToFollowLinkTitle, ex);
                    }
                }
            }
            catch (ApplicationErrorException ex)
            {
                MessageBox.Show(ex.Message, Resources.ErrorDisplayingNode, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageForm.Show(this, null, ex);
            }
        }

        private void linkLabelSupportInfos_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The support text is Message followed by the details, indented by braces and
                // semicolons.
                MessageBox.Show(this, this.Message + Environment.NewLine + "Details=" + StringTools.IndentString("{", "}", ";", '\t', this.details), "Support Informations", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageForm.Show(this, Resources.ErrorGettingSupportInfo, ex);
            }
        }

        private void buttonCopySupportInfos_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetText(this.Message + Environment.NewLine + "Details=" + StringTools.IndentString("{", "}", ";", '\t', this.details));
            }
            catch (Exception ex)
            {
                MessageForm.Show(this, null, ex);
            }
        }

        private void buttonSendMail_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // The finally block restores the cursor whether the mail is sent, cancelled or
                    // fails.
                    this.Cursor = Cursors.AppStarting;
                    // After a successful send the button is disabled, so each dialog mails support
                    // at most once.
                    if (MailingTools.PromptAndSendErrorMailToSupport(LogTreeView.SupportMail, LogTreeView.SupportProduct, this.exception, this.labelTitle.Text, this.level.ToString(), this.details))
                    {
                        this.buttonSendMail.Enabled = false;
                    }
                }
                catch (Exception ex)
                {
                    MessageForm.Show(this, Resources.ErrorSendingMail, ex);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private delegate MessageFormDialogResult ShowDelegate(Form parentForm, string title, Exception exception, string message, string question, string details, NodeSet nodeSet, INodeDisplayer nodeDisplayer, MessageFormLevel level, MessageFormButtons buttons, CustomButtons customButtons);

        /// <summary>
        /// When called off the parent's UI thread, the whole call is re-run on that thread through
        /// Invoke. Invoke blocks until the user answers, so the caller still gets the chosen
        /// button. With no parent, or a disposed one, the form is built on the calling thread.
        /// </summary>
        private static MessageFormDialogResult protectedShow(Form parentForm, string title, Exception exception, string message, string question, string details, NodeSet nodeSet, INodeDisplayer nodeDisplayer, MessageFormLevel level, MessageFormButtons buttons, CustomButtons customButtons)
        {
            if (parentForm != null && !parentForm.IsDisposed && parentForm.InvokeRequired)
            {
                return (MessageFormDialogResult)parentForm.Invoke(new ShowDelegate(protectedShow), parentForm, title, exception, message, question, details, nodeSet, nodeDisplayer, level, buttons, customButtons);
            }
            else
            {
                MessageForm form = new MessageForm(title, exception, message, question, details, nodeSet, nodeDisplayer, level, buttons, customButtons);
                return form.protectedDisplay(parentForm);
            }
        }

        /// <summary>
        /// Logs the message by severity, then shows it either through the per-level queue or as a
        /// standalone dialog. IsLoggingMessage is true for the whole call and reset in the finally
        /// block even when logging or display throws. Any failure is reported in a new MessageForm
        /// and the call returns Cancel.
        /// </summary>
        private MessageFormDialogResult protectedDisplay(Form parentForm)
        {
            MessageForm.isLoggingMessage = true;
            try
            {
                this.parentForm = parentForm;
                DrawingTools.CenterForm(this, parentForm);
                switch (level)
                {
                    case MessageFormLevel.AdministratorInfo:
                        Log.AdminInfo(labelTitle.Text, Message);
                        break;
                    case MessageFormLevel.Warning:
                        Log.Warning(labelTitle.Text, Message);
                        break;
                    case MessageFormLevel.DsetaError:
                        Log.DsetaError(labelTitle.Text, Message, details);
                        break;
                    case MessageFormLevel.CodeError:
                        Log.CodeError(labelTitle.Text, Message, details);
                        break;
                    case MessageFormLevel.CodeDebug:
                        Log.CodeDebug(labelTitle.Text, Message);
                        break;
                }
                // Only the OK and ButtonsCustom1 controls are queued. Other button controls are
                // shown at once as their own modal dialog.
                if (this.messageFormButtonsControl is ButtonsCustom1 || this.messageFormButtonsControl is ButtonsOkControl)
                {
                    this.enqueueMessageForm(this);
                }
                else
                {
                    this.protectedShowDialog();
                }
                return this.messageFormButtonsControl.Result;
            }
            catch (Exception ex)
            {
                MessageForm.Show(this, null, ex);
                return MessageFormDialogResult.Cancel;
            }
            finally
            {
                MessageForm.isLoggingMessage = false;
            }
        }

        /// <summary>
        /// Shows forms of one level one after another instead of stacking them. Only the first
        /// caller for a level finds an empty queue and runs the display loop. Any call made while
        /// that loop is running, for example from inside a modal dialog's message pump, finds a
        /// non-empty queue. That call only adds its form and returns at once. Its form is shown
        /// later by the running loop, after the earlier forms close.
        /// </summary>
        private void enqueueMessageForm(MessageForm messageForm)
        {
            if (!formsQueues.ContainsKey(messageForm.level))
            {
                formsQueues[messageForm.level] = new Queue<MessageForm>();
            }
            if (formsQueues[messageForm.level].Count != 0)
            {
                formsQueues[messageForm.level].Enqueue(messageForm);
            }
            else
            {
                try
                {
                    formsQueues[messageForm.level].Enqueue(messageForm);
                    // Each form is peeked, shown, and only then dequeued. This keeps the count
                    // above zero while its dialog is open, so calls made during that dialog go to
                    // the enqueue branch instead of starting a second loop.
                    while (formsQueues[messageForm.level].Count != 0)
                    {
                        MessageForm form = formsQueues[messageForm.level].Peek();
                        form.protectedShowDialog();
                        formsQueues[messageForm.level].Dequeue();
                    }
                }
                catch
                {
                    formsQueues[messageForm.level].Clear();
                    throw;
                }
            }
        }

        /// <summary>
        /// With no usable parent, or one owned by another thread, the dialog is shown without an
        /// owner. Otherwise the owner is the first owned form that is not a PopupMessageForm,
        /// falling back to the parent itself. This way the dialog is not tied to a popup.
        /// </summary>
        private void protectedShowDialog()
        {
            if (parentForm == null || parentForm.IsDisposed || parentForm.InvokeRequired)
            {
                this.BringToFront();
                this.ShowDialog();
            }
            else
            {
                parentForm.BringToFront();
                Form firstFormAfterPopups = parentForm;
                foreach (Form form in parentForm.OwnedForms)
                {
                    if (!(form is PopupMessageForm))
                    {
                        firstFormAfterPopups = form;
                        break;
                    }
                }
                ShowDialog(firstFormAfterPopups);
            }
        }

        /// <summary>
        /// Returns null for a null or disposed control instead of looking up its form.
        /// </summary>
        private static Form getCorrespondingParentForm(Control control)
        {
            if (control != null && !control.IsDisposed)
            {
                return control.FindForm();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Widens the form when the buttons control is wider than its holder. For example, a
        /// control 300 wide in a holder 200 wide gives a difference of 100. The form and its
        /// minimum width grow by 100, and the holder moves 100 to the left and widens by 100, so
        /// its right edge stays where it was.
        /// </summary>
        private void setProperButtons(IMessageFormButtonsControl buttons)
        {
            UserControl control = (UserControl)buttons;
            if (control.Width > this.panelButtonsHolder.Width)
            {
                int widthDifference = control.Width - this.panelButtonsHolder.Width;
                this.Width += widthDifference;
                this.MinimumSize = new Size(this.MinimumSize.Width + widthDifference, this.MinimumSize.Height);
                this.panelButtonsHolder.Location = new Point(this.panelButtonsHolder.Location.X - widthDifference, this.panelButtonsHolder.Location.Y);
                this.panelButtonsHolder.Width += widthDifference;
            }
            // The control is docked right, so any spare holder width stays on the left of the
            // buttons.
            control.Parent = this.panelButtonsHolder;
            control.Dock = DockStyle.Right;
        }

        /// <summary>
        /// An empty SuggestionsList collapses the suggestions pane. Otherwise each hyperlinked
        /// suggestion becomes one "- " line. The hyperlinked message text is then appended to the
        /// message box.
        /// </summary>
        private void setSuggestionsAndMessage()
        {
            ApplicationErrorException exc = (ApplicationErrorException)this.exception;

            if (exc.SuggestionsList.Count > 0)
            {
                string suggestionsText = "";

                foreach (string suggestion in exc.SuggestionsWithHyperlinks)
                    suggestionsText += "- " + suggestion + Environment.NewLine;
                ExtendedRichTextBox.AppendTextWithExternalLinks(this.richTextBoxSuggestions, suggestionsText, this.Font);
            }
            else
            {
                this.splitContainerContent.Panel2Collapsed = true;
            }

            ExtendedRichTextBox.AppendTextWithExternalLinks(this.richTextBoxMessage, ((ApplicationErrorException)this.exception).MessageWithHyperlinks, this.Font);
        }

        /// <summary>
        /// Release all resources.
        /// </summary>
        /// <param name="disposing">Specific to .NET dispose pattern.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
                // The events manager is disposed together with the designer components.
                this.eventsManager.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private System.Windows.Forms.LinkLabel linkLabelSupportInfos;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.Panel panelButtonsHolder;
        private System.Windows.Forms.SplitContainer splitContainerContent;
        private System.Windows.Forms.GroupBox groupBoxMessage;
        private System.Windows.Forms.GroupBox groupBoxSuggestions;
        private System.Windows.Forms.Label labelQuestion;
        private System.Windows.Forms.Label labelLevelImage;
        private System.Windows.Forms.Label labelTitle;
        private System.Diagnostics.EventLog eventLog1;
        private System.Windows.Forms.Button buttonCopySupportInfos;
        private System.Windows.Forms.Button buttonSendMail;
        private System.Windows.Forms.Panel panelMessage;
        private System.Windows.Forms.Panel panelSuggestions;
        private Norrizo.Tools.Gui.ExtendedRichTextBox richTextBoxMessage;
        private Norrizo.Tools.Gui.ExtendedRichTextBox richTextBoxSuggestions;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageForm));
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.splitContainerContent = new System.Windows.Forms.SplitContainer();
            this.groupBoxMessage = new System.Windows.Forms.GroupBox();
            this.panelMessage = new System.Windows.Forms.Panel();
            this.richTextBoxMessage = new Norrizo.Tools.Gui.ExtendedRichTextBox();
            this.groupBoxSuggestions = new System.Windows.Forms.GroupBox();
            this.panelSuggestions = new System.Windows.Forms.Panel();
            this.richTextBoxSuggestions = new Norrizo.Tools.Gui.ExtendedRichTextBox();
            this.labelQuestion = new System.Windows.Forms.Label();
            this.linkLabelSupportInfos = new System.Windows.Forms.LinkLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.buttonCopySupportInfos = new System.Windows.Forms.Button();
            this.buttonSendMail = new System.Windows.Forms.Button();
            this.panelButtonsHolder = new System.Windows.Forms.Panel();
            this.labelLevelImage = new System.Windows.Forms.Label();
            this.labelTitle = new System.Windows.Forms.Label();
            this.eventLog1 = new System.Diagnostics.EventLog();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.splitContainerContent.Panel1.SuspendLayout();
            this.splitContainerContent.Panel2.SuspendLayout();
            this.splitContainerContent.SuspendLayout();
            this.groupBoxMessage.SuspendLayout();
            this.panelMessage.SuspendLayout();
            this.groupBoxSuggestions.SuspendLayout();
            this.panelSuggestions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventLog1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerMain
            // 
            resources.ApplyResources(this.splitContainerMain, "splitContainerMain");
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.splitContainerContent);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.labelQuestion);
            resources.ApplyResources(this.splitContainerMain.Panel2, "splitContainerMain.Panel2");
            // 
            // splitContainerContent
            // 
            resources.ApplyResources(this.splitContainerContent, "splitContainerContent");
            this.splitContainerContent.Name = "splitContainerContent";
            // 
            // splitContainerContent.Panel1
            // 
            this.splitContainerContent.Panel1.Controls.Add(this.groupBoxMessage);
            // 
            // splitContainerContent.Panel2
            // 
            this.splitContainerContent.Panel2.Controls.Add(this.groupBoxSuggestions);
            // 
            // groupBoxMessage
            // 
            this.groupBoxMessage.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxMessage.Controls.Add(this.panelMessage);
            resources.ApplyResources(this.groupBoxMessage, "groupBoxMessage");
            this.groupBoxMessage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBoxMessage.Name = "groupBoxMessage";
            this.groupBoxMessage.TabStop = false;
            // 
            // panelMessage
            // 
            resources.ApplyResources(this.panelMessage, "panelMessage");
            this.panelMessage.Controls.Add(this.richTextBoxMessage);
            this.panelMessage.Name = "panelMessage";
            // 
            // richTextBoxMessage
            // 
            this.richTextBoxMessage.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBoxMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.richTextBoxMessage, "richTextBoxMessage");
            this.richTextBoxMessage.HiglightColor = Norrizo.Tools.Gui.RtfColor.White;
            this.richTextBoxMessage.Name = "richTextBoxMessage";
            this.richTextBoxMessage.ReadOnly = true;
            this.richTextBoxMessage.TextColor = Norrizo.Tools.Gui.RtfColor.Black;
            // 
            // groupBoxSuggestions
            // 
            this.groupBoxSuggestions.Controls.Add(this.panelSuggestions);
            resources.ApplyResources(this.groupBoxSuggestions, "groupBoxSuggestions");
            this.groupBoxSuggestions.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxSuggestions.Name = "groupBoxSuggestions";
            this.groupBoxSuggestions.TabStop = false;
            // 
            // panelSuggestions
            // 
            resources.ApplyResources(this.panelSuggestions, "panelSuggestions");
            this.panelSuggestions.Controls.Add(this.richTextBoxSuggestions);
            this.panelSuggestions.Name = "panelSuggestions";
            // 
            // richTextBoxSuggestions
            // 
            this.richTextBoxSuggestions.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBoxSuggestions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.richTextBoxSuggestions, "richTextBoxSuggestions");
            this.richTextBoxSuggestions.HiglightColor = Norrizo.Tools.Gui.RtfColor.White;
            this.richTextBoxSuggestions.Name = "richTextBoxSuggestions";
            this.richTextBoxSuggestions.ReadOnly = true;
            this.richTextBoxSuggestions.TextColor = Norrizo.Tools.Gui.RtfColor.Black;
            // 
            // labelQuestion
            // 
            resources.ApplyResources(this.labelQuestion, "labelQuestion");
            this.labelQuestion.Name = "labelQuestion";
            // 
            // linkLabelSupportInfos
            // 
            resources.ApplyResources(this.linkLabelSupportInfos, "linkLabelSupportInfos");
            this.linkLabelSupportInfos.Name = "linkLabelSupportInfos";
            this.linkLabelSupportInfos.TabStop = true;
            this.linkLabelSupportInfos.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSupportInfos_LinkClicked);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 500000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 100;
            this.toolTip.ShowAlways = true;
            // 
            // buttonCopySupportInfos
            // 
            resources.ApplyResources(this.buttonCopySupportInfos, "buttonCopySupportInfos");
            this.buttonCopySupportInfos.Image = global::Norrizo.Ralvivia.ClientControls.Properties.Resources.copy_16;
            this.buttonCopySupportInfos.Name = "buttonCopySupportInfos";
            this.toolTip.SetToolTip(this.buttonCopySupportInfos, resources.GetString("buttonCopySupportInfos.ToolTip"));
            this.buttonCopySupportInfos.UseVisualStyleBackColor = true;
            this.buttonCopySupportInfos.Click += new System.EventHandler(this.buttonCopySupportInfos_Click);
            // 
            // buttonSendMail
            // 
            resources.ApplyResources(this.buttonSendMail, "buttonSendMail");
            this.buttonSendMail.Image = global::Norrizo.Ralvivia.ClientControls.Properties.Resources.mail_16;
            this.buttonSendMail.Name = "buttonSendMail";
            this.toolTip.SetToolTip(this.buttonSendMail, resources.GetString("buttonSendMail.ToolTip"));
            this.buttonSendMail.UseVisualStyleBackColor = true;
            this.buttonSendMail.Click += new System.EventHandler(this.buttonSendMail_Click);
            // 
            // panelButtonsHolder
            // 
            resources.ApplyResources(this.panelButtonsHolder, "panelButtonsHolder");
            this.panelButtonsHolder.Name = "panelButtonsHolder";
            // 
            // labelLevelImage
            // 
            this.labelLevelImage.Image = global::Norrizo.Ralvivia.ClientControls.Properties.Resources.DsetaError;
            resources.ApplyResources(this.labelLevelImage, "labelLevelImage");
            this.labelLevelImage.Name = "labelLevelImage";
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.AutoEllipsis = true;
            this.labelTitle.Name = "labelTitle";
            // 
            // eventLog1
            // 
            this.eventLog1.SynchronizingObject = this;
            // 
            // MessageForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.buttonSendMail);
            this.Controls.Add(this.buttonCopySupportInfos);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelLevelImage);
            this.Controls.Add(this.panelButtonsHolder);
            this.Controls.Add(this.splitContainerMain);
            this.Controls.Add(this.linkLabelSupportInfos);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageForm";
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.ResumeLayout(false);
            this.splitContainerContent.Panel1.ResumeLayout(false);
            this.splitContainerContent.Panel2.ResumeLayout(false);
            this.splitContainerContent.ResumeLayout(false);
            this.groupBoxMessage.ResumeLayout(false);
            this.panelMessage.ResumeLayout(false);
            this.groupBoxSuggestions.ResumeLayout(false);
            this.panelSuggestions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.eventLog1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
