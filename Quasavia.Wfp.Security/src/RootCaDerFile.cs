namespace Quasavia.Wfp.Security
{
    using System.IO;

    /// <summary>
    /// A small utility class that wraps DER file location. 
    /// </summary>
    public class RootCaDerFile
    {
        /// <summary>
        /// Property that returns full path to myca.der file.
        /// </summary>
        public static string Name
        {
            get
            {
                // The path is built on each read from Paths.EtcDir, so it follows changes to that
                // value.
                return Path.Combine(Data.Paths.EtcDir, @"myca.der");
            }
        }
    }

}
