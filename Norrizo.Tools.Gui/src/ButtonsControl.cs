using System;
using System.Drawing;
using System.Windows.Forms;

namespace Norrizo.Tools.Gui
{
	/// <summary>
	/// A row of buttons, right aligned, each closing its form with its own result. Closing the
	/// form otherwise leaves the result given as default (Cancel for the standard sets).
	/// </summary>
	public class ButtonsControl : UserControl, IMessageFormButtonsControl
	{
		private MessageFormDialogResult result;
		private readonly FlowLayoutPanel panel = new FlowLayoutPanel();

		public ButtonsControl(MessageFormDialogResult defaultResult)
		{
			this.result = defaultResult;
			this.panel.Dock = DockStyle.Fill;
			this.panel.FlowDirection = FlowDirection.RightToLeft;
			this.panel.WrapContents = false;
			this.Controls.Add(this.panel);
			this.Height = 35;
			this.Width = 10;
		}

		public MessageFormDialogResult Result
		{
			get { return result; }
		}

		/// <summary>
		/// The first added button, the form's default (accept) button.
		/// </summary>
		public Button FirstButton { get; private set; }

		/// <summary>
		/// Adds a button on the left of the previous ones.
		/// </summary>
		public Button AddButton(string text, Image image, MessageFormDialogResult buttonResult)
		{
			Button button = new Button();
			button.Text = text;
			button.AutoSize = true;
			button.MinimumSize = new Size(80, 26);
			if (image != null)
			{
				button.Image = image;
				button.TextImageRelation = TextImageRelation.ImageBeforeText;
			}
			button.Click += delegate
			{
				this.result = buttonResult;
				Form form = this.FindForm();
				if (form != null)
					form.DialogResult = DialogResult.OK;
			};
			// Right-to-left flow: the first added button ends on the right, so buttons are
			// inserted at the start to keep the given order from left to right.
			this.panel.Controls.Add(button);
			this.panel.Controls.SetChildIndex(button, 0);
			if (this.FirstButton == null)
				this.FirstButton = button;
			this.Width += Math.Max(button.PreferredSize.Width, 80) + button.Margin.Horizontal;
			return button;
		}
	}

	/// <summary>
	/// The single OK button.
	/// </summary>
	public class ButtonsOkControl : ButtonsControl
	{
		public ButtonsOkControl() : base(MessageFormDialogResult.Ok)
		{
			AddButton("OK", null, MessageFormDialogResult.Ok);
		}
	}

	/// <summary>
	/// Buttons given by a CustomButtons, giving button1..button5; closing the form gives the last.
	/// </summary>
	public class ButtonsCustom1 : ButtonsControl
	{
		private static readonly MessageFormDialogResult[] results = new MessageFormDialogResult[] {
			MessageFormDialogResult.button1, MessageFormDialogResult.button2, MessageFormDialogResult.button3,
			MessageFormDialogResult.button4, MessageFormDialogResult.button5 };

		public ButtonsCustom1(CustomButtons customButtons) : base(results[customButtons.Count - 1])
		{
			for (int i = 0; i < customButtons.Count; i++)
			{
				AddButton(customButtons.GetText(i), customButtons.GetImage(i), results[i]);
			}
		}
	}
}
