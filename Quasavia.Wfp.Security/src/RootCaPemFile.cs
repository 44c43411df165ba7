/*
 * Gives the full path of the root CA PEM file, the same path RootCaImporter writes to.
 */
namespace Quasavia.Wfp.Security
{
    public class RootCaPemFile
    {
        public static string Name
        {
            get
            {
                return System.IO.Path.Combine(Data.Paths.EtcDir, @"myca.pem");
            }
        }
    }

}
