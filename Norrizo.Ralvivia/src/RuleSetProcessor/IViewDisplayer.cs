using System;
using System.Windows.Forms;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
    // Interface for all displayed objects
    public interface IViewDisplayer : IDisposable
    {
        // Event called  by the object when disposed
        event EventHandler Disposed;

        // Indicate that displayers should no longer init
        void StopInit();

        // Gets the displayed control
        object GetControl();

        // Indicates if the displayer contains cached data
        bool HasCache
        {
            // Indicates that the displayer holds data that can go stale, as opposed to showing
            // only live data.
            get;
        }

        // Indicate that the displayer is obsolete
        bool IsObsolete
        {
            // Once this is true the displayer no longer reflects current data and should be
            // replaced rather than reused.
            get;
        }

        // Give the focus to next or previous container
        bool MoveToNextMainContainer(bool forward);

        // Change the grid mode
        void ChangeGridMode(Norrizo.Ralvivia.RuleSetProcessor.GridDisplayingMode mode);

        // Indicates that the object should refresh it's treeview icons
        void RefreshTreeViewIcons(BaseTransaction transaction);
    }
}
