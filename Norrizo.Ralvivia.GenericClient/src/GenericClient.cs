/*
 * Starts the client. It reads an optional -Language= argument and sets the thread and application
 * culture from it. A splash screen is shown unless -HideSplashScreen is given. If -Config is
 * passed or Ctrl alone is held, only the updater configuration runs. Otherwise an automatic update
 * runs: a downloaded version is handed to the external starter executable, and if nothing was
 * downloaded the main window runs in this process. Errors are shown in a message form, and the
 * finally block disposes any remaining splash screen and calls Application.Exit.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.ClientMainForm;
using Norrizo.Ralvivia.Downloader;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.GenericClient
{
    public static class GenericClient
    {
        const string cstConfigArgument = "-Config";
        const string cstHideSplashScreenArgument = "-HideSplashScreen";
        const string cstLanguageArgument = "-Language=";
        const string cstApplicationName = "ClientMainForm.exe";

        [STAThread]
        public static void Main(string[] args)
        {
            // Extract language from arguments
            string languageArg = null;
            foreach (string arg in args)
            {
                // The match is case-sensitive on the prefix, so "-Language=French" yields "French"
                // but "-language=French" is ignored.
                if (arg.StartsWith(cstLanguageArgument))
                {
                    languageArg = arg.Substring(cstLanguageArgument.Length);
                    break; // assume that argument is unique
                }
            }
            // The culture is set before any form exists, so the splash screen and every message
            // form already use it.
            initCurrentCulture(languageArg);

            // General Initialization
            Application.EnableVisualStyles();
            // WinForms requires this call before the first window is created, so it must stay
            // ahead of the SplashScreen construction.
            Application.SetCompatibleTextRenderingDefault(false);

            SplashScreen splashScreen = new SplashScreen();

            // Update
            List<string> arguments = new List<string>(args);
            try
            {
                // The flag must match a whole argument exactly; "-hidesplashscreen" does not
                // match.
                if (!arguments.Contains(cstHideSplashScreenArgument))
                {
                    splashScreen.Show();
                    // Pumps pending messages so the splash screen paints before the blocking
                    // update work starts.
                    Application.DoEvents();
                }

                // Control.ModifierKeys must equal exactly Keys.Control, so Ctrl+Shift does not
                // open the configuration.
                bool showConfigForm = arguments.Contains(cstConfigArgument) || (Control.ModifierKeys == Keys.Control);
                Updater updater = new Updater(showConfigForm, splashScreen);
                // In the configuration case the Updater constructor has already shown the dialog,
                // so control falls through to finally and the process exits without starting the
                // main window.
                if (showConfigForm)
                {
                    // don't update
                }
                else
                {
                    // Automatic Update
                    if (updater.PerformUpdate(false) == true)
                    {
                        // user wants to install the version downloaded that is consistent with the current starter
                        InstallDownloadedVersion(args, splashScreen);
                    }
                    else
                    {
                        // The splash screen is disposed and nulled before the main window runs, so
                        // the finally block does not close it a second time.
                        splashScreen.Close();
                        splashScreen.Dispose();
                        splashScreen = null;
                        MainWindowForm.Main(args);
                    }
                }
            }
            catch (DownloaderException ex)
            {
                // splashScreen is the owner here and may be null if the exception came from the
                // main window.
                ex.ShowInMessageForm(splashScreen);
            }
            catch (Exception ex)
            {
                MessageForm.Show(splashScreen, "A fatal error occured in the Ralvivia Generic Client", ex);
            }
            finally
            {
                // The splash screen is null when the main window path already disposed it.
                if (splashScreen != null)
                {
                    splashScreen.Close();
                    splashScreen.Dispose();
                }
                Application.Exit();
            }
        }

        /// <summary>
        /// Let the detached process execute a xcopy to overwrite the files in the ralvivia framework directory
        /// (that is the root of the starter dir)
        /// </summary>
        /// <param name="args"></param>
        /// <param name="splashScreen"></param>
        public static void InstallDownloadedVersion(string[] args, SplashScreen splashScreen)
        {
            splashScreen.ReportProgress(80, "Moving donwloaded files from temp directory.");
            // Credentials are appended only when Impersonation.UserName is non-null, and each
            // value is wrapped in quotes after EscapeQuotes.
            string arguments = "-xcopy -branch=V02";

            if (Impersonation.UserName != null)
            {
                arguments += " -admin=\"" + EscapeQuotes(Impersonation.UserName) + "\"";
                arguments += " -password=\"" + EscapeQuotes(Impersonation.Password) + "\"";
            }

            foreach (string arg in args)
            {
                // Every original argument is passed on again, quoted; for example a"b becomes
                // "a\"b" after a leading space.
                arguments += " \"" + EscapeQuotes(arg) + "\"";
            }

            string StarterAdminPath = null;
            // HKLM is read, and a missing key or a missing StarterAdminPath value leaves the path
            // null.
            using (Microsoft.Win32.RegistryKey registry = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Norrizo\Dseta Framework Client"))
            {
                if (registry != null)
                {
                    StarterAdminPath = (string)registry.GetValue("StarterAdminPath");
                }
            }
            // A null registry value falls back to the relative ..\..\StarterAdmin.exe, resolved by
            // FileTools.GetFullPath.
            StarterAdminPath = StarterAdminPath ?? FileTools.GetFullPath(@"..\..\StarterAdmin.exe");

            if (!System.IO.File.Exists(StarterAdminPath))
            {
                MessageBox.Show("Starter file not found: \"" + StarterAdminPath + "\"");
            }

            // Process can die here
            Impersonation.UndoImpersonation();
            // Start does not wait for the starter. Control then returns to Main, whose finally
            // closes the splash screen and exits.
            System.Diagnostics.Process.Start(StarterAdminPath, arguments);
        }

        /// <summary>
        /// Puts a backslash before each double quote, so say "hi" becomes say \"hi\". A null value
        /// is returned unchanged.
        /// </summary>
        private static string EscapeQuotes(string value)
        {
            return value == null ? value : value.Replace("\"", "\\\"");
        }

        /// <summary>
        /// Both cultures use dash-separated dates and 24-hour times with milliseconds. en-GB puts
        /// the year first and fr-FR puts the day first.
        /// </summary>
        private static void initCurrentCulture(string languageArg)
        {
            CultureInfo defaultCulture = CultureInfo.CreateSpecificCulture("en-GB");
            defaultCulture.DateTimeFormat.ShortDatePattern = "yyyy'-'MM'-'dd";
            defaultCulture.DateTimeFormat.LongTimePattern = "HH':'mm':'ss'.'fff";

            CultureInfo culture;
            if (!string.IsNullOrEmpty(languageArg))
            {
                // Enum.Parse throws on a name that is not a Language member (ENGLISH or English);
                // this runs before Main's try block.
                switch ((Language)Enum.Parse(typeof(Language), languageArg, true))
                {
                    case Language.English:
                        culture = defaultCulture;
                        break;
                    case Language.French:
                        culture = CultureInfo.CreateSpecificCulture("fr-FR");
                        culture.DateTimeFormat.ShortDatePattern = "dd'-'MM'-'yyyy";
                        culture.DateTimeFormat.LongTimePattern = "HH':'mm':'ss'.'fff";
                        break;
                    // Any other Language member falls back to the en-GB default.
                    default:
                        culture = defaultCulture;
                        break;
                }
            }
            else
            {
                culture = defaultCulture;
            }
            // The culture is applied to the current thread's formatting and resource lookup, and
            // to Application.CurrentCulture.
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
            Application.CurrentCulture = culture;
        }
    }
}
