/*
 * Launches a locally installed client application after choosing which installed version to run,
 * and can first apply a staged update. Main takes the version from a "-branch=" argument or from a
 * .dseta XML file named among the arguments. When "-xcopy" is present, it kills running
 * GenericClient processes, optionally impersonates a local account given by "-admin=" and
 * "-password=", and moves files from a Temp folder beside the install folder into it. The extract
 * helpers remove the switches they read from the shared argument list, so only the remaining
 * arguments are quoted and passed to the started client. An ApplicationException is shown as a
 * plain message; any other exception is shown with its full text.
 */
using System;
using System.Security.Principal;
using System.Runtime.InteropServices;
using System.IO;
using System.Xml;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;
using Microsoft.Win32;

namespace Norrizo.Ralvivia.Starter
{
    public static class StarterAdmin
    {
        #region Native code

        /// <summary>
        /// P/Invoke to the Windows logon API; a nonzero return means success, and the token comes
        /// back through phToken, which Main then wraps in a WindowsIdentity.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "LogonUser", SetLastError = true)]
        public static extern int LogonUser(string lpszUserName, string lpszDomain, string lpszPassword, int dwLogonType, int dwLogonProvider, ref IntPtr phToken);

        #endregion

        #region Implementation

        [STAThread]
        public static void Main(string[] args)
        {
            try
            {
                // Stays zero until LogonUser fills it.
                IntPtr userHandle = new IntPtr(0);
                WindowsImpersonationContext impersonationContext = null;
                WindowsIdentity identity = null;
                List<string> argList = new List<string>(args);

                // Runs before the xcopy and admin extraction, so the "-branch=" switch is removed
                // first; it may also open .dseta files found among the arguments.
                String branchName = getBranchVersionToRun(argList);

                try
                {
                    // The update step runs only when "-xcopy" is among the arguments; otherwise
                    // the client is started directly.
                    if (extractXCopyFromArg(argList))
                    {
                        // Kills the running client so its files are not locked while staged files
                        // replace them; a failure here is reported but does not stop the update.
                        killAndWaitForExit("GenericClient");

                        string admin, password;
                        // Impersonation happens only when both login and password are non-empty;
                        // otherwise the files are moved under the caller's own account.
                        if (extractAdminInfo(argList, out admin, out password))
                        {
                            // A refused logon (LogonUser returns 0) throws here, which the outer
                            // catch reports; a zero token can't be left to the WindowsIdentity
                            // constructor, as under Mono it stands for root.
                            int rc = LogonUser(admin, "local", password, 2 /* Interactive */, 0 /* Native */, ref userHandle);
                            if (rc == 0)
                            {
                                throw new UnauthorizedAccessException();
                            }
                            identity = new WindowsIdentity(userHandle);
                            impersonationContext = identity.Impersonate();
                        }

                        // The staged files sit in a Temp folder beside the executable's folder:
                        // for an executable at C:\App\Client\x.exe, the source is
                        // C:\App\Client\..\Temp, which is C:\App\Temp.
                        string targetDirectory = Path.GetDirectoryName(getApplicationPath(branchName));
                        string sourceDirectory = Path.Combine(targetDirectory, @"..\Temp");
                        moveDirectory(sourceDirectory, targetDirectory);
                    }
                }
                finally
                {
                    // This block ends impersonation even when the move throws, and it runs before
                    // runClient, so the client is started under the caller's account.
                    if (identity != null)
                    {
                        identity.Dispose();
                        identity = null;
                    }
                    if (impersonationContext != null)
                    {
                        impersonationContext.Undo();
                        impersonationContext.Dispose();
                        impersonationContext = null;
                    }
                }
                // Runs whether or not an update was applied; by now argList no longer holds the
                // consumed switches.
                runClient(branchName, argList);
            }
            catch (ApplicationException e)
            {
                // ApplicationException carries messages written for the user, so only the message
                // is shown.
                MessageBox.Show(e.Message, "Starter", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e)
            {
                // Any other exception is shown through its ToString text, which includes the stack
                // trace.
                MessageBox.Show("" + e, "Starter: unhandled exception");
            }
        }

        /// <summary>
        /// Resolves the executable path for the branch, checks that the file exists, and starts it
        /// with its own folder as the working directory; it does not wait for the process.
        /// </summary>
        private static void runClient(String branchName, List<string> args)
        {
            String argString = convertToArgumentString(args);
            String appPath = getApplicationPath(branchName);
            // Null means the registry value for the default install or for this branch is absent.
            if (appPath == null)
            {
                if (branchName == null)
                {
                    throw new ApplicationException("The GenericClient application is not installed locally or has been corrupted.");
                }
                throw new ApplicationException("The version " + branchName + " of the GenericClient application is not installed locally or has been corrupted.");
            }
            if (!File.Exists(appPath))
            {
                throw new ApplicationException("The GenericClient application file could not be found at the path: \"" + appPath + "\".");
            }
            ProcessStartInfo psi = new ProcessStartInfo(appPath, argString);
            psi.WorkingDirectory = Path.GetDirectoryName(appPath);
            Process.Start(psi);
        }

        /// <summary>
        /// Returns the text after the prefix; for example, "-branch=2.1" with "-branch=" gives
        /// "2.1". Only the prefix length is used, so the caller must already have matched the
        /// prefix.
        /// </summary>
        private static string extractStringFromArg(String arg, String prefix)
        {
            int start = prefix.Length;
            return arg.Substring(start, arg.Length - start);
        }

        /// <summary>
        /// Iterates over a copy so the matched argument can be removed from the caller's list. Only
        /// the first match counts, and the switch name is matched case-insensitively while the
        /// value keeps its case.
        /// </summary>
        private static String extractBranchFromArg(List<String> args)
        {
            string prefix = "-branch=";
            foreach (String c in new List<string>(args))
            {
                if (c.ToLower().StartsWith(prefix))
                {
                    String s = extractStringFromArg(c, prefix);
                    args.Remove(c);
                    return s;
                }
            }
            return null;
        }

        /// <summary>
        /// Unlike the other switches, "-xcopy" is matched exactly and case-sensitively, and Remove
        /// takes out only its first occurrence.
        /// </summary>
        private static bool extractXCopyFromArg(List<String> args)
        {
            string prefix = "-xcopy";
            if (args.Contains(prefix))
            {
                args.Remove(prefix);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Both switches are removed from the list even when the other one is missing. If a switch
        /// repeats, the last value wins, and the method returns true only when both values are
        /// non-empty.
        /// </summary>
        private static bool extractAdminInfo(List<String> args, out String adminLogin, out String adminPassword)
        {
            string adminPrefix = "-admin=";
            string passwordPrefix = "-password=";
            adminLogin = null;
            adminPassword = null;
            foreach (String c in new List<string>(args))
            {
                if (c.ToLower().StartsWith(adminPrefix))
                {
                    adminLogin = extractStringFromArg(c, adminPrefix);
                    args.Remove(c);
                }
                else if (c.ToLower().StartsWith(passwordPrefix))
                {
                    adminPassword = extractStringFromArg(c, passwordPrefix);
                    args.Remove(c);
                }
            }
            if (!String.IsNullOrEmpty(adminLogin) && !String.IsNullOrEmpty(adminPassword))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Wraps each argument in double quotes followed by a space; for example, [a, b c] gives
        /// "a" "b c" with a trailing space. An empty list gives an empty string.
        /// </summary>
        private static String convertToArgumentString(List<String> args)
        {
            String res = "";
            foreach (String arg in args)
            {
                res = res + "\"" + arg + "\" ";
            }
            return res;
        }

        /// <summary>
        /// A command-line branch wins. Otherwise the first existing file whose name ends in
        /// ".dseta" (case-sensitive) and that names a branch decides; null means the default
        /// install.
        /// </summary>
        private static String getBranchVersionToRun(List<String> args)
        {
            String cmdLineBranch = extractBranchFromArg(args);
            if (cmdLineBranch != null)
            {
                return cmdLineBranch;
            }

            foreach (String fileName in args)
            {
                if (fileName.EndsWith(".dseta") && File.Exists(fileName))
                {
                    String branch = getBranchNameFromFile(fileName);
                    if (branch != null)
                    {
                        return branch;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Reads BranchVersion under the root ServerDescription element; a file that is not
        /// well-formed XML makes Load throw, and Main's generic handler reports it.
        /// </summary>
        private static String getBranchNameFromFile(String dsetaFile)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(dsetaFile);
            XmlNode node = doc.SelectSingleNode("/ServerDescription/BranchVersion");
            if (node != null)
            {
                return node.InnerText;
            }
            return null;
        }

        /// <summary>
        /// With a null branch, returns the DefaultClientPath value; otherwise returns the value
        /// named by the branch under the Branches subkey. A missing root key throws
        /// ApplicationException, while a missing value returns null.
        /// </summary>
        private static String getApplicationPath(String branchName)
        {
            using (RegistryKey regKey = Registry.LocalMachine.OpenSubKey(@"Software\Norrizo\Dseta Framework Client"))
            {
                if (regKey == null)
                {
                    throw new ApplicationException("Missing the registry key \"HKEY_LOCAL_MACHINE\\SOFTWARE\\Norrizo\\Dseta Framework Client\"");
                }
                if (branchName == null)
                {
                    return (String)regKey.GetValue("DefaultClientPath");
                }
                using (RegistryKey branchesKey = regKey.OpenSubKey("Branches"))
                {
                    if (branchesKey == null)
                    {
                        // if no branches are defined could be an older version,
                        // try the standard location
                        return getApplicationPath(null);
                    }
                    return (String)branchesKey.GetValue(branchName);
                }
            }
        }

        /// <summary>
        /// Kills every process with that name and waits for each one to end so the files it held
        /// are released; any failure is shown in a message box, and the rest of the processes are
        /// skipped.
        /// </summary>
        private static void killAndWaitForExit(String processName)
        {
            try
            {
                foreach (Process proc in Process.GetProcessesByName(processName))
                {
                    if (!proc.HasExited)
                    {
                        proc.Kill();
                        proc.WaitForExit();
                    }
                }
            } 
            catch (Exception x)
            {
                MessageBox.Show("" + x, "Starter: Killing " + processName + " process failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Merges the source tree into the target, overwriting files of the same name and recursing
        /// into subfolders. Errors are caught and shown here, so Main still goes on to start the
        /// client.
        /// </summary>
        private static void moveDirectory(String sourceDirectory, String targetDirectory)
        {
            try
            {
                if (Directory.Exists(sourceDirectory))
                {
                    if (!Directory.Exists(targetDirectory))
                    {
                        Directory.CreateDirectory(targetDirectory);
                    }

                    foreach (String directory in Directory.GetDirectories(sourceDirectory))
                    {
                        string name = Path.GetFileName(directory);
                        string dest = Path.Combine(targetDirectory, name);
                        // Subfolders are moved first, depth first; each recursive call deletes its
                        // own source folder once no file is left in it.
                        moveDirectory(directory, dest);
                    }
                    foreach (String file in Directory.GetFiles(sourceDirectory))
                    {
                        string name = Path.GetFileName(file);
                        string dest = Path.Combine(targetDirectory, name);

                        bool moved = false;
                        // Tries up to 10 times, 500 ms apart (about 5 seconds at most), when
                        // access is denied, as with a file still held by an exiting process. After
                        // the last failure the file is left in place, and any other exception goes
                        // to the outer catch.
                        for (int i = 0; i < 10 && !moved; ++i)
                        {
                            try
                            {
                                // File.Move does not overwrite an existing destination, so the old
                                // file is deleted first.
                                if (File.Exists(dest))
                                {
                                    File.Delete(dest);
                                }
                                File.Move(file, dest);
                                moved = true;
                            }
                            catch (UnauthorizedAccessException)
                            {
                                Thread.Sleep(500);
                            }
                        }
                    }

                    // Deletes the staged folder only when no files are left in it or its
                    // subfolders, so files that could not be moved are kept.
                    if (Directory.GetFiles(sourceDirectory, "*", SearchOption.AllDirectories).Length == 0)
                    {
                        // The recursive delete also removes the empty subfolders left behind.
                        Directory.Delete(sourceDirectory, true);
                    }
                }
            }
            catch (Exception x)
            {
                // Each recursion level has its own catch, so a failure in a subfolder is reported
                // there and the parent carries on with its remaining files.
                MessageBox.Show("Moving file from " + sourceDirectory + " to " + targetDirectory + 
                    " failed:\n" + x, "Starter: Moving files failed",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
