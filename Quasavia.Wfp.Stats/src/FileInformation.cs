using Quasavia.Wfp.Data;
using System.IO;

namespace Quasavia.Wfp.Stats
{
    public static class FileInformation
    {
        /// <summary>
        /// Returns file size as a long.
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static long GetSizeAsLong(string file)
        {
            // Throws if the file does not exist, since Length needs an existing file.
            FileInfo fi = new FileInfo(file);
            return fi.Length;
        }

        /// <summary>
        /// Returns file size as a string.
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static string GetSizeAsString(string file)
        {
            // Formatting of the byte count is left to StringUtils.BytesToString.
            return StringUtils.BytesToString(GetSizeAsLong(file));
        }
    }
}
