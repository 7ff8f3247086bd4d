/*
 * Describes a program on disk by its directory, file name, execution mode and a free-text note,
 * reads it from and writes it to XML nodes, and starts it as a new process. Every constructor
 * checks that the directory and file exist, and Run checks again before starting. So an instance
 * only exists for a file that was present when it was built. In OnlyOne mode, Run first looks for
 * a running process with the same base name and returns without starting when it finds one.
 * Equality and hashing both use the combined full path.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Xml;
using System.Windows.Forms;

using Norrizo.Ralvivia.ClientControls;

namespace Norrizo.Ralvivia.Downloader
{
   public class Executable
   {
      public readonly string Diretory = null;
      public readonly string FileName = null;
      public readonly ExecuteMode Mode = ExecuteMode.Normal;
      public readonly string About = null;
      public string FullPath
      {
         get { return Path.Combine(Diretory, FileName); }
      }

      public Executable(string directory, string fileName) : this(directory, fileName, null)
      {
      }

      /// <summary>
      /// Defaults to no About text and ExecuteMode.Normal.
      /// </summary>
      public Executable(string directory, string fileName, string about) : this(directory, fileName, about, Downloader.ExecuteMode.Normal)
      {        
      }

      public Executable(string directory, string fileName, string about, ExecuteMode mode)
      {
         Diretory = directory;
         FileName = fileName;
         About = about;
         Mode = mode;

         // Throws ArgumentException when the directory or the file is missing, so FromXml also
         // fails for a program that is not on this machine.
         assertFileExists();
         
      }

      public static Executable FromXml(XmlNode xmlNode)
      {
         string directory = Util.GetXmlValue(xmlNode, "Directory");
         if (directory == null)
         {
             throw new XmlException("In XML file, an Executable is declared without the 'Directory' Node");
         }
         
         string fileName = Util.GetXmlValue(xmlNode, "FileName");
         if (fileName == null)
         {
             throw new XmlException("In XML file, an Executable is declared without the 'FileName' Node");
         }

         // Mode is optional; Enum.Parse is case-sensitive here and throws ArgumentException for a
         // name that is not an ExecuteMode member.
         string strMode = Util.GetXmlValue(xmlNode, "Mode");
         ExecuteMode mode = ExecuteMode.Normal;
         if (strMode != null)
         {
            mode = (ExecuteMode)Enum.Parse(typeof(ExecuteMode), strMode);
         }

         string about = Util.GetXmlValue(xmlNode, "About");

         return new Executable(directory, fileName, about, mode);
      }

      public string ToXml(string tabulation)
      {
         // Each value goes one tab deeper than the caller's indent, and Mode is written by name so
         // that FromXml can parse it back.
         return Util.WriteXmlValue(Diretory, "Directory", null, tabulation + "\t")
                     + Util.WriteXmlValue(FileName, "FileName", null, tabulation + "\t")
                     + Util.WriteXmlValue(Mode.ToString(), "Mode", null, tabulation + "\t")
                     + Util.WriteXmlValue(About, "About", null, tabulation + "\t") ;
      }
      public void Run(string arguments)
      {
         // Any running process with the same base name blocks the start, even one launched from
         // another directory.
         if (Mode == Downloader.ExecuteMode.OnlyOne && IsApplicationRunning())
         {
            Trace.WriteLine("An instance of '" + ToString() + "' already runs. The execution mode allows only one instance in the same time.");
            return;
         }

         // Checked again because the file may have been removed since construction.
         assertFileExists();

         ProcessStartInfo startInfo = new ProcessStartInfo(FullPath);
         // The working directory is set to the program's own folder, so relative paths inside it
         // resolve from there.
         startInfo.WorkingDirectory = Diretory;
         startInfo.Arguments = arguments;

         try
         {
            Process.Start(startInfo);
         }
         catch (Exception e)
         {
            throw new InvalidOperationException(ToString() + " can not be started.", e);
         }
      }

      public bool IsApplicationRunning()
      {
         try
         {
            // Process names have no extension, so 'Tool.exe' is looked up as 'Tool'.
            string processName = Path.GetFileNameWithoutExtension(FileName);

            return Process.GetProcessesByName(processName).Length > 0;
         }
         catch (Exception e)
         {
            Trace.WriteLine(e.ToString());
            // A lookup failure counts as not running, which in OnlyOne mode lets Run start a new
            // instance.
            return false;
         }
      }
      
      private void assertFileExists()
      {
         if (!Directory.Exists(Diretory))
         {
            throw new ArgumentException("Directory '" + Diretory + "' does not exist.");
         }

         if (!File.Exists(FullPath))
         {
            throw new ArgumentException("File '" + FullPath + "' can not be found.");
         }
      }

      #region Process Tools
      /// <summary>
      /// Kills every process with this name and waits for each one to exit. The first failure ends
      /// the loop and is shown in a MessageForm instead of being thrown.
      /// </summary>
      public static void Kill(string processName)
      {
         try
         {
            Process[] processes = Process.GetProcessesByName(processName);
            foreach (Process p in processes)
            {
               p.Kill();
               p.WaitForExit();
            }
         }
         catch (Exception ex)
         {
            MessageForm.Show(null, "Stopping " + processName + " failed", ex);
         }
      }
      #endregion


      public override bool Equals(object obj)
      {
         if (obj is Executable)
         {
            // Paths are compared with ordinal string equality, so paths that differ only in case
            // or separators are unequal.
            return ((Executable)obj).FullPath == FullPath;
         }
         else if (obj is string)
         {
            // A string equals an Executable only when it is exactly that Executable's FullPath.
            return (string)obj == FullPath;
         }

         return base.Equals(obj);
      }

      public override int GetHashCode()
      {
         // Based on FullPath, like Executable-to-Executable equality, so equal instances hash
         // alike.
         return FullPath.GetHashCode();
      }

      public override string ToString()
      {
         return "Executable " + FullPath;
      }

   }
}
