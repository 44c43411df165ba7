/*
 * Holds the key and certificate of the proxy's server identity loaded from PEM. On top of the base
 * checks, it requires exactly one private key. When the file holds several certificates, the first
 * one taken is exposed as Cert and used for the DER export.
 */
namespace Quasavia.Wfp.Security
{
    using Org.BouncyCastle.Crypto;
    using Org.BouncyCastle.Crypto.Operators;
    using Org.BouncyCastle.Math;
    using Org.BouncyCastle.OpenSsl;
    using Org.BouncyCastle.Security;
    using Org.BouncyCastle.X509;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class SecureProxy : KeyCertBase
    {
        private PrivateKey _key;
        private X509Certificate _cert;

        public SecureProxy(List<Object> objectsFromPem) : base(objectsFromPem)
        {
            if (_privateKeys.Count != 1)
            {
                throw new System.Exception(
                     string.Format("Unexpected error, Secure Proxy PEM file does not contain exactly 1 private key (it has {0})", _privateKeys.Count)
                );
            }

            _key = _privateKeys[0];
            // The base constructor guarantees at least one certificate, so index 0 exists.
            _cert = _certificates[0];
        }
        
        /// <summary>
        /// X509 certificate associated with this SecureProxy.
        /// </summary>
        public X509Certificate Cert
        {
            get { return _cert; }
        }

        /// <summary>
        /// Property that provides DER encoded certificate without private key included from this SecureProxy.
        /// </summary>
        public byte[] CertificateAsDer
        {
            get
            {
                return _cert.CertificateStructure.GetDerEncoded();
            }
        }
    }

}
