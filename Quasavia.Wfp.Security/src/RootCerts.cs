namespace Quasavia.Wfp.Security
{
    using Org.BouncyCastle.Asn1.Pkcs;
    using Org.BouncyCastle.Asn1.X509;
    using Org.BouncyCastle.Crypto;
    using Org.BouncyCastle.Crypto.Operators;
    using Org.BouncyCastle.Crypto.Parameters;
    using Org.BouncyCastle.Math;
    using Org.BouncyCastle.OpenSsl;
    using Org.BouncyCastle.Pkcs;
    using Org.BouncyCastle.Security;
    using Org.BouncyCastle.X509;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Represents a RootCa certificate - a combination of public and private key.
    /// </summary>
    public class RootCa : KeyCertBase
    {
        private PrivateKey _key;
        private X509Certificate _cert;

        /// <summary>
        /// Constructor that accepts a list of objects loaded from a PEM file. 
        /// </summary>
        /// <param name="objectsFromPem">List of private keys and certificates loaded from a file.</param>
        public RootCa(List<Object> objectsFromPem) :
            base(objectsFromPem)
        {
            if (_privateKeys.Count != 1)
            {
                throw new System.Exception(
                     string.Format(
                         "Unexpected error, RootCA PEM file does not contain exactly 1 private key (it has {0})",
                        _privateKeys.Count)
                );
            }

            if (_certificates.Count != 1)
            {
                throw new System.Exception(
                     string.Format(
                        "Unexpected error, RootCA PEM file does not contain exactly 1 certificate (it has {0})",
                        _certificates.Count)
                );
            }

            _key = _privateKeys[0];
            _cert = _certificates[0];

            if (false == Utils.IsCa(_cert))
            {
                throw new System.Exception(
                     string.Format("Unexpected error, RootCA PEM is not an authentication authority certificate")
                );
            }
        }

        /// <summary>
        /// Private key associated with this RootCa
        /// </summary>
        public PrivateKey Key
        {
            get { return _key; }
        }

        /// <summary>
        /// X509 certificate associated with this Root Ca.
        /// </summary>
        public X509Certificate Cert
        {
            get { return _cert; }
        }
         

        /// <summary>
        /// Returns true if this root ca certificate actually represents a certificate authority, false otherwise. 
        /// </summary>
        public bool IsCa
        {
            get { return Utils.IsCa(_cert); }
        }

        /// <summary>
        /// Property that provides DER encoded certificate without private key included from this RootCa.
        /// </summary>
        public byte[] CertificateAsDer
        {
            get
            {
                // Reads the certificate bytes with no key, which is suitable for installing as a
                // trusted root.
                return _cert.CertificateStructure.GetDerEncoded();
            }
        }

    };


    /// <summary>
    /// Wraps static function to create a new RootCa certificate.
    /// </summary>
    public class RootCaGenerator
    {
        /// <summary>
        /// Static function that generates a new RootCa certificate using Bouncy Castle.
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public static RootCa CreateNew(CertProps info)
        {
            return new RootCa(RootCaGenerator.CreateRootCaObj(info));
        }

        /// <summary>
        /// Builds a self-signed authority: the issuer and subject are the same name, and the
        /// certificate is signed with its own new key.
        /// </summary>
        private static List<Object> CreateRootCaObj(CertProps info)
        {
            SecureRandom random = Utils.GetSecureRandom();
            AsymmetricCipherKeyPair keyPair = Utils.GenerateKeyPair(random);
            BigInteger serialNumber = Utils.GenerateSerialNumber(random);

            // distinguished name table.
            X509Name issuerDn = Utils.SubjectName(info);

            ISignatureFactory signatureFactory =
                new Asn1SignatureFactory("SHA256WithRSA", keyPair.Private, random);

            X509V3CertificateGenerator certGenerator =
                new X509V3CertificateGenerator();

            // for disambiguation
            certGenerator.SetSerialNumber(serialNumber);
            certGenerator.SetIssuerDN(issuerDn);

            certGenerator.SetSubjectDN(issuerDn);

            // make validity period start from yesterday to account timezones
            var validUntilDate = DateTime.UtcNow.Date.AddDays(-1).AddYears((int)info.ValidityYears);
            certGenerator.SetNotBefore(DateTime.UtcNow.Date.AddDays(-1));
            certGenerator.SetNotAfter(validUntilDate);

            certGenerator.SetPublicKey(keyPair.Public);

            // For a self-signed certificate the authority identifier points at its own key, name
            // and serial.
            AuthorityKeyIdentifier authorityKeyIdentifier =
                new AuthorityKeyIdentifier(
                    SubjectPublicKeyInfoFactory.CreateSubjectPublicKeyInfo(keyPair.Public),
                    new GeneralNames(new GeneralName(issuerDn)),
                    serialNumber);

            certGenerator.AddExtension(
                X509Extensions.AuthorityKeyIdentifier.Id,
                false,
                authorityKeyIdentifier);

            // add subject key information to the cert.
            certGenerator.AddExtension(
                X509Extensions.SubjectKeyIdentifier.Id,
                false,
                new SubjectKeyIdentifier(
                    SubjectPublicKeyInfoFactory.CreateSubjectPublicKeyInfo(keyPair.Public))
            );

            // add basic constraints to the certificate. from examples
            certGenerator.AddExtension(
                X509Extensions.BasicConstraints.Id,
                true,
                new BasicConstraints(true)
            );

            X509Certificate certificate = certGenerator.Generate(signatureFactory);

            // create and return a list of objects
            List<Object> objs = new List<Object>();
            // The key pair is added before the certificate. Both are consumed again by the RootCa
            // constructor.
            objs.Add(keyPair);
            objs.Add(certificate);

            return objs;
        }
    }


    /// <summary>
    /// Wraps loading of RootCa object from PEM file.
    /// </summary>
    public class RootCaLoader
    {
        /// <summary>
        /// Loads root CA from specified PEM file.
        /// </summary>
        /// <param name="pemFileName"></param>
        /// <returns></returns>
        public RootCa LoadFromPem(string pemFileName)
        {
            PemFileReader pf = new PemFileReader();
            var objs = pf.LoadObjects(pemFileName);

            RootCa ca = new RootCa(objs);
            return ca;
        }
    }
}
