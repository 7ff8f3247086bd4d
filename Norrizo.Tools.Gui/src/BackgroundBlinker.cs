using System;
using System.Drawing;
using System.Windows.Forms;

namespace Norrizo.Tools.Gui
{
	/// <summary>
	/// Makes the background of a control blink: it fades to BlinkingColor and back, IterationsCount
	/// times, each in IterationDelay milliseconds drawn in SmoothnessLevel steps each way.
	/// </summary>
	public class BackgroundBlinker : IDisposable
	{
		private readonly Control control;
		private readonly Timer timer = new Timer();
		private Color originalColor;
		private int step;
		private int iteration;

		public Color BlinkingColor = Color.Orange;
		public int IterationDelay = 500;
		public int IterationsCount = 3;
		public int SmoothnessLevel = 5;
		/// <summary>
		/// When true, the control stays on BlinkingColor after the last iteration.
		/// </summary>
		public bool StopOnBlinkingColor = true;

		public BackgroundBlinker(Control control)
		{
			this.control = control;
			this.timer.Tick += new EventHandler(timer_Tick);
		}

		public void StartBlinking()
		{
			if (timer.Enabled)
				StopBlinking(false);
			originalColor = control.BackColor;
			step = 0;
			iteration = 0;
			timer.Interval = Math.Max(IterationDelay / (2 * Math.Max(SmoothnessLevel, 1)), 1);
			timer.Start();
		}

		/// <summary>
		/// Stops and gives back the original colour, or the blinking one if asked.
		/// </summary>
		public void StopBlinking(bool onBlinkingColor)
		{
			if (!timer.Enabled)
				return;
			timer.Stop();
			if (!control.IsDisposed)
				control.BackColor = onBlinkingColor ? BlinkingColor : originalColor;
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			if (control.IsDisposed)
			{
				timer.Stop();
				return;
			}
			int steps = Math.Max(SmoothnessLevel, 1);
			step++;
			// Steps 1..steps go towards the blinking colour, the next ones come back.
			int distance = step <= steps ? step : 2 * steps - step;
			if (iteration == IterationsCount - 1 && StopOnBlinkingColor && step == steps)
			{
				control.BackColor = BlinkingColor;
				timer.Stop();
				return;
			}
			control.BackColor = mix(originalColor, BlinkingColor, (float)distance / steps);
			if (step >= 2 * steps)
			{
				step = 0;
				iteration++;
				if (iteration >= IterationsCount)
				{
					timer.Stop();
					control.BackColor = originalColor;
				}
			}
		}

		private static Color mix(Color from, Color to, float ratio)
		{
			return Color.FromArgb(
				(int)(from.R + (to.R - from.R) * ratio),
				(int)(from.G + (to.G - from.G) * ratio),
				(int)(from.B + (to.B - from.B) * ratio));
		}

		public void Dispose()
		{
			StopBlinking(false);
			timer.Dispose();
		}
	}
}
