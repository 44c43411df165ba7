/*
 * Reads every object from a PEM file and builds a SecureProxy from them, so the SecureProxy and
 * KeyCertBase checks decide whether loading fails.
 */
namespace Quasavia.Wfp.Security
{
    using System;
    using System.Collections.Generic;


    public class SecureProxyLoader
    {
        public SecureProxy LoadFromPem(string pemFileName)
        {
            PemFileReader pf = new PemFileReader();
            List<Object> objs = pf.LoadObjects(pemFileName);

            SecureProxy sproxy = new SecureProxy(objs);
            return sproxy;
        }
    }

}
