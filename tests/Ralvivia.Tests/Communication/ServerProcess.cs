using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Norrizo.Ralvivia.Communication;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.NodeSetWriter;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.RuleSetInitializer.Test;
using Xunit;
using WritableNodeSet = Norrizo.Ralvivia.WritableNodeSet.WritableNodeSet;

namespace Ralvivia.Tests
{
	/// <summary>
	/// RalviviaServer.exe run as a child process on a free loopback port, serving a node set file
	/// made from the rule-set structure (login "administrator" with its roles administrator,
	/// architect and supervisor) and a second login "supervisor" with the supervisor role.
	/// </summary>
	sealed class ServerProcess : IDisposable
	{
		public readonly string Folder = Path.Combine(Path.GetTempPath(), "ralvivia-" + Path.GetRandomFileName());
		public readonly int Port = FreePort();
		readonly Process process;

		public ServerProcess()
		{
			Directory.CreateDirectory(Folder);
			string file = Path.Combine(Folder, "server.xml.gz");
			UnitTest structure = new UnitTest();
			structure.SetUp();
			structure.TestRuleSetStructure();
			WritableNodeSet writableNodeSet = new WritableNodeSet(new LocalWriter(structure.NodeSet));
			writableNodeSet.ExpressionParser = new ExpressionParser(writableNodeSet);
			TypedRuleSet ruleSet = new TypedRuleSet(writableNodeSet, null);
			RuleSetListeners.PlugServerModifier(ruleSet, ApplicationType.Server, ServerMode.Regular, true);
			Access access = ruleSet.Root.InsertAccess("supervisor", SecurityProvider.CreateStoredHashedPassword("supervisor"));
			access.UpperCaseLogin = "SUPERVISOR";
			foreach (Role role in ruleSet.GetAllRoles())
				if (role.DataSupervisorContributor != null)
					role.InsertLinkBetweenAccessAndRole(access);
			ComNodeSet.Save(structure.NodeSet, file);

			ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RalviviaServer.exe") + "\" \"" + file + "\" " + Port);
			start.UseShellExecute = false;
			start.WorkingDirectory = Folder;
			start.RedirectStandardOutput = true;
			start.RedirectStandardError = true;
			process = Process.Start(start);
			process.BeginOutputReadLine();
			process.BeginErrorReadLine();
			DateTime end = DateTime.Now.AddSeconds(60);
			while (!listening())
			{
				if (process.HasExited || DateTime.Now > end)
				{
					Dispose();
					Assert.Fail("The server does not listen");
				}
				Thread.Sleep(200);
			}
		}

		public string RemotingUrl
		{
			get { return "tcp://127.0.0.1:" + Port + "/DsetaChannel"; }
		}

		public static int FreePort()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		bool listening()
		{
			try
			{
				using (TcpClient client = new TcpClient())
				{
					client.Connect(IPAddress.Loopback, Port);
					return true;
				}
			}
			catch (SocketException)
			{
				return false;
			}
		}

		/// <summary>
		/// Logs in (password = login; a new password is set at the first login, as the client asks
		/// the user to) and connects the role of the given name with a full login.
		/// </summary>
		public static RoleProxy Connect(string url, string login, string roleName)
		{
			AccessProxy access = new AccessProxy(url);
			try
			{
				access.SecureConnectAccess(login, login);
			}
			catch (InvalidPasswordException)
			{
				access.SecureChangePassword(login, login, login);
			}
			RoleInfo role = access.GetBoundRoles().Find(r => r.Name == roleName);
			Assert.NotNull(role);
			RoleProxy roleProxy = access.ConnectRole(role, null, new ServerDescription(), true);
			access.RoleProxies.Add(roleProxy);
			return roleProxy;
		}

		/// <summary>
		/// Waits at most 30 s for a condition met by another thread (the receive loop).
		/// </summary>
		public static void WaitFor(Func<bool> done)
		{
			DateTime end = DateTime.Now.AddSeconds(30);
			while (!done() && DateTime.Now < end)
				Thread.Sleep(50);
			Assert.True(done());
		}

		public void Dispose()
		{
			if (!process.HasExited)
				process.Kill();
			process.WaitForExit(10000);
			Directory.Delete(Folder, true);
		}
	}
}
