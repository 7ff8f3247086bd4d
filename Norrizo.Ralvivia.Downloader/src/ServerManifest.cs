/*
 * Wraps a deserialized server manifest and the base location it was loaded from. It answers
 * questions about the newest published version: which file to fetch, from where, which files to
 * keep, and whether an update is critical. Load derives the base location from the manifest path.
 * Download clears a temp directory, fetches the current version's file and wraps it in an
 * Installer, while DownloadUpdatingDictionaries fetches dictionary archives with progress split
 * between them. The publishing methods edit the same content: CreateNewVersion appends a version
 * that then becomes the target of SetCurrentVersionFile, AddFileToKeep and AddFixedBug, and Save
 * writes the result.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;

using Norrizo.Ralvivia.Data;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Downloader;

namespace Norrizo.Ralvivia.Downloader
{
    public class ServerManifest : IDisposable
    {
       private ServerManifestContent content;
       private string siteURL;

       public ServerManifest(ServerManifestContent content, string siteURL)
       {
          this.content = content;
          this.siteURL = siteURL;
       }

       public void CreateNewVersion(string versionName, string updatePath, string about, string lastCriticalVersion)
       {
          // The new entry is appended, so it becomes currentVersion for later publishing calls;
          // its date is the local clock at creation.
          PublishedVersionInfo pvi = new PublishedVersionInfo();
          pvi.Name = versionName;
          pvi.About = about;
          pvi.UpdateLocation = updatePath;
          pvi.Date = DateTime.Now;
          // Replaces the manifest-wide critical version, even when lastCriticalVersion is null.
          LastCriticalVersion = lastCriticalVersion;

          content.PublishedVersions.Add(pvi);
       }

       public static ServerManifest Load(DsetaUpdater dsetaUpdater, string fileName)
       {
          if (fileName == null)
          {
             throw new ServerManifestException("A server manifest URL is missing. The manifest cannot be downloaded.");
          }
          try
          {
             string siteURL = fileName;
             // The base is everything before the last '/', so 'host/updates/manifest.xml' gives
             // 'host/updates'. A path without '/' stays whole, and UpdatePath then treats it as a
             // local file.
             if (fileName.Contains("/")) // URL
                siteURL = siteURL.Substring(0, fileName.LastIndexOf('/'));

             return new ServerManifest(ServerManifestContent.Load(fileName), siteURL);
          }
          catch
          {
             // Any failure, including a missing file or bad XML, becomes a ServerManifestException
             // naming the source, without the original exception attached.
             throw new ServerManifestException("The server manifest could not be loaded from '" + fileName + "' or the file is corrupted.");
          }
       }

       public Installer Download(string tempDirectory, DsetaUpdater dsetaUpdater, ProgressionArgs progressionArgs)
       {
          try
          {
             FileDownloaded[] fileDownloaded = download(tempDirectory, dsetaUpdater, progressionArgs);
              
             // The version name, About text and keep list all come from the last published
             // version.
             return new Installer(fileDownloaded, Version, About, FilesToKeep.ToArray());
          }
          catch (UnauthorizedAccessException)
          {
              throw;
          }
          catch(System.IO.IOException)
          {
              // An IOException is reported as UnauthorizedAccessException, without the original as
              // inner exception.
              throw new UnauthorizedAccessException();
          }
          catch (Exception ex)
          {
             DownloadFilesException exception = new DownloadFilesException(ex.Message, ex);
             exception.Version = Version;
             throw exception;
          }
       }


       private FileDownloaded[] download(string tempDirectory, DsetaUpdater dsetaUpdater, ProgressionArgs progressionArgs)
       {
          try
          {
             List<FileDownloaded> downloadedFiles = new List<FileDownloaded>();
             
             // The temp directory is emptied by deleting and recreating it, so anything left there
             // from an earlier download is lost.
             if (Directory.Exists(tempDirectory))
             {
                Directory.Delete(tempDirectory, true);
             }
             Directory.CreateDirectory(tempDirectory);
             // Only the current version's single file is fetched, so the returned array has one
             // element.
             FileDownloaded fileDownloaded = CurrentVersionFile.Download(tempDirectory, dsetaUpdater, progressionArgs);
             Trace.Assert(fileDownloaded != null, "fileDownloaded can not be null while no errors had been declared");

             downloadedFiles.Add(fileDownloaded);

             return downloadedFiles.ToArray();
          }
          catch(UnauthorizedAccessException)
          {
              throw;
          }
           catch(System.IO.IOException)
          {
              throw new UnauthorizedAccessException();
          }
          catch (Exception ex)
          {
             DownloadFilesException exception = new DownloadFilesException(ex.Message, ex);
             exception.Version = Version;
             throw exception;
          }
       }

       public void DownloadUpdatingDictionaries(IProgressReporter progressReporter, List<string> versionsToDownload, string targetDirectory, DsetaUpdater dsetaUpdater)
       {
          try
          {
             if (!Directory.Exists(targetDirectory))
             {
                Directory.CreateDirectory(targetDirectory);
             }

             Dictionary<string, PublishedDictionaryInfo> availableDictionaries = getPublishedDictionariesByVersion();

             int downloadCounter = 1;
             int percentageLowerBound = 0; 
             int percentageUpperBound = 0;
             foreach (string versionToDownload in versionsToDownload)
             {
                // Each download gets its own slice of 0 to 100, with integer division rounding
                // down. With 3 versions the slices are 0-33, 33-66 and 66-100.
                percentageUpperBound = 100 * downloadCounter / versionsToDownload.Count;
                // A requested version that is absent from the manifest throws
                // KeyNotFoundException, which is then wrapped in DownloadFilesException.
                PublishedDictionaryInfo publishedDictionaryInfo = availableDictionaries[versionToDownload];
                // Dictionary archives come from the URL in application settings, not from the
                // manifest's own location.
                publishedDictionaryInfo.Download(Properties.Settings.Default.DsetaClientUpdatingDictionariesURL, targetDirectory, dsetaUpdater, new ProgressionArgs(progressReporter, percentageLowerBound, percentageUpperBound));
                percentageLowerBound = percentageUpperBound;
                downloadCounter++;
             }
          }
          catch (UnauthorizedAccessException)
          {
              throw;
          }
          catch (Exception ex)
          {
             DownloadFilesException exception = new DownloadFilesException(ex.Message, ex);
             exception.Version = Version;
             throw exception;
          }
       }

       private Dictionary<string,PublishedDictionaryInfo> getPublishedDictionariesByVersion()
       {
          Dictionary<string, PublishedDictionaryInfo> availableDictionaries = new Dictionary<string, PublishedDictionaryInfo>();
          foreach (PublishedDictionaryInfo publishedDictionaryInfo in content.PublishedDictionaries)
          {
             // Dictionary.Add throws on a repeated key, so two dictionaries with the same version
             // make this lookup fail.
             availableDictionaries.Add(publishedDictionaryInfo.Version, publishedDictionaryInfo);
          }
          return availableDictionaries;
       }

       public void Save(string absolutepath)
       {
          try
          {
             content.Save(absolutepath);
          }
          catch (UnauthorizedAccessException)
          {
              throw;
          }
          catch (System.IO.IOException)
          {
              throw new UnauthorizedAccessException();
          }
          catch (Exception e)
          {
              // Other failures are reported with the original exception's type name and message in
              // the text.
              throw new ServerManifestException("ServerManifest while saving. [" + e.GetType().Name + "]" + e.Message);
          }
       }

       #region Server Manifest creation command-line tools -> server enigma
       /// <summary>
       /// Set/Update the file of the current version
       /// </summary>
       public void SetCurrentVersionFile(string fullPathName, string privateKeyXML)
       {
          // Signs the file when a private key is given and stores only the bare file name and
          // signature. CurrentVersionFile later combines that name with UpdatePath. This throws
          // when no version exists yet, so CreateNewVersion has to come first.
          FileAvailable fileAvailable = new FileAvailable(fullPathName, privateKeyXML);

          currentVersion.PublishedFile = new PublishedFileInfo(fileAvailable.GetFileName(), fileAvailable.GetSignature());
       }

       public void AddFileToKeep(string localFileName)
       {
          currentVersion.AddFileToKeep(localFileName);
       }

       /// <summary>
       /// Add a bug description to the last version release.
       /// </summary>
       /// <param name="id">The id of the bugreport.</param>
       /// <param name="bugDescription">The description (a very short).</param>
       public void AddFixedBug(string id, string bugDescription)
       { 
          currentVersion.AddFixedBug(id, bugDescription); 
       }

       /// <summary>
       /// Add a new dictionary file to the existing dictionaries
       /// </summary>
       public void AddPublishedDictionary(string version, string archiveFile)
       {
          // Versions are not checked for duplicates here, and a repeated one later makes
          // getPublishedDictionariesByVersion throw.
          content.PublishedDictionaries.Add(new PublishedDictionaryInfo(version, archiveFile)); 
       }
       #endregion



       #region Versions
       private PublishedVersionInfo currentVersion
       {
          get
          {
             // The newest version is the last entry in the list. With no content or no versions
             // this is null, and the properties below that dereference it throw
             // NullReferenceException.
             if (content != null && content.PublishedVersions.Count != 0)
             {
                return content.PublishedVersions[content.PublishedVersions.Count - 1];
             }
             else return null;
          }
       }

       public FileAvailable CurrentVersionFile
       {
          // A new FileAvailable is built on each access from the published name and signature
          // together with UpdatePath.
          get { return new FileAvailable(currentVersion.PublishedFile.File, UpdatePath, currentVersion.PublishedFile.Signature); }
       }
       public List<string> FilesToKeep
       {
          get { return currentVersion.FilesToKeep; }
       }


       public string Version
       {
          get { return currentVersion.Name; }
       }

       public DateTime DateTime
       {
          get { return currentVersion.Date; }
       }

       public string About
       {
          get { return currentVersion.About; }
       }

       public string UpdatePath
       {
          get
          {
             // A manifest loaded from a local file resolves the update location next to that file.
             // Otherwise the location is appended with '/', so 'host/updates' and 'v2' give
             // 'host/updates/v2'.
             if (File.Exists(siteURL))
             {
                return Path.Combine(Directory.GetParent(siteURL).FullName, currentVersion.UpdateLocation);
             }
             else
             {
                return siteURL + "/" + currentVersion.UpdateLocation;
             }
          }
       }

       public string LastCriticalVersion
       {
          get { return content.CriticalVersion; }
          set { content.CriticalVersion = value; }
       }

       public string LastMSICriticalVersion
       {
          get { return content.MsiCriticalVersion; }
          set { content.MsiCriticalVersion = value; }
       }


       public bool IsCritical(string lastDownloadedVersionName)
       {
          // When nothing has been downloaded yet, the update always counts as critical.
          if (lastDownloadedVersionName == null)
          {
             return true;
          }

          if (LastCriticalVersion == null)
          {
             return false;
          }
          // System.Version parsing throws for a string that is not two to four dot-separated
          // numbers.
          Version lastCriticalVersion = new Version(LastCriticalVersion);
          Version targetVersion = new Version(lastDownloadedVersionName);

          // Critical when the downloaded version is older: a critical version of '2.1' against
          // '2.0.5' gives true, and an equal version gives false.
          return lastCriticalVersion > targetVersion;
       }

       #endregion

       #region Dictionaries
       public List<string> GetPublishedDictionariesVersions(string oldestVersion)
       {
          // Versions keep manifest order, and a null oldestVersion returns every version.
          List<string> list = new List<string>();
          foreach (PublishedDictionaryInfo publishedDictionaryInfo in content.PublishedDictionaries)
          {
             // Versions are compared part by part, numerically where both parts are numbers, so
             // "2011-05-01.9" sorts before "2011-05-01.10". The oldest version itself is included.
             bool newDict = oldestVersion == null || DsetaUpdater.compareVersions(oldestVersion, publishedDictionaryInfo.Version) <= 0;

             if (newDict)
             {
                list.Add(publishedDictionaryInfo.Version);
             }
          }
          return list;
       }
       #endregion


       #region Callback from PublishedVersionInfo
       internal List<PublishedVersionInfo> GetPublishedVersions()
       {
          return content.PublishedVersions;
       }
       #endregion


       #region IDisposable Members

       ~ServerManifest()
       {
          Dispose();
          GC.SuppressFinalize(this);
       }



       public void Dispose()
       {
          // Empties the content's lists, so currentVersion is null afterwards.
          content.Dispose();
          siteURL = null;
       }

       #endregion
    }
}
