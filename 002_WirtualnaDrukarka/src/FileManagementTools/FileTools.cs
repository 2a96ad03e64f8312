using System;
using System.IO;

namespace WirtualnaDrukarka.FileManagementTools
{
    /// <summary>
    /// File and path helpers for the job's files.
    /// </summary>
    public static class FileTools
    {
        /// <summary>
        /// Does nothing for an empty path or a file that does not exist.
        /// </summary>
        public static void DeleteFile(string filePath)
        {
            if (!String.IsNullOrEmpty(filePath) && File.Exists(filePath))
            {
                File.Delete(filePath);
            }
        }

        public static string GetDirectoryPathFromFilePath(string filePath)
        {
            return Path.GetDirectoryName(filePath);
        }

        public static string GetFileNameWithoutExtension(string filePath)
        {
            return Path.GetFileNameWithoutExtension(filePath);
        }

        public static long GetFileSize(string filePath)
        {
            return new FileInfo(filePath).Length;
        }

        /// <summary>
        /// Deletes the files in the directory (not in its subdirectories) last written longer ago
        /// than the given age.
        /// </summary>
        public static void DeleteFilesInDirectory(string directoryPath, TimeSpan age)
        {
            if (String.IsNullOrEmpty(directoryPath) || !Directory.Exists(directoryPath))
            {
                return;
            }

            foreach (string filePath in Directory.GetFiles(directoryPath))
            {
                if (DateTime.Now - File.GetLastWriteTime(filePath) > age)
                {
                    File.Delete(filePath);
                }
            }
        }
    }
}
