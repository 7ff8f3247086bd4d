/*
 * Declares a callback that is given a file name string and returns nothing.
 */
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Communication;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.ClientMainForm {
    public delegate void DocumentGeneratedEventHandler(string fileName);
}
