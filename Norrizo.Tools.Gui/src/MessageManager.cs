/*
 * Keeps, for each control, a map from tag kind to message. It shows the most serious tag through
 * one ErrorProvider icon, and setTag recomputes that after every change. A temporary error is an
 * error tag paired with a Windows Forms timer that clears it after three seconds, one timer per
 * control. Tool tip texts go to the ExtendedToolTip given at construction and are skipped when it
 * is null. Read-only controls are only recorded in a list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Norrizo.Tools.Gui
{
	/// <summary>
	/// Shows messages on controls: a tool tip text, and error, warning, mandatory, modified,
	/// read-only and password strength tags shown by an error provider icon. When a control has
	/// several tags, the most serious one shows: error, then warning, mandatory, modified.
	/// </summary>
	public class MessageManager : IDisposable
	{
		private readonly ExtendedToolTip toolTip;
		private readonly ErrorProvider errorProvider = new ErrorProvider();
		/// <summary>
		/// Each inner map holds only active tags. An empty string stands for a tag with no text.
		/// </summary>
		private readonly Dictionary<Control, Dictionary<MessageType, string>> tags = new Dictionary<Control, Dictionary<MessageType, string>>();
		private readonly List<Control> readonlyControls = new List<Control>();
		private readonly Dictionary<Control, Timer> temporaryErrors = new Dictionary<Control, Timer>();

		public MessageManager(ExtendedToolTip toolTip)
		{
			this.toolTip = toolTip;
			this.errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
		}

		public ExtendedToolTip ToolTip
		{
			get { return toolTip; }
		}

		public void SetToolTip(Control control, string caption)
		{
			if (toolTip != null)
				toolTip.SetToolTip(control, caption);
		}

		public void SetErrorTag(Control control, string message, bool active)
		{
			setTag(control, MessageType.Error, message, active);
		}

		/// <summary>
		/// An error tag that goes away by itself after a few seconds.
		/// </summary>
		public void SetTemporaryErrorTag(Control control, string message, bool active)
		{
			Timer timer;
			// Any earlier timer is dropped first, so a new call restarts the three-second
			// countdown and the old timer can't clear the new tag. Calling with active false
			// cancels the timer and removes the error at once.
			if (temporaryErrors.TryGetValue(control, out timer))
			{
				timer.Dispose();
				temporaryErrors.Remove(control);
			}
			SetErrorTag(control, message, active);
			if (active)
			{
				timer = new Timer();
				timer.Interval = 3000;
				// Tick runs on the GUI thread. The timer disposes itself and clears only the error
				// tag, so other tags on the control stay shown.
				timer.Tick += delegate
				{
					timer.Dispose();
					temporaryErrors.Remove(control);
					SetErrorTag(control, null, false);
				};
				temporaryErrors[control] = timer;
				timer.Start();
			}
		}

		public void SetWarningTag(Control control, string message, bool active)
		{
			setTag(control, MessageType.Warning, message, active);
		}

		public void SetMandatoryTag(Control control, bool active)
		{
			// With an empty message, the icon text falls back to the tag name, Mandatory.
			setTag(control, MessageType.Mandatory, "", active);
		}

		public void SetMandatoryTag(Control control, string message, bool active)
		{
			setTag(control, MessageType.Mandatory, message, active);
		}

		public bool GetMandatoryTag(Control control)
		{
			Dictionary<MessageType, string> controlTags;
			return tags.TryGetValue(control, out controlTags) && controlTags.ContainsKey(MessageType.Mandatory);
		}

		public void SetModifiedTag(Control control, object oldValue, bool active)
		{
			// The old value's text becomes the message. A null old value gives an empty message,
			// which is shown as Modified.
			setTag(control, MessageType.Modified, oldValue == null ? "" : oldValue.ToString(), active);
		}

		public void AddReadonlyTag(Control control)
		{
			if (!readonlyControls.Contains(control))
				readonlyControls.Add(control);
		}

		public void RemoveReadonlyTag(Control control)
		{
			readonlyControls.Remove(control);
		}

		/// <summary>
		/// Shows the strength of a password as a warning (weak) or a message (medium and above).
		/// </summary>
		public void SetPasswordSecurityLevel(Control control, SecurityLevel securityLevel)
		{
			bool weak = securityLevel == SecurityLevel.VeryWeak || securityLevel == SecurityLevel.Weak;
			// A weak level sets a warning holding the level name. Any other level removes that
			// warning and, unless it is Unknown, puts the level name in the tool tip.
			setTag(control, MessageType.Warning, securityLevel.ToString(), weak);
			if (!weak)
				toolTipOrNothing(control, securityLevel == SecurityLevel.Unknown ? null : securityLevel.ToString());
		}

		/// <summary>
		/// The message of the most serious tag shown on the control, or null.
		/// </summary>
		public string GetMessage(Control control)
		{
			MessageType type = GetMessageType(control);
			// Indexing can't fail here, because GetMessageType only returns a kind present in the
			// control's map.
			return type == MessageType.None ? null : tags[control][type];
		}

		public MessageType GetMessageType(Control control)
		{
			Dictionary<MessageType, string> controlTags;
			if (!tags.TryGetValue(control, out controlTags))
				return MessageType.None;
			// The order of this array sets the precedence: an error hides a warning, a warning
			// hides mandatory, and mandatory hides modified.
			foreach (MessageType type in new MessageType[] { MessageType.Error, MessageType.Warning, MessageType.Mandatory, MessageType.Modified })
			{
				if (controlTags.ContainsKey(type))
					return type;
			}
			return MessageType.None;
		}

		private void setTag(Control control, MessageType type, string message, bool active)
		{
			Dictionary<MessageType, string> controlTags;
			if (!tags.TryGetValue(control, out controlTags))
			{
				controlTags = new Dictionary<MessageType, string>();
				tags[control] = controlTags;
			}
			if (active)
				controlTags[type] = message ?? "";
			else
				controlTags.Remove(type);
			MessageType shown = GetMessageType(control);
			string text = shown == MessageType.None ? "" : controlTags[shown];
			// Example: a control with Mandatory "" and Modified "12" shows the text Mandatory.
			// When no tag is left, the error is set to an empty string, which hides the icon.
			errorProvider.SetError(control, shown != MessageType.None && text == "" ? shown.ToString() : text);
		}

		private void toolTipOrNothing(Control control, string text)
		{
			if (toolTip != null && text != null)
				toolTip.SetToolTip(control, text);
		}

		public void Dispose()
		{
			// The tool tip came from the caller and isn't disposed here.
			foreach (Timer timer in temporaryErrors.Values)
				timer.Dispose();
			temporaryErrors.Clear();
			errorProvider.Dispose();
		}
	}
}
