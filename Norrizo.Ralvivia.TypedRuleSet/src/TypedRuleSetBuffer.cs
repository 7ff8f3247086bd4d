/*
 * Owns an InputBuffer over the rule set's WritableNodeSet only when the rule set is not already
 * buffered at construction; otherwise the buffer stays null and Send and Dispose do nothing. The
 * owning instance registers itself with the rule set and must be disposed to remove the buffer
 * from the nodes and unregister.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	#region TypedRuleSetBuffer
	public class TypedRuleSetBuffer : IDisposable
	{
		private readonly TypedRuleSet typedRuleSet;
		internal readonly System.Threading.Thread CreationThread;
		internal readonly WritableNodeSet.InputBuffer InputBuffer;
		private readonly bool handlesBuffer;

		public TypedRuleSetBuffer(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
			// handlesBuffer is fixed here, so a later change to IsBuffered does not alter what
			// Send or Dispose do.
			this.handlesBuffer = !typedRuleSet.IsBuffered;

			CreationThread = System.Threading.Thread.CurrentThread;
			if (handlesBuffer)
			{
				this.InputBuffer = new WritableNodeSet.InputBuffer(typedRuleSet.WritableNodeSet);
				typedRuleSet.RegisterBuffer(this);
			}
			else
			{
				this.InputBuffer = null;
			}
		}

		/// <summary>
		/// Sends data to the input buffer for the sync process.
		/// </summary>
		public void Send(HeapNode roleNode)
		{
			if (handlesBuffer)
			{
				InputBuffer.Send(roleNode);
			}
		}

		public void Send()
		{
			Send(typedRuleSet.RoleNode);
		}

		public void Dispose()
		{
			if (handlesBuffer)
			{
				InputBuffer.RemoveFromNodes();
				typedRuleSet.UnregisterBuffer(this);
			}
		}
	}
	#endregion
}
