/*
 * Four implicitly numbered values run from Before to None, so None equals 3.
 */
namespace Norrizo.Ralvivia.CommunicationData
{
    public enum NodeSetEventDate
    {
        Before,
        After,
        JustAfter,
        None
    }
}
