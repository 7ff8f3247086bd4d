// Stand-in for the .NET Framework's InstallUtil.exe, the host program that runs 007's installer. Mono's
// installutil.exe can't: it gives the installer no Context, stops at /TargetDir=... and its /u calls Install.
// This one runs the assembly's [RunInstaller(true)] installers with the /Name=value switches as their
// context: Install then Commit, or Uninstall with /u.
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Reflection;

namespace InstallUtil
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length == 0)
			{
				Console.Error.WriteLine("Usage: InstallUtil [/u] [/Name=value ...] assembly");
				return 1;
			}
			// The assembly comes last: on Unix its path starts with '/' like the switches.
			string assemblyPath = args[args.Length - 1];
			bool uninstall = false;
			InstallContext context = new InstallContext();
			for (int i = 0; i < args.Length - 1; i++)
			{
				if (args[i] == "/u" || args[i] == "/uninstall")
					uninstall = true;
				else
				{
					// Mono's InstallContext parser keeps the slash and lower-cases the value, so each
					// /Name=value is split here.
					string[] parameter = args[i].TrimStart('/', '-').Split(new char[] { '=' }, 2);
					context.Parameters[parameter[0]] = parameter.Length > 1 ? parameter[1] : "";
				}
			}
			foreach (Type type in Assembly.LoadFrom(assemblyPath).GetTypes())
			{
				RunInstallerAttribute runInstaller = (RunInstallerAttribute)Attribute.GetCustomAttribute(type, typeof(RunInstallerAttribute));
				if (runInstaller == null || !runInstaller.RunInstaller || !typeof(Installer).IsAssignableFrom(type))
					continue;
				Installer installer = (Installer)Activator.CreateInstance(type);
				installer.Context = context;
				Hashtable state = new Hashtable();
				if (uninstall)
					installer.Uninstall(state);
				else
				{
					installer.Install(state);
					installer.Commit(state);
				}
				Console.WriteLine((uninstall ? "Uninstalled: " : "Installed: ") + type.FullName);
			}
			return 0;
		}
	}
}
