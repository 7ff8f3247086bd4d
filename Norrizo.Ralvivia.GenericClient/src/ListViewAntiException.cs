/*
 * A ListView that catches any exception raised while handling a window message and writes it to
 * trace output instead of letting it propagate.
 */
using System;
using System.Windows.Forms;

namespace Norrizo.Ralvivia.GenericClient
{
	/// <summary>
	/// Description of ListViewAntiException.
	/// </summary>
    class ListViewAntiException : ListView
    {
        protected override void WndProc(ref Message m)
        {
            try
            {
                base.WndProc(ref m);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }
    }
}
