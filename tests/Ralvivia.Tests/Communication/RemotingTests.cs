using System.Collections.Generic;
using Norrizo.Ralvivia.Communication;
using Norrizo.Ralvivia.Data;
using Xunit;

namespace Ralvivia.Tests
{
	public class RemotingTests
	{
		[Fact]
		public void EditOfOneClientIsAcknowledgedAndReachesTheOtherAndAForbiddenEditIsRefused()
		{
			using (ServerProcess server = new ServerProcess())
			{
				RoleProxy administrator = ServerProcess.Connect(server.RemotingUrl, "administrator", "administrator");
				RoleProxy supervisor = ServerProcess.Connect(server.RemotingUrl, "supervisor", "supervisor");
				// The challenge fails on a wrong password, naming the login.
				Assert.Equal(string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.WrongLogin, "supervisor"), Assert.Throws<ApplicationErrorException>(() => new AccessProxy(server.RemotingUrl).SecureConnectAccess("supervisor", "wrong")).Message);
				try
				{
					administrator.StartReceiveLoop();
					supervisor.StartReceiveLoop();
					Assert.Equal(administrator.RuleSet.Root.ServiceName, supervisor.RuleSet.Root.ServiceName);
					// The server sends the whole role with lazy loading off: nothing is fetched later.
					Assert.Null(administrator.RuleSet.WritableNodeSet.NodeSet.LazyLoader);

					// Each client's tree and title follow the edit through its writer's after-action event.
					List<RoleProxy> notified = new List<RoleProxy>();
					foreach (RoleProxy client in new[] { administrator, supervisor })
						client.RuleSet.WritableNodeSet.Writer.NodeChangeEvents.AfterNodeAction += (node, args) => { if (node == client.RuleSet.Root.Node.Node_) lock (notified) notified.Add(client); };

					// Returns once the server acknowledged it.
					administrator.RuleSet.Root.ServiceName = "Edited";
					Assert.Equal("Edited", administrator.RuleSet.Root.ServiceName);
					Assert.Contains(administrator, notified);
					ServerProcess.WaitFor(() => supervisor.RuleSet.Root.ServiceName == "Edited" && notified.Contains(supervisor));

					// A supervisor may not change the server's key.
					string key = supervisor.RuleSet.Root.RsaPublicKey.RsaPublicKeyXml;
					Assert.Throws<ApplicationErrorException>(() => supervisor.RuleSet.Root.RsaPublicKey.RsaPublicKeyXml = "forged");
					Assert.Equal(key, supervisor.RuleSet.Root.RsaPublicKey.RsaPublicKeyXml);
					Assert.Equal(key, administrator.RuleSet.Root.RsaPublicKey.RsaPublicKeyXml);
				}
				finally
				{
					administrator.Dispose();
					supervisor.Dispose();
				}
			}
		}
	}
}
