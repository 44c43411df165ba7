/*
 * Issues a new server certificate for the proxy, signed by a given root CA. CreateSecureProxyObj
 * generates a fresh RSA key pair and serial number and builds a version 3 certificate. Its issuer
 * is the CA's subject, and its subject and alternative names come from CertProps. The CA's private
 * key signs it, and the new key pair and certificate are returned together. CreateNew passes that
 * list through the SecureProxy constructor, so the result is checked as if it had been loaded from
 * PEM.
 */
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Utilities;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.X509.Extension;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quasavia.Wfp.Security
{
    public class SecureProxyGenerator
    {
        /// <summary>
        /// Static function that generates a new SecureProxy certificate signed by the given RootCa using Bouncy Castle.
        /// </summary>
        /// <param name="ca"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        public static SecureProxy CreateNew(RootCa ca, CertProps info)
        {
            return new SecureProxy(SecureProxyGenerator.CreateSecureProxyObj(ca, info));
        }

        private static List<Object> CreateSecureProxyObj(RootCa ca, CertProps info)
        {
            SecureRandom random = Utils.GetSecureRandom();
            AsymmetricCipherKeyPair keyPair = Utils.GenerateKeyPair(random);
            BigInteger serialNumber = Utils.GenerateSerialNumber(random);

            // The CA's private key signs the certificate, and the CA's public key feeds the
            // authority key identifier; the new key pair appears only as the subject key.
            var issuerKeyPair = ca.Key.KeyPair;
            string issuerDn = ca.Cert.SubjectDN.ToString();
            BigInteger issuerSerialNumber = ca.Cert.SerialNumber;


            // The issuer name is rebuilt from the string form of the CA's subject; it has to equal
            // that subject so that clients can chain this certificate to the CA.
            X509Name issuerName = new X509Name(issuerDn);

            // SHA-256 with RSA over the CA's private key, so the CA key has to be an RSA key for
            // signing to work.
            ISignatureFactory signatureFactory =
                new Asn1SignatureFactory("SHA256WithRSA", issuerKeyPair.Private, random);

            // build certificate generator.
            X509V3CertificateGenerator certGenerator =
                new X509V3CertificateGenerator();

            // for disambiguation
            certGenerator.SetSerialNumber(serialNumber);
            certGenerator.SetIssuerDN(issuerName);

            // The subject fields are set one by one from CertProps by Utils.SubjectName,
            // independent of the issuer.
            certGenerator.SetSubjectDN(Utils.SubjectName(info));

            // make validity period start from yesterday to account timezones
            var validUntilDate = DateTime.UtcNow.Date.AddDays(-1).AddYears((int)info.ValidityYears);
            // Validity starts at midnight UTC of the previous day; for example, generating on day
            // D with ValidityYears 5 gives a validity from D-1 to the same calendar day five years
            // later.
            certGenerator.SetNotBefore(DateTime.UtcNow.Date.AddDays(-1));
            certGenerator.SetNotAfter(validUntilDate);

            certGenerator.SetPublicKey(keyPair.Public);

            // Built from the issuer's public key, issuer name and issuer serial number,
            // identifying which CA key signed this certificate.
            AuthorityKeyIdentifier authorityKeyIdentifier =
                new AuthorityKeyIdentifier(
                    SubjectPublicKeyInfoFactory.CreateSubjectPublicKeyInfo(issuerKeyPair.Public),
                    new GeneralNames(new GeneralName(issuerName)),
                    issuerSerialNumber);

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

            // see https://developer.mozilla.org/en-US/docs/Web/Security/Certificate_Transparency


            Org.BouncyCastle.Asn1.Asn1Encodable[] dnsAlternateNames =
            info.AlternativeDnsNames.Select(name => new GeneralName(GeneralName.DnsName, name)).ToArray();

            // Each string must be an IP address literal that GeneralName can parse; IpInfo has
            // already stripped any %zone suffix.
            Org.BouncyCastle.Asn1.Asn1Encodable[] ipAlternateNames =
            info.AlternativeIpAddresses.Select(name => new GeneralName(GeneralName.IPAddress, name)).ToArray();


            // combine both arrays into a third
            DerSequence subjectAlternativeNames =
                new DerSequence(dnsAlternateNames.Concat(ipAlternateNames).ToArray());

            // DNS names come before IP addresses in the extension; if both lists are empty, the
            // extension is an empty sequence.
            certGenerator.AddExtension(
                X509Extensions.SubjectAlternativeName.Id,
                false,
                subjectAlternativeNames);

            // Server authentication is the only extended key usage listed.
            KeyPurposeID[] usages = { KeyPurposeID.id_kp_serverAuth };
            ExtendedKeyUsage keyUsage = new ExtendedKeyUsage(usages);

            certGenerator.AddExtension(
                X509Extensions.ExtendedKeyUsage.Id,
                false,
                keyUsage);

            // add basic constraints to the certificate. from examples
            certGenerator.AddExtension(
                X509Extensions.BasicConstraints.Id,
                true,
                new BasicConstraints(false)
            );

            // The critical basic constraints without the CA flag, added just above, make
            // Utils.IsCa return false for this certificate.
            X509Certificate signedCertificate = certGenerator.Generate(signatureFactory);

            // create and return a list of objects
            List<Object> objs = new List<Object>();
            // Key pair first, then certificate, the same shape PemFileReader yields, so
            // SecureProxy finds one key, one certificate and nothing left over.
            objs.Add(keyPair);
            objs.Add(signedCertificate);

            return objs;
        }
    }

}
