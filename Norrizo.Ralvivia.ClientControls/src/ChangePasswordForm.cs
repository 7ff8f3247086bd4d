/*
 * Runs a modal dialog that shows a read-only login and collects the old, new and confirmation
 * passwords. The designer part wires the buttons and the new-password TextChanged and Leave
 * events, and the constructor registers the Leave handlers for the old and confirmation boxes
 * through the EventsManager. Each Leave handler checks one field and sets or clears an error tag
 * on the hidden label beside it, while TextChanged shows the strength of the new password on that
 * same label. OK runs the cross-field checks and closes with DialogResult.OK, after which callers
 * read the password properties.
 */
using System;
using System.Windows.Forms;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;

namespace Norrizo.Ralvivia.ClientControls
{
    public partial class ChangePasswordForm : Form
    {
        /// <summary>
        /// initializes a new instance of the <see cref="ChangePasswordForm"/> class.
        /// </summary>
        /// <param name="login">the login.</param>
        public ChangePasswordForm(string login)
        {
            // Must run first, because the Login setter and the Register calls below use text boxes
            // that are created there.
            this.InitializeComponent();

            // The designer's Dispose disposes this MessageManager and its ToolTip, so the form
            // owns both.
            this.messageManager = new MessageManager(new ExtendedToolTip(0, 5000));

            this.eventsManager = new EventsManager();

            this.Login = login;
            // The new-password Leave handler is wired in the designer instead, so every field gets
            // exactly one Leave check.
            this.eventsManager.Register(this.textBoxOldPassword, "Leave", new EventHandler(this.textBoxOldPassword_Leave));
            this.eventsManager.Register(this.textBoxConfirmPassword, "Leave", new EventHandler(this.textBoxConfirmPassword_Leave));
        }

        /// <summary>
        /// Gets or sets the login.
        /// </summary>
        /// <value>the login.</value>
        public string Login
        {
            get { return this.textBoxLogin.Text; }
            // Private setter: the login is only set once, from the constructor, and the box is
            // read-only and skipped by Tab.
            private set { this.textBoxLogin.Text = value; }
        }

        /// <summary>
        /// Gets the password.
        /// </summary>
        /// <value>the password.</value>
        public string OldPassword
        {
            get { return this.textBoxOldPassword.Text; }
        }

        /// <summary>
        /// Gets the new password.
        /// </summary>
        /// <value>the new password.</value>
        public string NewPassword
        {
            get { return this.textBoxNewPassword.Text; }
        }

        /// <summary>
        /// Gets the confirm password.
        /// </summary>
        /// <value>the confirm password.</value>
        public string ConfirmPassword
        {
            get { return this.textBoxConfirmPassword.Text; }
        }

        public bool PasswordsAreEqual
        {
            // C# string == is ordinal and case-sensitive, so "Abc" and "abc" differ, and two empty
            // boxes count as equal.
            get { return this.NewPassword == this.ConfirmPassword; }
        }

        private void textBoxConfirmPassword_Leave(object sender, EventArgs e)
        {
            // Passing null and false clears the tag. For example, "secret1" and "secret2" set the
            // error, and retyping "secret1" clears it.
            if (this.textBoxConfirmPassword.Text != this.textBoxNewPassword.Text)
            {
                this.messageManager.SetErrorTag(this.fakeControlConfirmPwd, Internationalization.Properties.Resources.PasswordNewDifferentFromConfirmed, true);
            }
            else
            {
                this.messageManager.SetErrorTag(this.fakeControlConfirmPwd, null, false);
            }
        }

        private void textBoxOldPassword_Leave(object sender, EventArgs e)
        {
            // The minimum is 6 characters: "12345" (5) gets the error and "123456" passes. An
            // empty box also gets the error.
            if (this.textBoxOldPassword.Text.Length < 6)
            {
                this.messageManager.SetErrorTag(this.fakeControlOldPwd, Internationalization.Properties.Resources.PasswordMinLength, true);
            }
            else
            {
                this.messageManager.SetErrorTag(this.fakeControlOldPwd, null, false);
            }
        }

        private void textBoxNewPassword_Leave(object sender, EventArgs e)
        {
            // Uses the same 6-character rule as the old password, but puts the tag on
            // fakeControlForNewPass, the label that TextChanged also uses for strength.
            if (this.textBoxNewPassword.Text.Length < 6)
            {
                this.messageManager.SetErrorTag(this.fakeControlForNewPass, Internationalization.Properties.Resources.PasswordMinLength, true);
            }
            else
            {
                this.messageManager.SetErrorTag(this.fakeControlForNewPass, null, false);
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Both checks throw resource keys that are caught below, so a failed check shows a
                // message and leaves the dialog open.
                if (PasswordsAreEqual == false) throw new Data.ApplicationErrorException("PasswordNewDifferentFromConfirmed");
                // Rejects an unchanged password: old "secret1" and new "secret1" are refused even
                // when confirmation matches.
                if (this.textBoxOldPassword.Text == this.textBoxNewPassword.Text) throw new Data.ApplicationErrorException("PasswordHasNotChanged");

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception x)
            {
                // Any exception, including the two thrown above, is reported under
                // PasswordResetError. DialogResult stays unset, so the form remains open.
                MessageForm.Show(this, Internationalization.Properties.Resources.PasswordResetError, x);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // buttonCancel already carries DialogResult.Cancel. When all three boxes are empty it
            // is replaced by Abort, so the caller sees Abort for a dialog left untouched and
            // Cancel otherwise.
            if (string.IsNullOrEmpty(this.textBoxConfirmPassword.Text) && string.IsNullOrEmpty(this.textBoxNewPassword.Text) && string.IsNullOrEmpty(this.textBoxOldPassword.Text))
            {
                this.DialogResult = DialogResult.Abort;
            }
        }

        private void textBoxNewPassword_TextChanged(object sender, System.EventArgs e)
        {
            // Recomputed on every keystroke, so the shown level always matches the current text.
            SecurityLevel newPasswordSecurityLevel = PasswordControl.GetPasswordSecurityLevel(this.textBoxNewPassword.Text);
            this.messageManager.SetPasswordSecurityLevel(fakeControlForNewPass, newPasswordSecurityLevel);
        }
    }
}
