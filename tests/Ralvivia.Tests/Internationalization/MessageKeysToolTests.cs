/*
 * Runs the message key generator as a separate mono process in a temporary project layout. It then
 * checks both the generated constants file and the warnings the generator writes to standard
 * output. Each test creates root/bin/Debug and root/Properties and writes the resource files
 * there. runTool waits until the generated file is complete, then the test reads the file and
 * deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Resources;
using System.Text.RegularExpressions;
using System.Threading;
using Norrizo.Ralvivia.Internationalization;
using Xunit;

namespace Ralvivia.Tests
{
	public class MessageKeysToolTests
	{
		/// <summary>
		/// Runs the tool as a user does, from a folder two levels below the one holding
		/// Properties/, and reads the warnings it traces to the console.
		/// </summary>
		[Fact]
		public void WritesMessageKeysAndWarnsOfMissingAndMismatchedFrenchValues()
		{
			string root = Path.Combine(Path.GetTempPath(), "ralvivia-keys-" + Path.GetRandomFileName());
			string work = Path.Combine(root, "bin", "Debug");
			Directory.CreateDirectory(work);
			Directory.CreateDirectory(Path.Combine(root, "Properties"));
			File.Copy(findShippedResx(), Path.Combine(root, "Properties", "Resources.resx"));
			using (ResXResourceWriter french = new ResXResourceWriter(Path.Combine(root, "Properties", "Resources.fr-FR.resx")))
			{
				french.AddResource("AboutServiceMessage", "A propos du service {0}");
				french.AddResource("AccessClientRuleSetNotUpToDate", "Regles du client {0} pas a jour");
			}

			string output = runTool(work, Path.Combine(root, "MessageKeys.cs"));

			string keys = File.ReadAllText(Path.Combine(root, "MessageKeys.cs"));
			Assert.Equal(1400, Regex.Matches(keys, "public const string").Count);
			Assert.Contains("public const string AboutServiceMessage = \"AboutServiceMessage\";", keys);
			Assert.Contains("/// (fr-FR)   \"A propos du service {0}\"", keys);
			Assert.Contains("WARNING! The french value is missing for the key 'WrongPasswordTitle'", output);
			Assert.DoesNotContain("missing for the key 'AboutServiceMessage'", output);
			Assert.Contains("WARNING! The argument {1} is missing in the french translation of the key 'AccessClientRuleSetNotUpToDate'", output);
			// Only 2 of the 1400 keys have a French value, giving 1398 missing-value warnings,
			// plus one for the missing {1} argument.
			Assert.Equal(1398 + 1, Regex.Matches(output, "WARNING!").Count);
			Directory.Delete(root, true);
		}

		[Fact]
		public void NonTextResourcesAreLeftOutOfTheMessageKeys()
		{
			string root = Path.Combine(Path.GetTempPath(), "ralvivia-keys-" + Path.GetRandomFileName());
			string work = Path.Combine(root, "bin", "Debug");
			Directory.CreateDirectory(work);
			Directory.CreateDirectory(Path.Combine(root, "Properties"));
			foreach (string language in new[] { "", ".fr-FR" })
				using (ResXResourceWriter resources = new ResXResourceWriter(Path.Combine(root, "Properties", "Resources" + language + ".resx")))
				{
					resources.AddResource("AboutServiceMessage", "About the service {0}");
					// A byte array is not a text resource, so no constant may be generated for
					// Logo.
					resources.AddResource("Logo", new byte[] { 1, 2, 3 });
				}

			runTool(work, Path.Combine(root, "MessageKeys.cs"));

			string keys = readShared(Path.Combine(root, "MessageKeys.cs"));
			Assert.Contains("public const string AboutServiceMessage = \"AboutServiceMessage\";", keys);
			Assert.DoesNotContain("Logo", keys);
			Assert.Contains("end of namespace", keys);
			Directory.Delete(root, true);
		}

		private static string findShippedResx()
		{
			// Walks up from the test's base directory until a folder holds the resources project's
			// Properties/Resources.resx, and throws once it passes the file system root.
			for (DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
			{
				string resx = Path.Combine(dir.FullName, "Norrizo.Ralvivia.Internationalization", "src", "Properties", "Resources.resx");
				if (File.Exists(resx))
					return resx;
			}
			throw new FileNotFoundException("Resources.resx of 011");
		}

		/// <summary>
		/// The tool ends on a message box; it is stopped once the generated file is complete.
		/// </summary>
		private static string runTool(string workingDirectory, string generatedFile)
		{
			// The internationalization assembly runs under mono with its output redirected, and
			// trace output is sent to the console so its warnings can be read back.
			ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + typeof(Internationalization).Assembly.Location + "\"");
			start.WorkingDirectory = workingDirectory;
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			start.EnvironmentVariables["MONO_TRACE_LISTENER"] = "Console.Out";
			using (Process tool = Process.Start(start))
			{
				// Reading starts before the wait so that a full output pipe cannot block the tool.
				var output = tool.StandardOutput.ReadToEndAsync();
				DateTime end = DateTime.Now.AddSeconds(60);
				// Polls every 200 ms for up to 60 seconds until the tool exits or the generated
				// file contains its closing marker.
				while (!tool.HasExited && DateTime.Now < end
					&& !(File.Exists(generatedFile) && readShared(generatedFile).Contains("end of namespace")))
					Thread.Sleep(200);
				// The extra half second lets the last warnings reach the output before the tool is
				// killed.
				Thread.Sleep(500);
				if (!tool.HasExited)
					tool.Kill();
				return output.Result;
			}
		}

		/// <summary>
		/// Opens with FileShare.ReadWrite so the file can be read while the tool still holds it
		/// open for writing.
		/// </summary>
		private static string readShared(string path)
		{
			using (StreamReader reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
				return reader.ReadToEnd();
		}
	}
}
