using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using System.Windows.Forms;
using System.Text;
using ICSharpCode.SharpZipLib.GZip;

namespace Norrizo.Tools.Common
{
    /// <summary>
    /// Collection of tools for Zip file manipulation
    /// </summary>
    public static class ZipTools
    {
        /// <summary>
        /// Unzip a file
        /// </summary>
        /// <param name="zipFileName">Filepath of the file to uncompress</param>
        /// <param name="directoryDestination">Directory where the uncompressed file will be placed</param>
        /// <param name="progressionArgs">Optional progress status. You can set it for an advanced tracking</param>
        public static void UnZipFile(string zipFileName, string directoryDestination, ProgressionArgs progressionArgs)
        {
            // Only names ending in ".zip" are unpacked. Any other path returns without doing
            // anything or throwing, and the match is case-sensitive, so "A.ZIP" is skipped.
            if (zipFileName.EndsWith(".zip"))
            {
                Stream s = File.OpenRead(zipFileName);
                ZipInputStream zipInStream = new ZipInputStream(s);
                ZipEntry entry;
                while ((entry = zipInStream.GetNextEntry()) != null)
                {
                    if (entry.IsDirectory)
                    {
                        Directory.CreateDirectory(GetEntryPath(directoryDestination, entry.Name));
                    }
                    else
                    {
                        int size = 0;
                        byte[] buffer = new byte[2048];

                        string theFile = GetEntryPath(directoryDestination, entry.Name);
                        string directoryParent = Path.GetDirectoryName(theFile);

                        // Parent folders are created here because an archive may list a file
                        // without listing the directory entry for its folder first.
                        if (!Directory.Exists(directoryParent))
                        {
                            Directory.CreateDirectory(directoryParent);
                        }

                        // Create truncates an existing file, so a shorter entry written over a
                        // longer file leaves no old trailing bytes in place.
                        Stream streamWrite = File.Create(theFile);
                        int lengthRead = 0;
                        while ((size = zipInStream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            // The fraction is bytes written for this entry over the size of the
                            // compressed archive. It resets to 0 for every entry and can exceed 1
                            // when the data compresses well. For example, 6000 bytes read from a
                            // 2000-byte archive reports 3.0.
                            if (s.Length != 0)
                            {
                                lengthRead += size;
                                if (progressionArgs != null)
                                    progressionArgs.ReportProgress((double) lengthRead/s.Length);
                            }
                            streamWrite.Write(buffer, 0, size);
                        }
                        // Progress is always reported as 1 at the end of each file entry, so with
                        // several entries the reported value climbs and falls back repeatedly.
                        if (progressionArgs != null)
                            progressionArgs.ReportProgress(1);
                        streamWrite.Close();
                    }
                }
                zipInStream.Close();
                s.Close();
            }
        }

        private static string GetEntryPath(string directoryDestination, string entryName)
        {
            string separator = Path.DirectorySeparatorChar.ToString();
            // Combining with "." and then taking the full path makes "C:\out" and "C:\out\"
            // resolve to the same base. The separator is then appended so that "C:\outside" does
            // not pass a prefix check against "C:\out".
            string basePath = Path.GetFullPath(Path.Combine(directoryDestination, "."));
            if (!basePath.EndsWith(separator))
                basePath += separator;

            string fullPath = Path.GetFullPath(Path.Combine(basePath, entryName));
            // Rejects entry names such as "../x" or absolute paths that would resolve outside the
            // destination. The second test allows an entry that resolves to the destination folder
            // itself.
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase)
                && !string.Equals(fullPath, basePath.TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase))
                throw new ZipException("Entry is outside of the destination directory: " + entryName);

            return fullPath;
        }

        /// <summary>
        /// Zip a directory
        /// </summary>
        /// <param name="directory">Absolute directory which has to be Ziped</param>
        /// <param name="fileZip">Absolute filepath where the Zip is going to be placed</param>
        public static void ZipDirectory(string directory, string fileZip)
        {
            // This is the number of characters to strip from each absolute file path to get its
            // entry name. The extra 1 skips the separator after the root. With "C:\data", the path
            // "C:\data\a\b.txt" becomes "a\b.txt".
            int lenghParseDirectory = Path.Combine(directory, "").TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar).Length + 1;

