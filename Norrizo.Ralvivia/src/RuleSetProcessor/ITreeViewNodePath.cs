using System.Linq;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
    // Interface for node path
    public interface ITreeViewNodePath
    {
        // Returns the fullname (from user view)
        string FullName
        {
            // Path as the user reads it, as opposed to Name, which is the single display label.
            get;
        }

        // Returns the name of the node (used to display)
        string Name
        {
            // Text used to display the node, usually shorter than FullName.
            get;
        }

        // Returns the key
        string Key
        {
            // Identity of the path, to be used for lookups in place of the display names.
            get;
        }
    }
}
