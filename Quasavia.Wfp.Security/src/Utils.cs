namespace Quasavia.Wfp.Security
{
    using Org.BouncyCastle.Asn1;
    using Org.BouncyCastle.Asn1.X509;
    using Org.BouncyCastle.Crypto;
    using Org.BouncyCastle.Crypto.Generators;
    using Org.BouncyCastle.Crypto.Parameters;
    using Org.BouncyCastle.Crypto.Prng;
    using Org.BouncyCastle.Math;
    using Org.BouncyCastle.Security;
    using Org.BouncyCastle.Utilities;
    using Org.BouncyCastle.X509;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Utility classes that hosts helper static functions to work with certificates and  keys.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Convenience method to get secure random instance using cryptographically secure random 
        /// generator, which in turn uses Windows Crypt API.
        /// </summary>
        /// <returns>Secure random instance produced using cryptographically secure random generator.</returns>
        public static SecureRandom GetSecureRandom()
        {
            // Each call gives a new generator backed by the Windows CryptoAPI.
            return new SecureRandom(new CryptoApiRandomGenerator());
        }

        /// <summary>
        /// Builds a certificate's subject name from its properties, one field at a time, so a
        /// comma or another separator in a value stays part of that value.
        /// </summary>
        public static X509Name SubjectName(CertProps info)
        {
            return new X509Name(
                new List<DerObjectIdentifier> { X509Name.C, X509Name.ST, X509Name.L, X509Name.O, X509Name.OU, X509Name.CN },
                new List<string> { info.Country, info.State, info.City, info.Organization, info.Department, info.CommonName });
        }

        /// <summary>
        /// Helper method to generate a key pair
        /// </summary>
        /// <param name="random">A secure random instance to use in the computation.</param>
        /// <param name="strength">Desired key strength. Supported values are 1024, 2048.</param>
        /// <returns>A generated key pair</returns>
        public static AsymmetricCipherKeyPair GenerateKeyPair(
            SecureRandom random, int strength = 2048
        )
        {
            // should at least 2048. If using cards - use 1024 bits key pair
            RsaKeyPairGenerator keyPairGenerator =
                new RsaKeyPairGenerator();

            // Uses BouncyCastle's default public exponent; strength is the size of the modulus in
            // bits.
            keyPairGenerator.Init(new KeyGenerationParameters(random, strength));
            return keyPairGenerator.GenerateKeyPair();
        }

        /// <summary>
        /// Helper method to generate a new serial number for server X509 certificate to generate
        /// </summary>
        /// <param name="random">A secure random instance to use in the computation.</param>
        /// <returns>A generated server serial number that can be used when creating server certificate.</returns>
        public static BigInteger GenerateSerialNumber(SecureRandom random)
        {
            // produced serial number is in the interval from 1 to long.Max       
            return BigIntegers.CreateRandomInRange(
                BigInteger.One, BigInteger.ValueOf(long.MaxValue), random);
        }

        /// <summary>
        /// True only when the basicConstraints extension exists and has cA set; whether it is
        /// critical is ignored.
        /// </summary>
        public static bool IsCa(X509Certificate cert)
        {
            var extensions = cert.CertificateStructure.TbsCertificate.Extensions;

            if (extensions == null)
            {
                return false;
            }

            var constraints = Org.BouncyCastle.Asn1.X509.BasicConstraints.FromExtensions(extensions);
            if (constraints == null)
            {
                return false;
            }

            if (constraints.IsCA())
                return true;

            return false;
        }
    }

}
