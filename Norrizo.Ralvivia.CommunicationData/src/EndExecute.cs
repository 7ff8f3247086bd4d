/*
 * Defines a void callback signature receiving a source object and EndActionArgs.
 */
namespace Norrizo.Ralvivia.CommunicationData
{
    public delegate void EndExecute(object source, EndActionArgs args);
}
