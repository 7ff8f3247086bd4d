/*
 * Declares a delegate that takes an active connection and returns a bool result.
 */
using Norrizo.Ralvivia.Communication;

namespace Norrizo.Ralvivia.ClientMainForm {
    public delegate bool ConnectionOperationHandler(ActiveConnection connection);
}
