/*
 * Shared base for PEM bundles made of private keys and certificates. The constructor takes the
 * keys and then the certificates out of the object list read from PEM. It requires at least one of
 * each and nothing left over, and subclasses apply their own count checks afterwards. SerializeTo
 * writes all keys before all certificates, and Description lists them in the same order for
 * display.
 */
namespace Quasavia.Wfp.Security
{
    using Org.BouncyCastle.OpenSsl;
    using Org.BouncyCastle.Pkcs;
    using Org.BouncyCastle.X509;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Base class for key, certificate PEM file
    /// </summary>
    public class KeyCertBase
    {
        /// <summary>
        /// Internal storage of keys
        /// </summary>
        protected List<PrivateKey> _privateKeys;

        /// <summary>
        /// Internal storage of certificates
        /// </summary>
        protected List<X509Certificate> _certificates;

        public KeyCertBase(List<Object> objectsFromPem)
        {
            // PrivateKeyFactory.TakeFrom removes the keys it returns from objectsFromPem, so the
            // caller's list is changed by this constructor.
            List<PrivateKey> privateKeys = PrivateKeyFactory.TakeFrom(objectsFromPem);

            if (privateKeys.Count < 1)
            {
                throw new System.Exception("Unexpected error, the PEM file contains no private key");
            }

            List<X509Certificate> certificates = X509CertificateFactory.TakeFrom(objectsFromPem);

            if (certificates.Count < 1)
            {
                throw new System.Exception("Unexpected error, the PEM file contains no certificates");
            }

            // Anything still in the list after keys and certificates were taken counts as
            // unsupported; for example, a private key that is neither an RSA CRT key nor a key
            // pair stays behind and triggers this error.
            if (objectsFromPem.Count != 0)
            {
                throw new System.Exception(string.Format(
                    "Unexpected error, the PEM file contains {0} objects which are not private key or certificate", 
                    objectsFromPem.Count)
                );
            }

            _privateKeys = privateKeys;
            _certificates = certificates;
        }

        /// <summary>
        /// Keys go out first, then certificates, so a file written here reads back in the same
        /// order through PemFileReader.
        /// </summary>
        public void SerializeTo(PemWriter writer)
        {
            foreach (var key in _privateKeys)
            {
                key.SerializeTo(writer);
            }

            foreach (X509Certificate cert in _certificates)
            {
                writer.WriteObject(cert);
            }
        }

        /// <summary>
        /// A new list on each read: one entry per key, followed by one entry per certificate.
        /// </summary>
        public List<KeyCertInfo> Description
        {
            get
            {
                List<KeyCertInfo> list = new List<KeyCertInfo>();

                foreach (var key in _privateKeys)
                {
                    list.Add(new KeyCertInfo(key));
                }

                foreach (X509Certificate cert in _certificates)
                {
                    list.Add(new KeyCertInfo(cert));
                }

                return list;
            }
        }
    };

}
