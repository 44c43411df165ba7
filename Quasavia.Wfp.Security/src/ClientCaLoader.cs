/*
 * Reads every PEM object from a file and hands them to ClientCa, whose checks throw when the file
 * has no certificate or no CA certificate.
 */
using System;
using System.Collections.Generic;

namespace Quasavia.Wfp.Security
{
    public class ClientCaLoader
    {
        public ClientCa LoadFromPem(string pemFileName)
        {
            PemFileReader pf = new PemFileReader();
            List<Object> objs = pf.LoadObjects(pemFileName);

            ClientCa ca = new ClientCa(objs);
            return ca;
        }
    }
}
