using System;
using System.Diagnostics;
using System.IO;
using Norrizo.Ralvivia.Communication;
using Xunit;

namespace Ralvivia.Tests
{
	public class WebServiceTests
	{
		// The .asmx with its assemblies, served on loopback by mono-fastcgi-server4 behind nginx and
		// forwarding to the server's Remoting channel.
		sealed class WebHost : IDisposable
		{
			public readonly string Url;
			readonly Process fastCgi, nginx;
			readonly string conf;

			public WebHost(ServerProcess server)
			{
				string root = Path.Combine(server.Folder, "web"), bin = AppDomain.CurrentDomain.BaseDirectory;
				Directory.CreateDirectory(Path.Combine(root, "bin"));
				File.Copy(Path.Combine(bin, "web", "DsetaWebService.asmx"), Path.Combine(root, "DsetaWebService.asmx"));
				File.WriteAllText(Path.Combine(root, "web.config"), File.ReadAllText(Path.Combine(bin, "web", "web.config")).Replace("tcp://localhost:8085/DsetaChannel", server.RemotingUrl));
				foreach (string dll in Directory.GetFiles(bin, "*.dll"))
					File.Copy(dll, Path.Combine(root, "bin", Path.GetFileName(dll)));

				int httpPort = ServerProcess.FreePort(), fastCgiPort = ServerProcess.FreePort();
				conf = Path.Combine(server.Folder, "nginx.conf");
				File.WriteAllText(conf, "daemon off; pid " + server.Folder + "/nginx.pid; error_log " + server.Folder + "/nginx.log;\nevents {}\nhttp {\n access_log off; client_body_temp_path " + server.Folder + "; fastcgi_temp_path " + server.Folder + ";\n server {\n  listen 127.0.0.1:" + httpPort + "; root " + root + ";\n  location / { include /etc/nginx/fastcgi_params; fastcgi_param PATH_INFO \"\"; fastcgi_param SCRIPT_FILENAME $document_root$fastcgi_script_name; fastcgi_pass 127.0.0.1:" + fastCgiPort + "; }\n }\n}\n");
				fastCgi = Process.Start(new ProcessStartInfo("fastcgi-mono-server4", "/applications=/:" + root + "/ /socket=tcp:127.0.0.1:" + fastCgiPort) { UseShellExecute = false });
				nginx = Process.Start(new ProcessStartInfo("nginx", "-c " + conf) { UseShellExecute = false });
				Url = "http://127.0.0.1:" + httpPort + "/DsetaWebService.asmx";
			}

			public void Dispose()
			{
				// nginx stops its workers on its own stop signal; a process that ends meanwhile can't be killed.
				Process.Start(new ProcessStartInfo("nginx", "-c " + conf + " -s stop") { UseShellExecute = false }).WaitForExit(10000);
				foreach (Process process in new Process[] { nginx, fastCgi })
				{
					try
					{
						if (!process.WaitForExit(process == nginx ? 10000 : 0))
							process.Kill();
					}
					catch (System.ComponentModel.Win32Exception)
					{
					}
					process.WaitForExit(10000);
				}
			}
		}

		[Fact]
		public void LoginAndEditGoThroughTheWebService()
		{
			// Under Mono the SOAP client puts System.Web's configuration in the process's place, which looks for the
			// entry assembly's config: a test host has none, so the providers of App.config are read (and kept) first.
			System.Data.Common.DbProviderFactories.GetFactoryClasses();
			using (ServerProcess server = new ServerProcess())
			using (WebHost web = new WebHost(server))
			{
				RoleProxy administrator = null;
				DateTime end = DateTime.Now.AddSeconds(240);
				// The first requests wait for the web application to compile.
				while (administrator == null)
				{
					try
					{
						administrator = ServerProcess.Connect(web.Url, "administrator", "administrator");
					}
					catch (Exception) when (DateTime.Now < end)
					{
						System.Threading.Thread.Sleep(500);
					}
				}
				RoleProxy supervisor = ServerProcess.Connect(web.Url, "supervisor", "supervisor");
				try
				{
					administrator.StartReceiveLoop();
					supervisor.StartReceiveLoop();
					administrator.RuleSet.Root.ServiceName = "Edited on the web";
					ServerProcess.WaitFor(() => supervisor.RuleSet.Root.ServiceName == "Edited on the web");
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
