/*
 * Explicit values 0 to 3 fix each member's integer regardless of declaration order.
 */
namespace Norrizo.Ralvivia.CommunicationData
{
    public enum ProxyType
    {
        WebService = 0,
        Remoting = 1,
        File = 2,
        Database = 3

    }
}
