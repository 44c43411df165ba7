using System;
using System.IO;
using System.Collections.Generic;

namespace Quasavia.Wfp.Data
{
    /// <summary>
    /// Various file system utils
    /// </summary>
    public class FsUtils
    {
        /// <summary>
        /// Returns true if the amount of free space on the drive containing the specified folder is below 5gb.
        /// </summary>
        /// <param name="folder"></param>
        /// <returns></returns>
        public static bool IsFreeSpaceLow(string folder)
        {
            // path that we are interested in, it can be either Windows or Linux path
            DriveInfo drive = new DriveInfo(Path.GetPathRoot(folder));

            // what is the amount of free space left - 5gb is minimal
            if (drive.AvailableFreeSpace < 5368709120L )
            {
                // The limit is 5,368,709,120 bytes, exactly 5 GiB; values below it count as low.
                return true;
            }
            return false;
        }


        // Couple of utility functions
        public static void CopyDirectory(string sourceDirName, string destDirName, bool copySubDirs)
        {
            // Get the subdirectories for the specified directory.
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);

            if (!dir.Exists)
            {
                // A missing source throws, which makes the whole cluster snapshot fail.
                throw new DirectoryNotFoundException(
                    "Source directory does not exist or could not be found: "
                    + sourceDirName);
            }

            DirectoryInfo[] dirs = dir.GetDirectories();
            // If the destination directory doesn't exist, create it.
            Directory.CreateDirectory(destDirName);

            // Get the files in the directory and copy them to the new location.
            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo file in files)
            {
                string temppath = Path.Combine(destDirName, file.Name);
                // Existing destination files are not overwritten and make the copy throw.
                file.CopyTo(temppath, false);
            }

            // If copying subdirectories, copy them and their contents to new location.
            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    string temppath = Path.Combine(destDirName, subdir.Name);
                    CopyDirectory(subdir.FullName, temppath, copySubDirs);
                }
            }
        }

    }
}
