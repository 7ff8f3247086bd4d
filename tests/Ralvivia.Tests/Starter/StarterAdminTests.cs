/*
 * Launches the starter as a child mono process and checks what a fake client recorded.
 * writeRegistry lays out a registry of files with a default client path and one branch entry, and
 * fakeClient writes a script that records its folder and arguments. runStarter runs the starter
 * against that registry and returns the recorded line. Each test uses its own uniquely named root
 * folder and deletes it in finally.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace Ralvivia.Tests
{
    /// <summary>
    /// Runs StarterAdmin.exe under Mono with a registry of its own (MONO_REGISTRY_PATH) that
    /// points at a fake GenericClient.exe: a script writing its folder and arguments to a file.
    /// </summary>
    public class StarterAdminTests
    {
        private static string writeRegistry(string root, string defaultClientPath, string branch, string branchClientPath)
        {
            // Each registry key is a folder holding a values.xml; the branch names are value names
            // under the branches subkey, and each maps to a client path.
            string key = Path.Combine(root, "registry", "LocalMachine", "software", "norrizo", "dseta framework client");
            Directory.CreateDirectory(Path.Combine(key, "branches"));
            File.WriteAllText(Path.Combine(key, "values.xml"),
                "<values><value name=\"DefaultClientPath\" type=\"string\">" + defaultClientPath + "</value></values>");
            File.WriteAllText(Path.Combine(key, "branches", "values.xml"),
                "<values><value name=\"" + branch + "\" type=\"string\">" + branchClientPath + "</value></values>");
            // The returned folder is what MONO_REGISTRY_PATH must point at: the folder that holds
            // LocalMachine.
            return Path.Combine(root, "registry");
        }

        private static string fakeClient(string folder, string output)
        {
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "GenericClient.exe");
            // The script writes $PWD, a bar and all its arguments, so a test checks both the
            // folder the client started in and its command line; the output path is single-quoted
            // so the shell keeps it as one word.
            File.WriteAllText(path, "#!/bin/sh\necho \"$PWD|$@\" > '" + output + "'\n");
            // Without the execute bit the starter could not launch the script.
            Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
            return path;
        }

        private static string runStarter(string registry, string output, params string[] args)
        {
            string exe = typeof(Norrizo.Ralvivia.Starter.StarterAdmin).Assembly.Location;
            // Each argument is wrapped in double quotes, so one with a space, such as two words,
            // arrives as a single argument; the script's echo of $@ joins them all with spaces.
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", Array.ConvertAll(args, a => "\"" + a + "\"")));
            psi.UseShellExecute = false;
            psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = registry;
            // MONO_IOMAP=all makes Mono ignore case and accept Windows-style separators in file
            // paths.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            // Without a display an error box ends the run instead of waiting for a click.
            psi.EnvironmentVariables.Remove("DISPLAY");
            using (Process p = Process.Start(psi))
                Assert.True(p.WaitForExit(60000));
            // The client may still be running after the starter exits, so the file is polled up to
            // 100 times at 100 ms, about 10 seconds, and then given 200 ms more to finish writing;
            // null means the client never ran.
            for (int i = 0; i < 100 && !File.Exists(output); i++)
                Thread.Sleep(100);
            Thread.Sleep(200);
            return File.Exists(output) ? File.ReadAllText(output).Trim() : null;
        }

        [Fact]
        public void XCopyMovesTheSiblingTempFolderThenStartsTheClient()
        {
            string root = Path.Combine(Path.GetTempPath(), "t001_" + Guid.NewGuid().ToString("N"));
            try
            {
                string output = Path.Combine(root, "ran.txt");
                string install = Path.Combine(root, "Client");
                string client = fakeClient(install, output);
                File.WriteAllText(Path.Combine(install, "top.txt"), "old");
                Directory.CreateDirectory(Path.Combine(root, "Temp", "sub"));
                File.WriteAllText(Path.Combine(root, "Temp", "top.txt"), "new");
                File.WriteAllText(Path.Combine(root, "Temp", "sub", "a.txt"), "a");
                // The branch entry points nowhere, so the client that runs can only have come from
                // the default path.
                string registry = writeRegistry(root, client, "V02", "/nowhere/GenericClient.exe");

                // -xcopy makes the starter move the sibling Temp folder into the install folder;
                // the other two arguments reach the client, so the expected line is install|two
                // words x.
                string ran = runStarter(registry, output, "-xcopy", "two words", "x");

                Assert.Equal(install + "|two words x", ran);
                Assert.Equal("new", File.ReadAllText(Path.Combine(install, "top.txt")));
                Assert.True(File.Exists(Path.Combine(install, "sub", "a.txt")));
                // Staged files replace the installed ones, subfolders are carried over, and Temp
                // itself is gone.
                Assert.False(Directory.Exists(Path.Combine(root, "Temp")));
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void StagedFileThatCannotReplaceTheInstalledOneIsKept()
        {
            string root = Path.Combine(Path.GetTempPath(), "t001_" + Guid.NewGuid().ToString("N"));
            string locked = Path.Combine(root, "Client", "top.txt");
            try
            {
                string output = Path.Combine(root, "ran.txt");
                string install = Path.Combine(root, "Client");
                string client = fakeClient(install, output);
                File.WriteAllText(locked, "old");
                // An immutable installed file can't be deleted, so the staged one is never moved.
                Process.Start("chattr", "+i \"" + locked + "\"").WaitForExit();
                Directory.CreateDirectory(Path.Combine(root, "Temp"));
                File.WriteAllText(Path.Combine(root, "Temp", "top.txt"), "new");
                string registry = writeRegistry(root, client, "V02", "/nowhere/GenericClient.exe");

                // The client still starts, with no arguments, so nothing follows the bar.
                Assert.Equal(install + "|", runStarter(registry, output, "-xcopy"));
                Assert.Equal("new", File.ReadAllText(Path.Combine(root, "Temp", "top.txt")));
            }
            finally
            {
                // The immutable flag must be cleared first, or Directory.Delete could not remove
                // the locked file.
                Process.Start("chattr", "-i \"" + locked + "\"").WaitForExit();
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void RefusedLogonLeavesTheStagedFilesInPlace()
        {
            string root = Path.Combine(Path.GetTempPath(), "t001_" + Guid.NewGuid().ToString("N"));
            try
            {
                string output = Path.Combine(root, "ran.txt");
                string client = fakeClient(Path.Combine(root, "Client"), output);
                Directory.CreateDirectory(Path.Combine(root, "Temp"));
                File.WriteAllText(Path.Combine(root, "Temp", "top.txt"), "new");
                // Only the branch entry points at the fake client, so a start could only come
                // through -branch=V02.
                string registry = writeRegistry(root, "/nowhere/GenericClient.exe", "V02", client);

                // With the wrong password the client never runs, so runStarter returns null, and
                // Temp is not moved.
                Assert.Null(runStarter(registry, output, "-xcopy", "-branch=V02", "-admin=root", "-password=wrong"));
                Assert.True(File.Exists(Path.Combine(root, "Temp", "top.txt")));
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void BranchComesFromTheDsetaFileWhenNotGiven()
        {
            string root = Path.Combine(Path.GetTempPath(), "t001_" + Guid.NewGuid().ToString("N"));
            try
            {
                string output = Path.Combine(root, "ran.txt");
                string branchClient = fakeClient(Path.Combine(root, "V02"), output);
                string registry = writeRegistry(root, "/nowhere/GenericClient.exe", "V02", branchClient);
                string favorite = Path.Combine(root, "server.dseta");
                // With no -branch argument, the branch must come from BranchVersion in this file;
                // V02 then resolves through the branches key, and the client runs in its own
                // folder with the file path as its argument.
                File.WriteAllText(favorite, "<ServerDescription><BranchVersion>V02</BranchVersion></ServerDescription>");

                string ran = runStarter(registry, output, favorite);

                Assert.Equal(Path.Combine(root, "V02") + "|" + favorite, ran);
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }
    }
}
