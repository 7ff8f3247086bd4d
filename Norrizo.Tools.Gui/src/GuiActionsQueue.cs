using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Norrizo.Tools.Gui
{
	/// <summary>
	/// Runs actions on the GUI thread of a parent form from any thread. Actions asked before the
	/// form has its handle wait and run, in order, once it has one.
	/// </summary>
	public class GuiActionsQueue : IDisposable
	{
		private readonly Form parentForm;
		private readonly Queue<KeyValuePair<Delegate, object[]>> pending = new Queue<KeyValuePair<Delegate, object[]>>();
		private readonly object locker = new object();
		private bool disposed;

		public GuiActionsQueue(Form parentForm)
		{
			this.parentForm = parentForm;
			this.parentForm.HandleCreated += new EventHandler(parentForm_HandleCreated);
		}

		/// <summary>
		/// True when actions run at once: the form has a handle and is not disposed.
		/// </summary>
		public bool IsParentFormReady
		{
			get { return !disposed && parentForm.IsHandleCreated && !parentForm.IsDisposed; }
		}

		/// <summary>
		/// Runs method with args on the thread of control (or of the parent form), without waiting.
		/// </summary>
		public void Execute(Control control, Delegate method, params object[] args)
		{
			lock (locker)
			{
				if (disposed)
					return;
				if (!IsParentFormReady)
				{
					pending.Enqueue(new KeyValuePair<Delegate, object[]>(method, args));
					return;
				}
			}
			Control target = control != null && control.IsHandleCreated && !control.IsDisposed ? control : parentForm;
			target.BeginInvoke(method, args);
		}

		private void parentForm_HandleCreated(object sender, EventArgs e)
		{
			lock (locker)
			{
				while (pending.Count > 0)
				{
					KeyValuePair<Delegate, object[]> action = pending.Dequeue();
					parentForm.BeginInvoke(action.Key, action.Value);
				}
			}
		}

		public void Dispose()
		{
			lock (locker)
			{
				disposed = true;
				pending.Clear();
			}
			parentForm.HandleCreated -= new EventHandler(parentForm_HandleCreated);
		}
	}
}
