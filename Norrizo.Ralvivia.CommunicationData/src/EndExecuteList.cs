/*
 * Void callback signature that IWriter.ExecuteAsync takes for reporting a finished ActionsList.
 */
namespace Norrizo.Ralvivia.CommunicationData
{
    public delegate void EndExecuteList(object source, EndActionListArgs args);
}
