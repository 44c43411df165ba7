/*
 * Gives the full path of the secure proxy PEM file, which SecureProxyImporter replaces.
 */
namespace Quasavia.Wfp.Security
{
    public class SecureProxyPemFile
    {
        public static string Name
        {
            get
            {
                return System.IO.Path.Combine(Data.Paths.EtcDir, @"secure_proxy.pem");
            }
        }
    }

}
