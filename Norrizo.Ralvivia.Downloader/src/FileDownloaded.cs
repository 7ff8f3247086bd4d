/*
 * Represents an archive already saved at tempDirectory/fileName, and construction fails unless
 * that file exists. getErrors is the single validity check, and it is re-run against the disk by
 * the constructor, IsSignatureValid and UnZip. The signature has to be checked before UnZip, which
 * extracts the archive into its own directory.
 */
using System;
using System.IO;

using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.Downloader
{
    /// <summary>
    /// This class represents a file that has been downloaded.
    /// </summary>
    public class FileDownloaded
    {
       protected string fileName;
       protected string tempDirectory;
       protected string signature;


       /// <summary>
       /// Construction throws unless the file already exists on disk at tempDirectory\fileName.
       /// </summary>
       public FileDownloaded(string fileName, string tempDirectory, string signature)
       {
          this.fileName = fileName;
          this.tempDirectory = tempDirectory;
          this.signature = signature;
          if (!isValid)
          {
             throw new Exception(getErrors());
          }
       }

       public bool IsSignatureValid(IEncryptionKey key)
       {
          if (!isValid)
          {
             throw new Exception("On File Downloaded. " + getErrors());
          }

          return key.Validate(GetAbsolutePath(), signature);
       }

       /// <summary>
       /// Returns the first failing check as a message, or null when the object is usable.
       /// </summary>
       private string getErrors()
       {
          // The null checks come before GetAbsolutePath, so Path.Combine is never given a null
          // argument here.
          if (fileName == null)
          {
             return "No file name";
          }
          if (tempDirectory == null)
          {
             return "No Directory";
          }
          if (!File.Exists(GetAbsolutePath()))
          {
             return string.Format("File {0} does not exist", GetAbsolutePath());
          }

          return null;

       }

       /// <summary>
       /// Each read checks the file system again, so deleting the file makes later calls fail.
       /// </summary>
       private bool isValid
       {
          get { return getErrors() == null; }
       }

       public string GetAbsolutePath()
       {
          return Path.Combine(tempDirectory,fileName);
       }

       /// <summary>
       /// Unlike IsSignatureValid, an invalid state is reported by returning the message rather
       /// than throwing.
       /// </summary>
       public string UnZip(ProgressionArgs progressionArgs)
       {
          if (!isValid)
          {
             return getErrors();
          }

          string filePath = GetAbsolutePath();
          ZipTools.UnZipFile(filePath, Path.GetDirectoryName(filePath), progressionArgs);
          // The archive is deleted after extraction, so IsSignatureValid and UnZip cannot be
          // called again afterwards.
          File.Delete(filePath);
          return null;
       }

       public override string ToString()
       {
          if (fileName != null)
             return fileName;

          return base.ToString();
       }
    }

}
