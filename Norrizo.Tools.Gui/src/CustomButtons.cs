using System;
using System.Collections.Generic;
using System.Drawing;

namespace Norrizo.Tools.Gui
{
	/// <summary>
	/// Custom buttons of a message form, given as texts each optionally followed by its image,
	/// e.g. new CustomButtons("Retry", retryImage, "Cancel"). The n-th button gives buttonN.
	/// </summary>
	public class CustomButtons
	{
		private readonly List<string> texts = new List<string>();
		private readonly List<Image> images = new List<Image>();

		public CustomButtons(params object[] textsAndImages)
		{
			foreach (object o in textsAndImages)
			{
				if (o is Image)
				{
					if (images.Count == 0)
						throw new ArgumentException("An image must follow a button text.");
					images[images.Count - 1] = (Image)o;
				}
				else
				{
					texts.Add(Convert.ToString(o));
					images.Add(null);
				}
			}
			if (texts.Count == 0 || texts.Count > 5)
				throw new ArgumentException("From 1 to 5 custom buttons are allowed.");
		}

		public int Count
		{
			get { return texts.Count; }
		}

		public string GetText(int index)
		{
			return texts[index];
		}

		public Image GetImage(int index)
		{
			return images[index];
		}
	}
}
