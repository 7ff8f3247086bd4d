using System.Windows.Forms;

using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.ClientControls {
    /// <summary>
    /// This interface contain only public method that can be called
    /// by an impression in a binding
    /// </summary>
    public interface IPasswordControl : ITextBoxControl {
        /// <summary>
        /// The message manager is used to report the strength of the password against the required
        /// security level.
        /// </summary>
        void SetPasswordSecurityLevel(MessageManager messageManager, SecurityLevel securityLevel);

        void ResetControl();

        SecurityLevel PasswordSecurityLevel { get; }

        /// <summary>
        /// The encrypted and hashed flags describe how the stored password is held, and
        /// CryptedValue holds that stored form.
        /// </summary>
        bool IsEncrypted { get; set; }

        string CryptedValue { get; set; }

        bool IsHashed { get; set; }

        /// <summary>
        /// PasswordGivenTwice is true when the password was entered twice, for example as a
        /// confirmation.
        /// </summary>
        bool PasswordGivenTwice { get; }

        /// <summary>
        /// Lets the caller report whether the password passed its constraint checks.
        /// </summary>
        void ReportContraintsAreChecked(bool areSuccessfullyChecked);
    }
}
