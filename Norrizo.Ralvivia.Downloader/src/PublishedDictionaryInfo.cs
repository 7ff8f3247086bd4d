/*
 * Describes one published dictionary version by its version string and archive file name, and
 * downloads and extracts that archive. Download splits the caller's progress range into two parts:
 * 70% for fetching the archive and the rest for unzipping it. After unzipping, it deletes the
 * archive. A static helper scans a directory for versions that have both an empty node set file
 * and a matching dictionary file.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.Downloader {
    [Serializable]
    public class PublishedDictionaryInfo {

        internal PublishedDictionaryInfo(string version, string archiveFile) {
            Version = version;
            ArchiveFile = archiveFile;
        }

        private PublishedDictionaryInfo() { }
        private const string cstEmptyNodeSetExtension = ".emptyNodeSet.gz";
        [XmlAttribute]
        public string Version;
        public string ArchiveFile;

        public void Download(string sourceURL, string targetDirectory, DsetaUpdater dsetaUpdater, ProgressionArgs progressionArgs) {
            int cycleStart = progressionArgs.ProgressionMin;
            // For example, with a range of 0 to 100, the download reports over 0 to 70 and the
            // unzip over 70 to 100.
            int cycleEnd = progressionArgs.ProgressionMin + (int)((progressionArgs.ProgressionMax - progressionArgs.ProgressionMin) * 0.7);
            ProgressionArgs cycleProgressionArgs = new ProgressionArgs(progressionArgs.ProgressReporter, cycleStart, cycleEnd);
            Util.Download(sourceURL, targetDirectory, ArchiveFile, dsetaUpdater, cycleProgressionArgs);
            cycleStart = cycleEnd;
            cycleEnd = progressionArgs.ProgressionMax;
            cycleProgressionArgs = new ProgressionArgs(progressionArgs.ProgressReporter, cycleStart, cycleEnd);

            string archiveFilePath = Path.Combine(targetDirectory, ArchiveFile);
            ZipTools.UnZipFile(archiveFilePath, targetDirectory, cycleProgressionArgs);
            // If unzipping throws, this line is not reached and the archive stays on disk.
            File.Delete(archiveFilePath);
        }

        public static List<string> GetAvailableVersions(string directory) {
            List<string> availableVersions = new List<string>();
            foreach (string File in Directory.GetFiles(directory, "*" + cstEmptyNodeSetExtension)) {
                string fileName = Path.GetFileName(File);
                // Strips the suffix; for example, "2.1.emptyNodeSet.gz" gives the version "2.1".
                string versionName = fileName.Substring(0, fileName.Length - cstEmptyNodeSetExtension.Length);
                // The version is kept only if a file named "<anything> To <version>.dico" exists
                // in the same directory.
                if (Directory.GetFiles(directory, "* To " + versionName + ".dico").Length > 0)
                    availableVersions.Add(versionName);
            }
            return availableVersions;
        }
    }
}
