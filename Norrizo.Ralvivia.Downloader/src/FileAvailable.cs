/*
 * Describes one downloadable file by its name, the URL directory it comes from and its signature.
 * The two-argument constructor describes the publishing side from a local file and signs it with
 * an RSA private key when one is given. The three-argument constructor holds what a manifest
 * published. Download fetches the file into a temp directory and passes the signature on with the
 * result so it can be verified later.
 */
using System.Security.Cryptography;
using System.IO;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.Downloader
{
    public class FileAvailable
    {
       protected string fileName = null;
       protected string urlDirectoryPath = null;
       protected string signature = null;

       public FileAvailable(string fileName, string urlDirectoryPath, string signature)
       {
          this.fileName = fileName;
          this.urlDirectoryPath = urlDirectoryPath;
          this.signature = signature;
       }

       public FileAvailable(string absolutefileName, string privateKey)
       {
          fileName = Path.GetFileName(absolutefileName);

          // With a null or empty private key the signature stays null, and GetSignature then
          // reports an empty string.
          if (privateKey != null && privateKey != "")
          {
             signature = RSAKey.Sign(absolutefileName, privateKey);
          }
       }

       /// <summary>
       /// Get the file name without any directory.
       /// </summary>
       public string GetFileName()
       {
          return fileName;
       }


       /// <summary>
       /// The file signature useful to verify the integrity of the file.
       /// </summary>
       public string GetSignature()
       {
          if (signature != null)
          {
             return signature;
          }
          return "";
       }

       public FileDownloaded Download(string tempDirectory, DsetaUpdater dsetaUpdater, ProgressionArgs progressionArgs)
       {
          Util.Download(urlDirectoryPath, tempDirectory, fileName, dsetaUpdater, progressionArgs);
          // The returned FileDownloaded keeps the published signature, which
          // Installer.CheckSignatureValidity checks against a key.
          return new FileDownloaded(fileName, tempDirectory, signature);
       }

    }
}
