/*
 * Holds the ActiveConnection given to its constructor in a read-only field.
 */
namespace Norrizo.Ralvivia.Communication
{
    public class PluginDisconnectArgs
    {
        public readonly ActiveConnection Connection;

        public PluginDisconnectArgs(ActiveConnection connection)
        {
            Connection = connection;
        }
    }
}
