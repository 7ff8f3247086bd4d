/*
 * Implicit values 0 to 3 make PreloadParentsAndChildren numerically equal
 * PreloadChildren|PreloadParents.
 */
namespace Norrizo.Ralvivia.CommunicationData
{
    public enum PreloadingStrategy
    {
        None,
        PreloadChildren,
        PreloadParents,
        PreloadParentsAndChildren

    }
}
