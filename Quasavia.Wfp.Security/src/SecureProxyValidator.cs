/*
 * Checks that a PEM file exists and loads as a secure proxy, reporting any problem by throwing an
 * exception.
 */
using System;

namespace Quasavia.Wfp.Security
{
    public class SecureProxyValidator
    {
        public static void ValidatePem(string pemFileName)
        {
            if (false == System.IO.File.Exists(pemFileName))
            {
                throw new System.Exception(string.Format("File {0} does not exist or is not accessible.", pemFileName));
            }


            SecureProxyLoader loader =
                new SecureProxyLoader();

            // Called only for its checks: a bad file throws, and the loaded object is discarded.
            loader.LoadFromPem(pemFileName);
        }
    }

}
