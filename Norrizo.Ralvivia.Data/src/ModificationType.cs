/*
 * Lists the kinds of modification a change can have, including None.
 */
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.Data
{
    public enum ModificationType
    {
        Insert, Delete, Update, None
    }
}
