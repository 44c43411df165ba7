/*
 * Wraps the certificates read from a client-authentication PEM file and rejects input that holds
 * no certificate or no certificate authority. The constructor takes the certificates out of the
 * loaded object list and checks them. Description turns each certificate into a KeyCertInfo for
 * display.
 */
using Org.BouncyCastle.X509;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quasavia.Wfp.Security
{
    public class ClientCa
    {
        protected List<X509Certificate> _certificates;
        public ClientCa(List<Object> objectsFromPem)
        {
            List<X509Certificate> certificates = X509CertificateFactory.TakeFrom(objectsFromPem);

            if (certificates.Count < 1)
            {
                throw new System.Exception("Unexpected error, the PEM file contains no certificates");
            }


            _certificates = certificates;

            bool hasAnyCa = false;
            // The file is accepted as soon as one certificate has basic constraints marking it a
            // CA. The other certificates need not be CAs.
            foreach (X509Certificate cert in certificates)
            {
                if (Utils.IsCa(cert))
                {
                    hasAnyCa = true;
                    break;
                }
            }

            if (false == hasAnyCa)
            {
                throw new System.Exception(
                     string.Format("Unexpected error, client TLS certificates PEM file contains none authority certificates")
                );
            }
        }

        /// <summary>
        /// Builds a new list on each read, with one entry per stored certificate in the order they
        /// were taken.
        /// </summary>
        public List<KeyCertInfo> Description
        {
            get
            {
                List<KeyCertInfo> list = new List<KeyCertInfo>();

                foreach (X509Certificate cert in _certificates)
                {
                    list.Add(new KeyCertInfo(cert));
                }

                return list;
            }
        }
    }

}
