/*
 * Builds a fixed dialog with a level icon, a wrapping message label and a buttons control, shows
 * it modally, and returns the result the buttons control holds after it closes. The static Show
 * overloads all lead to the five-argument one, which first moves to the parent's thread when
 * needed. The level and button helpers are public so other message forms can share the same
 * labels, icons and buttons. GetCorrespondingControl also sets the form's accept button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Tools.Common;

namespace Norrizo.Tools.Gui
{
	/// <summary>
	/// A plain message box showing a level icon, a title, a message and the chosen buttons.
	/// Also gives the labels, icons and buttons controls that richer message forms use.
	/// </summary>
	public class SimpleMessageForm : Form
	{
		private readonly IMessageFormButtonsControl buttons;

		private SimpleMessageForm(string title, string message, MessageFormLevel level, MessageFormButtons buttons)
		{
			// A null title falls back to the level's label; Error and DsetaError share the error
			// label.
			this.Text = title != null ? title : GetLevelLabel(level);
			this.Icon = GetLevelIcon(level);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.AutoSize = true;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.Padding = new Padding(10);

			PictureBox picture = new PictureBox();
			picture.Image = GetLevelImage(level);
			picture.SizeMode = PictureBoxSizeMode.AutoSize;
			picture.Location = new Point(10, 10);
			Label label = new Label();
			label.Text = message;
			label.AutoSize = true;
			// Width 500 with height 0 makes the label wrap at 500 px and grow as tall as needed.
			label.MaximumSize = new Size(500, 0);
			label.Location = new Point(60, 15);
			this.Controls.Add(picture);
			this.Controls.Add(label);

			this.buttons = GetCorrespondingControl(this, buttons);
			Control buttonsControl = (Control)this.buttons;
			// Right-aligns the buttons with the end of the label, but never left of 10. Their top
			// is 25 px below the label and at least 60, so they stay below the icon. Example: a
			// 300×40 label and 170 px wide buttons give (190, 65).
			buttonsControl.Location = new Point(Math.Max(60 + label.PreferredSize.Width - buttonsControl.Width, 10), Math.Max(label.PreferredSize.Height + 25, 60));
			this.Controls.Add(buttonsControl);
		}

		#region Show

		public static MessageFormDialogResult Show(Form parentForm, Exception exception)
		{
			return Show(parentForm, null, exception);
		}

		public static MessageFormDialogResult Show(Form parentForm, string title, Exception exception)
		{
			// The exception is logged before the dialog opens, and only its Message is shown.
			Log.CodeError(title, exception);
			return Show(parentForm, title, exception.Message, MessageFormLevel.Error, MessageFormButtons.OK);
		}

		public static MessageFormDialogResult Show(Form parentForm, string title, string message, MessageFormLevel level)
		{
			return Show(parentForm, title, message, level, MessageFormButtons.OK);
		}

		/// <summary>
		/// Shows the message modally over parentForm (on its thread) and returns the chosen button.
		/// </summary>
		public static MessageFormDialogResult Show(Form parentForm, string title, string message, MessageFormLevel level, MessageFormButtons buttons)
		{
			if (parentForm != null && !parentForm.IsDisposed && parentForm.InvokeRequired)
			{
				// When called from another thread, Invoke runs this same method on the parent's
				// thread. It blocks until the dialog closes and returns that dialog's result.
				return (MessageFormDialogResult)parentForm.Invoke(new Func<Form, string, string, MessageFormLevel, MessageFormButtons, MessageFormDialogResult>(Show), parentForm, title, message, level, buttons);
			}
			using (SimpleMessageForm form = new SimpleMessageForm(title, message, level, buttons))
			{
				// A null or disposed parent gives an unowned dialog.
				if (parentForm != null && !parentForm.IsDisposed)
					form.ShowDialog(parentForm);
				else
					form.ShowDialog();
				// Read before the using block disposes the form.
				return form.buttons.Result;
			}
		}

		#endregion

		#region Levels and buttons

		public static string GetLevelLabel(MessageFormLevel level)
		{
			switch (level)
			{
				case MessageFormLevel.Question:
					return Resources.InformationLevelQuestion;
				case MessageFormLevel.Warning:
					return Resources.InformationLevelWarning;
				case MessageFormLevel.Error:
				case MessageFormLevel.DsetaError:
					return Resources.InformationLevelError;
				case MessageFormLevel.CodeError:
					return Resources.InformationLevelInternalError;
				default:
					return Resources.InformationLevelInformation;
			}
		}

		public static Icon GetLevelIcon(MessageFormLevel level)
		{
			switch (level)
			{
				case MessageFormLevel.Question:
					return SystemIcons.Question;
				case MessageFormLevel.Warning:
					return SystemIcons.Warning;
				case MessageFormLevel.Error:
				case MessageFormLevel.DsetaError:
				case MessageFormLevel.CodeError:
					return SystemIcons.Error;
				default:
					return SystemIcons.Information;
			}
		}

		public static Image GetLevelImage(MessageFormLevel level)
		{
			// Each call makes a new bitmap from the shared system icon.
			return GetLevelIcon(level).ToBitmap();
		}

		/// <summary>
		/// The buttons control for standard buttons. Closing the form without a button gives
		/// Cancel, or No when there is no Cancel button, or Ok for the single OK button. The first
		/// button is the form's accept button.
		/// </summary>
		public static IMessageFormButtonsControl GetCorrespondingControl(Form form, MessageFormButtons buttons)
		{
			ButtonsControl control;
			switch (buttons)
			{
				case MessageFormButtons.OKCancel:
					control = new ButtonsControl(MessageFormDialogResult.Cancel);
					control.AddButton("OK", null, MessageFormDialogResult.Ok);
					control.AddButton("Cancel", null, MessageFormDialogResult.Cancel);
					break;
				case MessageFormButtons.YesNo:
					control = new ButtonsControl(MessageFormDialogResult.No);
					control.AddButton(Resources.MessageBoxYes, null, MessageFormDialogResult.Yes);
					control.AddButton(Resources.MessageBoxNo, null, MessageFormDialogResult.No);
					break;
				case MessageFormButtons.YesNoCancel:
					control = new ButtonsControl(MessageFormDialogResult.Cancel);
					control.AddButton(Resources.MessageBoxYes, null, MessageFormDialogResult.Yes);
					control.AddButton(Resources.MessageBoxNo, null, MessageFormDialogResult.No);
					control.AddButton("Cancel", null, MessageFormDialogResult.Cancel);
					break;
				case MessageFormButtons.YesCancel:
					control = new ButtonsControl(MessageFormDialogResult.Cancel);
					control.AddButton(Resources.MessageBoxYes, null, MessageFormDialogResult.Yes);
					control.AddButton("Cancel", null, MessageFormDialogResult.Cancel);
					break;
				case MessageFormButtons.Continue_Cancel:
					control = new ButtonsControl(MessageFormDialogResult.Cancel);
					control.AddButton("Continue", null, MessageFormDialogResult.Continue);
					control.AddButton("Cancel", null, MessageFormDialogResult.Cancel);
					break;
				case MessageFormButtons.ExitNoExit:
					control = new ButtonsControl(MessageFormDialogResult.Cancel);
					// Exit gives Cancel and Don't exit gives Continue. Closing the window also
					// gives Cancel, the same as Exit.
					control.AddButton("Exit", null, MessageFormDialogResult.Cancel);
					control.AddButton("Don't exit", null, MessageFormDialogResult.Continue);
					break;
				default:
					// OK and any other value get the single OK button.
					control = new ButtonsOkControl();
					break;
			}
			form.AcceptButton = control.FirstButton;
			return control;
		}

		public static IMessageFormButtonsControl GetCorrespondingControl(Form form, CustomButtons customButtons)
		{
			// The form isn't used here, so unlike the standard sets, no accept button is set.
			return new ButtonsCustom1(customButtons);
		}

		#endregion
	}
}
