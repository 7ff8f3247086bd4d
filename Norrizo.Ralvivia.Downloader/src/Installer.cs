/*
 * Carries the files of one downloaded version through installation: checking each file's signature
 * against a key, extracting each archive, and moving extracted contents into a working directory.
 * Each of these is a separate call that walks every FileDownloaded in order. Each stops at the
 * first failing file by throwing, so the files after it are not processed. Move takes whatever the
 * folders holding the downloaded files contain at that moment and replaces same-named files and
 * directories in the target.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Security;
using System.Security.Principal;
using System.Diagnostics;

using Norrizo.Tools.Common;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.Data;
using Starter = Norrizo.Ralvivia.Starter.StarterAdmin;

namespace Norrizo.Ralvivia.Downloader
{
       public class Installer
       {
          protected string versionName;
          protected string versionDescription;
          protected FileDownloaded[]  fileDownloadeds;
          private string[] fileToKeeps;

          
          private Installer()
          {
          }

          /// <summary>
          /// Trace.Assert only reports a failed condition, so construction still continues with a
          /// null value.
          /// </summary>
          public Installer(FileDownloaded[] fileDownloadeds, string versionName, string versionDescription, string[] fileToKeeps)
          {
             Trace.Assert(fileDownloadeds != null, "Can not construct Installer with fileDownloadeds null");
             Trace.Assert(versionName != null, "Can not construct Installer with versionName null");
             Trace.Assert(fileToKeeps != null, "Can not construct Installer with fileToKeeps null");
             this.fileDownloadeds = fileDownloadeds;
             this.versionName = versionName;
             this.versionDescription = versionDescription;
             this.fileToKeeps = fileToKeeps;
          }

          public string VersionName
          {
             get { return versionName; }
          }

          public string VersionDescription
          {
             get { return versionDescription; }
          }


          public FileDownloaded[] FilesDownloaded
          {
             get { return fileDownloadeds; }
          }

          public void CheckSignatureValidity(IEncryptionKey key)
          {
             foreach (FileDownloaded file in FilesDownloaded)
             {
                if (!file.IsSignatureValid(key))
                {
                   // The first file whose signature does not match the key aborts the check; the
                   // message key and that file go into the exception.
                   throw new ApplicationErrorException("InvalidKeyOnFile", file);
                }                
             }
          }

          public void ExtractArchive(IProgressReporter progressReporter)
          {
             foreach (FileDownloaded file in FilesDownloaded)
             {
                // UnZip returns null on success and an error text otherwise. Each archive gets its
                // own ProgressionArgs on the shared reporter.
                string result = file.UnZip(new ProgressionArgs(progressReporter));
                if (result != null)
                {
                    throw new ApplicationErrorException("FileExtractingError", file, result);
                }
             }
          }

          /// <summary>
          /// Move the downloaded files to replace the actual files. 
          /// </summary>
          /// <exception cref="InstallFilesException">The application files can not be copied.</exception>
          /// <param name="workingDirectory">The target directory where the downloaded files are copied into.</param>
          public void Move(string workingDirectory)
          {
             try
             {
                if (!Directory.Exists(workingDirectory)) Directory.CreateDirectory(workingDirectory);

                foreach (FileDownloaded package in FilesDownloaded)
                {
                   // Everything in the folder that holds the downloaded file is moved, not only
                   // the file itself.
                   string sourcePath = Path.GetDirectoryName(package.GetAbsolutePath());

                   #region Move all files
                   string[] files = Directory.GetFiles(sourcePath);
                   for (int i = 0; i < files.Length; i++)
                   {
                      string sourceFile = files[i];
                      string fileName = Path.GetFileName(sourceFile);
                      // Rebuilt from the same folder, so it equals sourceFile. For example, a.dll
                      // in folder temp\pkg goes to work\a.dll. When the folder already is the
                      // working directory, source and destination match and the file stays put.
                      string targetFile = Path.Combine(sourcePath, fileName);
                      string destinationFile = Path.Combine(workingDirectory, fileName);

                      if (targetFile != destinationFile)
                      {
                         if (File.Exists(destinationFile)) File.Delete(destinationFile); // security reasons

                         // File.Move does not overwrite an existing file, hence the delete before
                         // it.
                         File.Move(targetFile, destinationFile);
                      }
                   }
                   #endregion

                   #region Move all directories includes

                   string[] directories = Directory.GetDirectories(sourcePath);
                   for (int i = 0; i < directories.Length; i++)
                   {
                      string sourceDir = directories[i];
                      string fileName = Path.GetFileName(sourceDir);
                      string targetDir = Path.Combine(sourcePath, fileName);
                      string destinationDir = Path.Combine(workingDirectory, fileName);

                      if (targetDir != destinationDir)
                      {
                         if (Directory.Exists(destinationDir)) // security reasons 
                         {
                            // Files in all subdirectories are cleared, and read-only flags are removed so
                            // Delete succeeds. The directory tree is then deleted recursively.
                            string[] filesToDelete = Directory.GetFiles(destinationDir, "*", SearchOption.AllDirectories);
                            for (int j = 0; j < filesToDelete.Length; j++)
                            {
                               string fileToDelete = filesToDelete[j];
                               FileInfo fileInfo = new FileInfo(fileToDelete);
                               fileInfo.IsReadOnly = false;
                               File.Delete(fileToDelete);
                            }
                            Directory.Delete(destinationDir, true);
                         }

                         // Directory.Move fails when the destination exists, so the old tree is
                         // removed first.
                         Directory.Move(targetDir, destinationDir);
                      }
                   }


                   #endregion


                }
             }
             catch (InstallFilesException)
             {
                // An InstallFilesException passes through unchanged; any other error, such as a
                // locked target file, becomes an InstallFilesException with the same message.
                throw;
             }
             catch (Exception e)
             {
                throw new InstallFilesException(e.Message, e);
             }
          }
       }
}
