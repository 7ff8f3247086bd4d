using System.Drawing;

namespace Norrizo.Tools.Gui
{
	/// <summary>
	/// Severity of a message form: chooses its label, icon and how it is logged.
	/// </summary>
	public enum MessageFormLevel
	{
		Information,
		Question,
		Warning,
		Error,
		AdministratorInfo,
		DsetaError,
		CodeError,
		CodeDebug
	}

	/// <summary>
	/// Standard buttons of a message form.
	/// </summary>
	public enum MessageFormButtons
	{
		OK,
		OKCancel,
		YesNo,
		YesNoCancel,
		YesCancel,
		Continue_Cancel,
		ExitNoExit
	}

	/// <summary>
	/// Button chosen in a message form; button1..button5 are the custom buttons in their order.
	/// </summary>
	public enum MessageFormDialogResult
	{
		Ok,
		Cancel,
		Yes,
		No,
		Continue,
		button1,
		button2,
		button3,
		button4,
		button5
	}

	/// <summary>
	/// When a busy form, once its work is over, waits for the user to close it instead of closing
	/// itself.
	/// </summary>
	public enum ConfirmOnExit
	{
		Never,
		Always,
		OnDoWorkCompletedWithError,
		onCancellationAsked
	}

	/// <summary>
	/// Colours of the rich text boxes.
	/// </summary>
	public enum RtfColor
	{
		Black,
		White,
		Red,
		Blue
	}

	/// <summary>
	/// Strength of a password, shown by MessageManager.SetPasswordSecurityLevel.
	/// </summary>
	public enum SecurityLevel
	{
		Unknown,
		VeryWeak,
		Weak,
		Medium,
		Strong,
		StrongRalvivia
	}

	/// <summary>
	/// Kind of the message a MessageManager shows on a control.
	/// </summary>
	public enum MessageType
	{
		None,
		Modified,
		Mandatory,
		Warning,
		Error
	}

	/// <summary>
	/// Buttons control of a message form: its Result is the button the user chose.
	/// </summary>
	public interface IMessageFormButtonsControl
	{
		MessageFormDialogResult Result { get; }
	}

	/// <summary>
	/// Item of an ExtendedComboBox, drawn with its icon.
	/// </summary>
	public interface IComboBoxItem
	{
		Image Icon { get; }
	}
}
