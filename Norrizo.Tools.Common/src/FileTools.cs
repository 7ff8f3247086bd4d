using System;
using System.Collections;
using System.IO;

namespace Norrizo.Tools.Common
{
    /// <summary>
    /// File name helpers.
    /// </summary>
    public static class FileTools
    {
        /// <summary>
        /// A path that no file uses yet: basePath followed by 1, 2, ... and the extension.
        /// </summary>
        public static string BuildUniqueFileName(string basePath, string extension)
        {
            return BuildUniqueFileName(basePath, extension, true);
        }

        /// <summary>
        /// A path that no file uses yet. Unless alwaysAddNumber is set, basePath + extension itself
        /// is taken when free; otherwise 1, 2, ... are put before the extension.
        /// </summary>
        public static string BuildUniqueFileName(string basePath, string extension, bool alwaysAddNumber)
        {
            if (!alwaysAddNumber && !File.Exists(basePath + extension))
                return basePath + extension;
            int i = 1;
            while (File.Exists(basePath + i + extension))
                i++;
            return basePath + i + extension;
        }

        /// <summary>
        /// The folder of the file path, or "" when there is none.
        /// </summary>
        public static string GetFolderName(string filePath)
        {
            if (String.IsNullOrEmpty(filePath))
                return "";
            return Path.GetDirectoryName(filePath) ?? "";
        }

        /// <summary>
        /// The absolute path of a path relative to the application folder.
        /// </summary>
        public static string GetFullPath(string relativePath)
        {
            return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, relativePath));
        }

        /// <summary>
        /// Orders FileInfo objects by last write time, most recent first.
        /// </summary>
        public class FileModificationTimeComparer : IComparer
        {
            public int Compare(object x, object y)
            {
                return ((FileInfo)y).LastWriteTime.CompareTo(((FileInfo)x).LastWriteTime);
            }
        }
    }
}
