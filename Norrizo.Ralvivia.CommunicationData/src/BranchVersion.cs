/*
 * Serializable enum with two implicitly numbered members: mar07 is 0 and v02 is 1.
 */
using System;

namespace Norrizo.Ralvivia.CommunicationData
{
    [Serializable]
    public enum BranchVersion
    {
        mar07,
        v02
    }

}
