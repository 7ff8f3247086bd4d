/*
 * Contract for a named server add-on that takes a writable node set through Plug and exposes Start
 * and Stop.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
    public interface IServerAddon
    {
        string Name
        {
            get;
        }

        void Plug(Norrizo.Ralvivia.WritableNodeSet.WritableNodeSet writableNodeSet);
        
        void Start();
        
        void Stop();
    }
}
