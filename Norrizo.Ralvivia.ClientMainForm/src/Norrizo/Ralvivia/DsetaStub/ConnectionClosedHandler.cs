/*
 * Callback signature reporting a closed connection with its stub, role proxy and exception.
 */
using Norrizo.Ralvivia.Communication;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.DsetaStub
{
    public delegate void ConnectionClosedHandler(DsetaStub sender, RoleProxy sourceRoleProxy, ProxyException exception);
}