            ZipOutputStream zipOutputStream = new ZipOutputStream(File.Create(fileZip));
            // Level 9 is maximum compression, which trades speed for the smallest archive.
            zipOutputStream.SetLevel(9);
            zipDirectory(zipOutputStream, directory, lenghParseDirectory);
            // Finish writes the central directory. Without it the archive cannot be read.
            zipOutputStream.Finish();
            zipOutputStream.Close();
        }


        /// <summary>
        /// Zip many files
        /// </summary>
        /// <param name="absoluteDirectory">Absolute directory which the files belongs to</param>
        /// <param name="fileNames">File names of the files that will be zipped (relative to absoluteDirectory)</param>
        /// <param name="fileZip">Absolute filepath where the Zip is going to be placed</param>
        public static void ZipFiles(string absoluteDirectory, string[] fileNames, string fileZip)
        {
            ZipOutputStream zipOutputStream = new ZipOutputStream(File.Create(fileZip));
            zipOutputStream.SetLevel(9);
            foreach (string filename in fileNames)
            {
                // The name as given is used as the entry name, so relative subpaths are preserved
                // inside the archive.
                zipFile(zipOutputStream, Path.Combine(absoluteDirectory, filename), filename);
            }
            zipOutputStream.Finish();
            zipOutputStream.Close();
        }


        private static void zipDirectory(ZipOutputStream zipOutputStream, string absoluteDirectory, int lenghParseDirectory)
        {
            string[] fileNames = Directory.GetFiles(absoluteDirectory);
            foreach (string fileName in fileNames)
            {
                // Every level of recursion reuses the root's strip length, so nested files keep
                // their path relative to the root.
                string localFileName = fileName.Substring(lenghParseDirectory);
                zipFile(zipOutputStream, fileName, localFileName);
            }

            string[] subDirectories = Directory.GetDirectories(absoluteDirectory);
            foreach (string subDirectory in subDirectories)
            {
                // Files are added before subdirectories. Empty directories get no entry at all.
                zipDirectory(zipOutputStream, subDirectory, lenghParseDirectory);
            }
        }

        private static void zipFile(ZipOutputStream zipOutputStream, string absoluteFileName, string localFileName)
        {
            ZipEntry entry = new ZipEntry(localFileName);
            // PutNextEntry must come before writing, because the data that follows belongs to this
            // entry.
            zipOutputStream.PutNextEntry(entry);

            FileStream fileStream = File.OpenRead(absoluteFileName);
            byte[] buffer = new byte[2048];

            int sourceBytes;
            while ((sourceBytes = fileStream.Read(buffer, 0, buffer.Length)) > 0)
            {
                zipOutputStream.Write(buffer, 0, sourceBytes);
            }
            fileStream.Close();
        }

        /// <summary>
        /// GZip text into a byte array
        /// </summary>
        /// <param name="text">Text to be GZipped</param>
        /// <param name="encoding">Encoding to be used for converting the text to bytes</param>
        /// <returns>GZipped bytes of this text</returns>
        public static byte[] GZipText(string text, Encoding encoding)
        {
            byte[] buffer = encoding.GetBytes(text);
            using (MemoryStream stream = new MemoryStream())
            {
                // Disposing the gzip stream flushes its trailer, so ToArray must be called only
                // after this block ends.
                using (GZipOutputStream outputStream = new GZipOutputStream(stream))
                {
                    outputStream.Write(buffer, 0, buffer.Length);
                }

                // ToArray still works after the inner stream has closed the MemoryStream.
                return stream.ToArray();
            }
        }

        /// <summary>
        /// UnGZip back a byte array into a text
        /// </summary>
        /// <param name="zippedText">GZip content to be converted back</param>
        /// <param name="encoding">Encoding to be used for converting the bytes in text</param>
        /// <returns>Text rebuild from zipped bytes</returns>
        public static string UnGZipText(byte[] zippedText, Encoding encoding)
        {
            using (MemoryStream ms = new MemoryStream(zippedText))
            {
                using (GZipInputStream gzip = new GZipInputStream(ms))
                {
                    // The encoding must match the one passed to GZipText, or the text will decode
                    // incorrectly.
                    using (StreamReader sr = new StreamReader(gzip, encoding))
                    {
                        return sr.ReadToEnd();
                    }
                }
            }
        }

    }
}
